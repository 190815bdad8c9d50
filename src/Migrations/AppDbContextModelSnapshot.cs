/*
 * Records the EF Core model for AppDbContext that migrations compare against. BuildModel hands the
 * builder to initdatabase.BuildModel.
 */
#pragma warning disable 219, 612, 618
#nullable disable

namespace CreditLife.Migrations
{
    [global::Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(global::CreditLife.Data.AppDbContext))]
    partial class AppDbContextModelSnapshot : global::Microsoft.EntityFrameworkCore.Infrastructure.ModelSnapshot
    {
        protected override void BuildModel(global::Microsoft.EntityFrameworkCore.ModelBuilder modelBuilder) => initdatabase.BuildModel(modelBuilder);
    }
}
