/*
 * Defines the Entity Framework Core context that exposes one table set per model: product and
 * coverage setup, rates, menus and roles, partner details, users with their roles, and password
 * settings. When EF Core builds the model, OnModelCreating runs the base setup and then passes the
 * same ModelBuilder to six seeders in a fixed order.
 */
using Microsoft.EntityFrameworkCore;
using CreditLife.Models.Setup.Product;
using CreditLife.Data.Seeders;
using CreditLife.Models.Setup.Application;
using CreditLife.Models.Partner;
using CreditLife.Models.Users;

namespace CreditLife.Data;

/// <summary>
/// The options, such as the provider and connection, are supplied by whoever creates the context
/// and passed straight to DbContext.
/// </summary>
public class AppDbContext(DbContextOptions<AppDbContext> options) : DbContext(options)
{
    public DbSet<CoverageModels> Coverages { get; set; }
    public DbSet<CoverageRiskModels> CoverageRisk { get; set; }
    public DbSet<TypeOfCoverModels> TypeOfCovers { get; set; }
    public DbSet<ProductModels> Products { get; set; }
    public DbSet<RateMasterModels> RateMasters { get; set; }
    public DbSet<RateMatrixModels> RateMatrixs { get; set; }
    public DbSet<RateFactorModels> RateFactors { get; set; }
    public DbSet<MenuModels> Menus { get; set; }
    public DbSet<RoleModels> Roles { get; set; }
    public DbSet<RoleMenuModels> RoleMenus { get; set; }
    public DbSet<PartnerModels> Partners { get; set; }
    public DbSet<PartnerPersonModels> PartnerPersons { get; set; }
    public DbSet<PartnerCompanyModels> PartnerCompanies { get; set; }
    public DbSet<PartnerTaxModels> PartnerTaxes { get; set; }
    public DbSet<PartnerCabangModels> PartnerCabang { get; set; }
    public DbSet<PartnerAddressModels> PartnerAddresses { get; set; }
    public DbSet<PartnerBankAccountModels> PartnerBankAccounts { get; set; }
    public DbSet<PartnerConsentModels> PartnerConsents { get; set; }
    public DbSet<PartnerContactModels> PartnerContacts { get; set; }
    public DbSet<PartnerLicenseModels> PartnerLicenses { get; set; }
    public DbSet<UserModels> Users { get; set; }
    public DbSet<UserRoleModels> UserRoles { get; set; }
    /// <summary>
    /// By EF Core convention the DbSet property name becomes the table name unless other
    /// configuration sets one, so this lowercase name would be kept as it stands.
    /// </summary>
    public DbSet<PasswordConfigModels> passwordConfigModels { get; set; }



    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        base.OnModelCreating(modelBuilder);

        // Each seeder works on the one shared builder, so whatever it configures becomes part of
        // the model that migrations compare against.
        MenuSeeder.Seeder(modelBuilder);
        RoleSeeder.Seeder(modelBuilder);
        RoleMenuSeeder.Seeder(modelBuilder);
        UserSeeder.Seeder(modelBuilder);
        UserRoleSeeder.Seeder(modelBuilder);
        TypeOfCoverSeeder.Seeder(modelBuilder);


    }
}
