/*
 * Seeds three active type-of-cover rows, coded CONV, SYAR and COMB, into the model through EF Core
 * HasData, all with the same fixed creation and update values.
 */
using CreditLife.Models.Setup.Product;
using Microsoft.EntityFrameworkCore;
using System;

namespace CreditLife.Data.Seeders;

/// <summary>
/// Unlike the other seeders the class is not static, but Seeder is, so it is called on the type
/// without an instance.
/// </summary>
public class TypeOfCoverSeeder
{
    public static void Seeder(ModelBuilder modelBuilder)
    {
        // toc_id must be given explicitly and be unique for HasData; adding a row needs the next
        // id, e.g. 4, and a new migration.
        modelBuilder.Entity<TypeOfCoverModels>().HasData(
            new TypeOfCoverModels
            {
                toc_id = 1,
                toc_code = "CONV",
                toc_name = "CONVENTIONAL",
                is_active = true,
                created_at = new DateTime(2026, 1, 1),
                created_by = "SYSTEM",
                updated_at = new DateTime(2026, 1, 1),
                updated_by = "SYSTEM"
            },
            new TypeOfCoverModels
            {
                toc_id = 2,
                toc_code = "SYAR",
                toc_name = "SHARIAH",
                is_active = true,
                created_at = new DateTime(2026, 1, 1),
                created_by = "SYSTEM",
                updated_at = new DateTime(2026, 1, 1),
                updated_by = "SYSTEM"
            },
            new TypeOfCoverModels
            {
                toc_id = 3,
                toc_code = "COMB",
                toc_name = "COMBINATION",
                is_active = true,
                created_at = new DateTime(2026, 1, 1),
                created_by = "SYSTEM",
                updated_at = new DateTime(2026, 1, 1),
                updated_by = "SYSTEM"
            }
        );
    }
}
