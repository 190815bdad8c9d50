/*
 * Declares three fixed role rows as EF Core seed data on the given ModelBuilder. HasData rows are
 * applied through migrations, not inserted at runtime, so changing any value here changes what the
 * next generated migration does to the Roles data.
 */
using CreditLife.Data.Seeders;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations.Schema;

namespace CreditLife.Data.Seeders;

[Table("Roles")]
public static class RoleSeeder
{
    /// <summary>
    /// The timestamps are literal constants because seed values must be identical on every model
    /// build; a value such as DateTime.Now would make each new migration rewrite these rows.
    /// </summary>
    public static void Seeder(ModelBuilder modelBuilder)
    {
        // HasData needs explicit key values, so RoleId 1 to 3 are set by hand; UserRoleSeeder
        // refers to these ids, so renumbering a role breaks those assignments.
        modelBuilder.Entity<Models.Setup.Application.RoleModels>().HasData(
                new Models.Setup.Application.RoleModels()
                {
                    RoleId = 1,
                    RoleCode = "ADM_INSU",
                    RoleName = "ADMIN",
                    Description = "This roles for admin all access",
                    IsActive = true,
                    CreatedAt = new System.DateTime(2026, 7, 13, 10, 12, 30),
                    CreatedBy = "system_user",
                    UpdatedAt = new System.DateTime(2026, 7, 13, 10, 12, 30),
                    UpdatedBy = "system_user"
                },
                new Models.Setup.Application.RoleModels()
                {
                    RoleId = 2,
                    RoleCode = "NBUW_INSU",
                    RoleName = "New Business",
                    Description = "This role of new business development part",
                    IsActive = true,
                    CreatedAt = new System.DateTime(2026, 7, 13, 11, 27, 23),
                    CreatedBy = "system_user",
                    UpdatedAt = new System.DateTime(2026, 7, 13, 11, 27, 23),
                    UpdatedBy = "system_user"
                },
                new Models.Setup.Application.RoleModels()
                {
                    RoleId = 3,
                    RoleCode = "CLM_INSU",
                    RoleName = "Claim Insurance",
                    Description = "This role for claim processing",
                    IsActive = true,
                    CreatedAt = new System.DateTime(2026, 7, 13, 20, 00, 54),
                    CreatedBy = "system_user",
                    UpdatedAt = new System.DateTime(2026, 7, 13, 20, 00, 54),
                    UpdatedBy = "system_user"
                 }

            );
    }
}
