/*
 * Seeds three user-to-role assignments that tie users from UserSeeder to roles from RoleSeeder by
 * their keys, each active, with ExpiredDate left null.
 */
using CreditLife.Models.Users;
using Microsoft.EntityFrameworkCore;
using System;

namespace CreditLife.Data.Seeders;

public static class UserRoleSeeder
{
    /// <summary>
    /// UserRoleId is the assignment's own key, set by hand for HasData, and is numbered
    /// independently of RoleId, e.g. UserRoleId 1 carries RoleId 2.
    /// </summary>
    public static void Seeder(ModelBuilder modelBuilder)
    {
        // Each UserId must equal a seeded UserModels.UserId and each RoleId a seeded RoleId, e.g.
        // row 2 ties "ADMIN" to RoleId 1, the role coded ADM_INSU; a mismatch leaves the
        // assignment pointing at no row.
        modelBuilder.Entity<UserRoleModels>().HasData(
            new UserRoleModels()
            {
                UserRoleId = 1,
                UserId = "DSNP137",
                RoleId = 2,
                EffectiveDate = new DateTime(2026, 7, 13),
                ExpiredDate = null,
                IsActive = true,
                CreatedAt = new DateTime(2026, 7, 13, 11, 28, 53),
                CreatedBy = "system_user",
                UpdatedAt = new DateTime(2026, 7, 13, 11, 28, 53),
                UpdatedBy = "system_user"
            },
            new UserRoleModels()
            {
                UserRoleId = 2,
                UserId = "ADMIN",
                RoleId = 1,
                EffectiveDate = new DateTime(2026, 7, 13),
                ExpiredDate = null,
                IsActive = true,
                CreatedAt = new DateTime(2026, 7, 13, 11, 30, 23),
                CreatedBy = "system_user",
                UpdatedAt = new DateTime(2026, 7, 13, 11, 30, 23),
                UpdatedBy = "system_user"
            },
            new UserRoleModels()
            {
                UserRoleId = 3,
                UserId = "DSNP001",
                RoleId = 3,
                EffectiveDate = new DateTime(2026, 07, 13),
                ExpiredDate = null,
                IsActive = true,
                CreatedAt = new DateTime(2026, 7, 13, 20, 04, 17),
                CreatedBy = "system_user",
                UpdatedAt = new DateTime(2026, 7, 13, 20, 04, 17),
                UpdatedBy = "system_user"
            }
           );
    }
}
