/*
 * Seeds three user accounts keyed by string UserId through EF Core HasData, each active, with null
 * division, position, branch, phone number and last-login values. These UserId strings are the
 * keys UserRoleSeeder refers to, so the two seeders must change together. The Password field
 * receives a fixed precomputed string exactly as written; nothing here transforms it.
 */
using CreditLife.Models.Users;
using Microsoft.EntityFrameworkCore;

namespace CreditLife.Data.Seeders;

public static class UserSeeder
{
    /// <summary>
    /// Because HasData compares seed values whenever a migration is generated, the literal
    /// timestamps and password strings must stay constant; editing one yields a migration that
    /// updates that row.
    /// </summary>
    public static void Seeder(ModelBuilder modelBuilder)
    {
        // UserId is a string key chosen by hand rather than generated, so a new row needs a value
        // not used here, and removing a user also means removing its rows in UserRoleSeeder.
        modelBuilder.Entity<UserModels>().HasData(
            new UserModels()
            {
                UserId = "ADMIN",
                EmployeeNo = "1010100",
                Username = "Admin Corporate",
                Email = "admin@mail.example",
                Password = "$2a$11$hjQujPsYrflyJtt1FGjUF.VuQYr3mfPmHqT563YVlFMYxKb/egHMe",
                Department = "ADMIN",
                Division = null,
                Position = null,
                BranchId = null,
                PhoneNumber = null,
                LastLogin = null,
                IsActive = true,
                CreatedAt = new System.DateTime(2026, 7, 13, 11, 30, 16),
                CreatedBy = "system_user",
                UpdatedAt = new System.DateTime(2026, 7, 13, 11, 30, 16),
                UpdatedBy = "system_user"
            },
            new UserModels()
            {
                UserId = "DSNP001",
                EmployeeNo = "3030433",
                Username = "Rina Wulandari",
                Email = "rina.wulandari@mail.example",
                Password = "$2a$11$XUJvdVMKmuNY6BECFhPVEOJjDPg/2NWKERtOFyd6sCl9ZcF3zW8Ey",
                Department = "Operations",
                Division = null,
                Position = null,
                BranchId = null,
                PhoneNumber = null,
                LastLogin = null,
                IsActive = true,
                CreatedAt = new System.DateTime(2026, 7, 13, 20, 4, 06),
                CreatedBy = "system_user",
                UpdatedAt = new System.DateTime(2026, 7, 13, 20, 4, 06),
                UpdatedBy = "system_user",
            },
            new UserModels()
            {
                UserId = "DSNP137",
                EmployeeNo = "3030431",
                Username = "Budi Santoso",
                Email = "budi.santoso@mail.example",
                Password = "$2a$11$HJhgHP/JjFXcfHmQBwINDO0WVah9eLXJ70j.nprksW30dajecOhFG",
                Department = "IT",
                Division = null,
                Position = null,
                BranchId = null,
                PhoneNumber = null,
                LastLogin = null,
                IsActive = true,
                CreatedAt = new System.DateTime(2026, 7, 12, 23, 47, 41),
                CreatedBy = "system_user",
                UpdatedAt = new System.DateTime(2026, 7, 12, 23, 47, 51),
                UpdatedBy = "system_user"
            }
           );
    }
}
