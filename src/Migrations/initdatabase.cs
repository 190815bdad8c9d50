using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace CreditLife.Migrations;

/// <inheritdoc />
public partial class initdatabase : Migration
{
    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Drops run children first and parents last, so that no table is removed while another
        // still holds a foreign key to it. Partner detail tables, coverage_risk, rate_con,
        // rate_factor, role_menus and user_role go before the tables they reference.
        migrationBuilder.DropTable(
            name: "coverage_risk");

        migrationBuilder.DropTable(
            name: "partner_addresses");

        migrationBuilder.DropTable(
            name: "partner_bank_accounts");

        migrationBuilder.DropTable(
            name: "partner_companies");

        migrationBuilder.DropTable(
            name: "partner_consents");

        migrationBuilder.DropTable(
            name: "partner_contacts");

        migrationBuilder.DropTable(
            name: "partner_licenses");

        migrationBuilder.DropTable(
            name: "partner_persons");

        migrationBuilder.DropTable(
            name: "partner_taxes");

        migrationBuilder.DropTable(
            name: "PasswordConfigurations");

        migrationBuilder.DropTable(
            name: "products");

        migrationBuilder.DropTable(
            name: "rate_con");

        migrationBuilder.DropTable(
            name: "rate_factor");

        migrationBuilder.DropTable(
            name: "role_menus");

        migrationBuilder.DropTable(
            name: "user_role");

        // partner_cabangs is dropped only after the partner detail tables above, and before
        // partners, which sits later in this sequence.
        migrationBuilder.DropTable(
            name: "partner_cabangs");

        migrationBuilder.DropTable(
            name: "coverages");

        migrationBuilder.DropTable(
            name: "rate_master");

        migrationBuilder.DropTable(
            name: "menus");

        migrationBuilder.DropTable(
            name: "role");

        migrationBuilder.DropTable(
            name: "users");

        // partners and typeofcover come last because earlier tables depend on them.
        migrationBuilder.DropTable(
            name: "partners");

        migrationBuilder.DropTable(
            name: "typeofcover");
    }
}
