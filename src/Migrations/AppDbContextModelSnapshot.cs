#pragma warning disable 219, 612, 618
#nullable disable

namespace CreditLife.Migrations
{
    partial class AppDbContextModelSnapshot : global::Microsoft.EntityFrameworkCore.Infrastructure.ModelSnapshot
    {
    }
}
