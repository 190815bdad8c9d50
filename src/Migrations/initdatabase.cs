/*
 * Creates the complete starting PostgreSQL schema for an insurance back office through Entity
 * Framework Core, then fills it with starter rows. Up builds 23 tables in an order where every
 * referenced table exists before any table that points at it. It then inserts a four-level menu
 * tree, three roles, per-role menu permissions, three users with their role links, and three cover
 * types. Each insert batch refers only to rows added by earlier batches. Up ends by indexing every
 * foreign-key column that is not already a primary key. Down drops the same 23 tables with
 * dependents first, so no table is dropped while another still references it.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace CreditLife.Migrations;

/// <inheritdoc />
public partial class initdatabase : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Holds the navigation tree. A row is a root when parent_menu_id is null; otherwise it
        // hangs under the menu with that id. menu_icon is required on every row, but menu_url may
        // be null. The seed uses a null url on grouping nodes such as 610, 1310 and 1320, which
        // have their own children. menu_id is an identity-by-default column, so inserts may supply
        // their own ids, and every seed batch below does. created_by and updated_by may be null
        // here, while most other tables require them.
        migrationBuilder.CreateTable(
            name: "menus",
            columns: table => new
            {
                menu_id = table.Column<int>(type: "integer", nullable: false)
                    .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                menu_code = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: false),
                menu_name = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: false),
                menu_description = table.Column<string>(type: "character varying(255)", maxLength: 255, nullable: true),
                parent_menu_id = table.Column<int>(type: "integer", nullable: true),
                menu_url = table.Column<string>(type: "character varying(255)", maxLength: 255, nullable: true),
                menu_icon = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: false),
                display_order = table.Column<int>(type: "integer", nullable: false),
                is_visible = table.Column<bool>(type: "boolean", nullable: false),
                is_active = table.Column<bool>(type: "boolean", nullable: false),
                created_at = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                created_by = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: true),
                updated_at = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                updated_by = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: true)
            },
            constraints: table =>
            {
                // menu_id is the target of the self-reference below and of role_menus.menu_id, so
                // changing a menu's id means updating both kinds of referencing rows.
                table.PrimaryKey("PK_menus", x => x.menu_id);
                // No onDelete is given, so EF uses ReferentialAction.NoAction. Deleting a menu
                // that still has child menus fails in PostgreSQL, so the children must be deleted
                // or repointed first. The constraint checks only that a parent exists. It does not
                // stop a menu from becoming its own ancestor.
                table.ForeignKey(
                    name: "FK_menus_menus_parent_menu_id",
                    column: x => x.parent_menu_id,
                    principalTable: "menus",
                    principalColumn: "menu_id");
            });

        // Top of the partner hierarchy. Branches, company details, person details, tax details and
        // products all point at partner_id and cascade from it. partner_code is limited to 20
        // characters and is required. Longer input makes PostgreSQL reject the row with a
        // value-too-long error rather than truncating it.
        migrationBuilder.CreateTable(
            name: "partners",
            columns: table => new
            {
                partner_id = table.Column<int>(type: "integer", nullable: false)
                    .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                partner_code = table.Column<string>(type: "character varying(20)", maxLength: 20, nullable: false),
                partner_name = table.Column<string>(type: "character varying(150)", maxLength: 150, nullable: false),
                short_name = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: true),
                partner_type = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: true),
                profile_type = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: true),
                line_of_business = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: true),
                hs_code = table.Column<string>(type: "character varying(20)", maxLength: 20, nullable: true),
                business_type_code = table.Column<string>(type: "character varying(20)", maxLength: 20, nullable: true),
                is_active = table.Column<bool>(type: "boolean", nullable: false),
                created_at = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                created_by = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: false),
                updated_at = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                updated_by = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: false)
            },
            constraints: table =>
            {
                // partner_id is referenced by five foreign keys in this migration, each with
                // cascade delete. Deleting one partner row can remove rows in up to ten other
                // tables through the branch level.
                table.PrimaryKey("PK_partners", x => x.partner_id);
            });

        // Unlike every other table here, this one mixes PascalCase column names with snake_case
        // audit columns. EF quotes every identifier, so PostgreSQL keeps the mixed case.
        // Hand-written SQL must quote "PasswordConfigurations" and columns such as "MinLength", or
        // PostgreSQL folds them to lower case and cannot find them. No check constraints exist, so
        // the database accepts any integers, for example a MinLength of 20 with a MaxLength of 8.
        migrationBuilder.CreateTable(
            name: "PasswordConfigurations",
            columns: table => new
            {
                PasswordConfigId = table.Column<int>(type: "integer", nullable: false)
                    .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                MinLength = table.Column<int>(type: "integer", nullable: false),
                MaxLength = table.Column<int>(type: "integer", nullable: false),
                RequireUppercase = table.Column<bool>(type: "boolean", nullable: false),
                RequireLowercase = table.Column<bool>(type: "boolean", nullable: false),
                RequireDigit = table.Column<bool>(type: "boolean", nullable: false),
                RequireSpecialCharacter = table.Column<bool>(type: "boolean", nullable: false),
                ExpirationDays = table.Column<int>(type: "integer", nullable: false),
                PreventPasswordReuseCount = table.Column<int>(type: "integer", nullable: false),
                MaxFailedLoginAttempts = table.Column<int>(type: "integer", nullable: false),
                LockoutDurationMinutes = table.Column<int>(type: "integer", nullable: false),
                is_active = table.Column<bool>(type: "boolean", nullable: false),
                created_at = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                created_by = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: false),
                updated_at = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                updated_by = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: false)
            },
            constraints: table =>
            {
                // The table neither references nor is referenced by any other table. Its rows can
                // be inserted or deleted in any order relative to the rest of the schema.
                table.PrimaryKey("PK_PasswordConfigurations", x => x.PasswordConfigId);
            });

        // Header of a rate table that rate_con and rate_factor attach their rows to.
        // effective_date is required and expired_date may be null. description uses PostgreSQL
        // TEXT, so it has no length cap, but it must not be null. An insert that leaves it unset
        // fails, unlike role.description, which is nullable.
        migrationBuilder.CreateTable(
            name: "rate_master",
            columns: table => new
            {
                rate_id = table.Column<int>(type: "integer", nullable: false)
                    .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                rate_code = table.Column<string>(type: "character varying(30)", maxLength: 30, nullable: false),
                rate_name = table.Column<string>(type: "character varying(150)", maxLength: 150, nullable: false),
                description = table.Column<string>(type: "TEXT", nullable: false),
                is_active = table.Column<bool>(type: "boolean", nullable: false),
                created_at = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                created_by = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: false),
                updated_at = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                updated_by = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: false),
                effective_date = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                expired_date = table.Column<DateTime>(type: "timestamp without time zone", nullable: true)
            },
            constraints: table =>
            {
                // rate_id is the principal key for both rate_con and rate_factor, and both
                // cascade. Deleting one rate_master row deletes all of its condition and factor
                // rows with it.
                table.PrimaryKey("PK_rate_master", x => x.rate_id);
            });

        // Roles referenced by both role_menus and user_role. role_code and role_name are required,
        // with limits of 30 and 100 characters. description is TEXT and optional. The audit user
        // columns are nullable here, as in menus.
        migrationBuilder.CreateTable(
            name: "role",
            columns: table => new
            {
                role_id = table.Column<int>(type: "integer", nullable: false)
                    .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                role_code = table.Column<string>(type: "character varying(30)", maxLength: 30, nullable: false),
                role_name = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: false),
                description = table.Column<string>(type: "TEXT", nullable: true),
                is_active = table.Column<bool>(type: "boolean", nullable: false),
                created_at = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                created_by = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: true),
                updated_at = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                updated_by = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: true)
            },
            constraints: table =>
            {
                // Both role_menus and user_role cascade from this key. Removing a role therefore
                // also removes every menu permission and every user assignment tied to it in one
                // statement.
                table.PrimaryKey("PK_role", x => x.role_id);
            });

        // Small lookup of cover types. Three rows, with ids 1, 2 and 3, are seeded further down.
        // coverages.toc_id must match one of these ids. toc_code is at most 20 characters and
        // toc_name at most 50.
        migrationBuilder.CreateTable(
            name: "typeofcover",
            columns: table => new
            {
                toc_id = table.Column<int>(type: "integer", nullable: false)
                    .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                toc_code = table.Column<string>(type: "character varying(20)", maxLength: 20, nullable: false),
                toc_name = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: false),
                is_active = table.Column<bool>(type: "boolean", nullable: false),
                created_at = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                created_by = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: false),
                updated_at = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                updated_by = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: false)
            },
            constraints: table =>
            {
                // coverages cascades from toc_id, and coverage_risk and products cascade from
                // coverages. Deleting one typeofcover row can therefore delete coverages, their
                // risk rows and every product built on them.
                table.PrimaryKey("PK_typeofcover", x => x.toc_id);
            });

        // user_id is a string key limited to 20 characters and has no value generation. Every
        // insert must supply it, as the seed does with values such as "ADMIN". password is
        // nullable. failed_login_attempts and is_locked_out are required, so new rows need
        // explicit values, such as 0 and false in the seed. branch_id is a plain integer with no
        // foreign key in this schema.
        migrationBuilder.CreateTable(
            name: "users",
            columns: table => new
            {
                user_id = table.Column<string>(type: "character varying(20)", maxLength: 20, nullable: false),
                employee_no = table.Column<string>(type: "character varying(20)", maxLength: 20, nullable: false),
                username = table.Column<string>(type: "character varying(200)", maxLength: 200, nullable: false),
                password = table.Column<string>(type: "character varying(255)", maxLength: 255, nullable: true),
                email = table.Column<string>(type: "character varying(150)", maxLength: 150, nullable: false),
                department = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: true),
                division = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: true),
                position = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: true),
                branch_id = table.Column<int>(type: "integer", nullable: true),
                phone_number = table.Column<string>(type: "character varying(20)", maxLength: 20, nullable: true),
                last_login = table.Column<DateTime>(type: "timestamp without time zone", nullable: true),
                failed_login_attempts = table.Column<int>(type: "integer", nullable: false),
                is_locked_out = table.Column<bool>(type: "boolean", nullable: false),
                is_active = table.Column<bool>(type: "boolean", nullable: false),
                created_at = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                created_by = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: false),
                updated_at = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                updated_by = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: false)
            },
            constraints: table =>
            {
                // The string primary key is what user_role.user_id points at. Both are
                // varchar(20), so any id that fits here also fits in the link table.
                table.PrimaryKey("PK_users", x => x.user_id);
            });

        // Branches of a partner. Addresses, bank accounts, consents, contacts and licenses attach
        // to a branch, not directly to the partner. is_head_office is a plain boolean, and the
        // table itself places no limit on how many branches of one partner carry it.
        migrationBuilder.CreateTable(
            name: "partner_cabangs",
            columns: table => new
            {
                cabang_id = table.Column<int>(type: "integer", nullable: false)
                    .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                partner_id = table.Column<int>(type: "integer", nullable: false),
                branch_code = table.Column<string>(type: "character varying(20)", maxLength: 20, nullable: false),
                branch_name = table.Column<string>(type: "character varying(150)", maxLength: 150, nullable: false),
                is_head_office = table.Column<bool>(type: "boolean", nullable: false),
                is_active = table.Column<bool>(type: "boolean", nullable: false),
                created_at = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                created_by = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: false),
                updated_at = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                updated_by = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: false)
            },
            constraints: table =>
            {
                // cabang_id is the principal key for five child tables, each of which cascades on
                // delete.
                table.PrimaryKey("PK_partner_cabangs", x => x.cabang_id);
                // Cascade makes deleting a partner delete its branches, and that second level then
                // cascades into the five branch-level tables. For example, deleting a partner with
                // two branches, each with three contacts, removes 2 branch rows and 6 contact rows
                // automatically.
                table.ForeignKey(
                    name: "FK_partner_cabangs_partners_partner_id",
                    column: x => x.partner_id,
                    principalTable: "partners",
                    principalColumn: "partner_id",
                    onDelete: ReferentialAction.Cascade);
            });

        // Company details for a partner. This table has its own identity key and a separate
        // partner_id, so several company rows may point at one partner. annual_income is
        // numeric(18,2), so it holds up to 16 digits before the decimal point, and PostgreSQL
        // rounds extra fractional digits, for example storing 1200.456 as 1200.46.
        migrationBuilder.CreateTable(
            name: "partner_companies",
            columns: table => new
            {
                company_id = table.Column<int>(type: "integer", nullable: false)
                    .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                partner_id = table.Column<int>(type: "integer", nullable: false),
                company_group = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: true),
                company_type = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: true),
                business_license_no = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: true),
                business_license_place = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: true),
                business_license_date = table.Column<DateTime>(type: "timestamp without time zone", nullable: true),
                annual_income = table.Column<decimal>(type: "numeric(18,2)", nullable: true),
                source_of_income = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: true),
                is_active = table.Column<bool>(type: "boolean", nullable: false),
                created_at = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                created_by = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: false),
                updated_at = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                updated_by = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: false)
            },
            constraints: table =>
            {
                // company_id is generated by default. partner_id carries the link and gets its own
                // index further down.
                table.PrimaryKey("PK_partner_companies", x => x.company_id);
                // Deleting a partner removes all of its company rows.
                table.ForeignKey(
                    name: "FK_partner_companies_partners_partner_id",
                    column: x => x.partner_id,
                    principalTable: "partners",
                    principalColumn: "partner_id",
                    onDelete: ReferentialAction.Cascade);
            });

        // Person details for a partner. There is no generated key, because partner_id is both the
        // primary key and the foreign key. A partner can therefore have at most one row here, and
        // the partners row must exist before this one is inserted. Every descriptive column is
        // optional, while the active flag and audit columns are required.
        migrationBuilder.CreateTable(
            name: "partner_persons",
            columns: table => new
            {
                partner_id = table.Column<int>(type: "integer", nullable: false),
                id_card_type = table.Column<string>(type: "character varying(30)", maxLength: 30, nullable: true),
                id_card_number = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: true),
                id_card_expired = table.Column<DateTime>(type: "timestamp without time zone", nullable: true),
                birth_place = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: true),
                birth_date = table.Column<DateTime>(type: "timestamp without time zone", nullable: true),
                gender = table.Column<string>(type: "character varying(20)", maxLength: 20, nullable: true),
                religion = table.Column<string>(type: "character varying(30)", maxLength: 30, nullable: true),
                marital_status = table.Column<string>(type: "character varying(30)", maxLength: 30, nullable: true),
                citizenship = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: true),
                mother_name = table.Column<string>(type: "character varying(150)", maxLength: 150, nullable: true),
                employment = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: true),
                job_title = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: true),
                is_active = table.Column<bool>(type: "boolean", nullable: false),
                created_at = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                created_by = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: false),
                updated_at = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                updated_by = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: false)
            },
            constraints: table =>
            {
                // The key is the partner id itself. A second insert for the same partner fails
                // with a duplicate-key error instead of creating another row.
                table.PrimaryKey("PK_partner_persons", x => x.partner_id);
                // The foreign key sits on the same column as the primary key. The
                // one-row-per-partner rule and the existence check come from one column, and the
                // row is deleted together with its partner.
                table.ForeignKey(
                    name: "FK_partner_persons_partners_partner_id",
                    column: x => x.partner_id,
                    principalTable: "partners",
                    principalColumn: "partner_id",
                    onDelete: ReferentialAction.Cascade);
            });

        // Tax details, shaped like partner_persons, with partner_id as both primary and foreign
        // key, so each partner has at most one tax row. npwp and nik are stored as strings of up
        // to 30 characters, so any leading zeros are kept.
        migrationBuilder.CreateTable(
            name: "partner_taxes",
            columns: table => new
            {
                partner_id = table.Column<int>(type: "integer", nullable: false),
                npwp = table.Column<string>(type: "character varying(30)", maxLength: 30, nullable: true),
                nik = table.Column<string>(type: "character varying(30)", maxLength: 30, nullable: true),
                tax_name = table.Column<string>(type: "character varying(150)", maxLength: 150, nullable: true),
                tax_address = table.Column<string>(type: "character varying(255)", maxLength: 255, nullable: true),
                tax_type = table.Column<string>(type: "character varying(30)", maxLength: 30, nullable: true),
                is_active = table.Column<bool>(type: "boolean", nullable: false),
                created_at = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                created_by = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: false),
                updated_at = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                updated_by = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: false)
            },
            constraints: table =>
            {
                // The primary key on partner_id also serves lookups by partner, which is why no
                // separate index on this column is created below.
                table.PrimaryKey("PK_partner_taxes", x => x.partner_id);
                // Cascade removes a partner's tax row when the partner is deleted.
                table.ForeignKey(
                    name: "FK_partner_taxes_partners_partner_id",
                    column: x => x.partner_id,
                    principalTable: "partners",
                    principalColumn: "partner_id",
                    onDelete: ReferentialAction.Cascade);
            });

        // Rate conditions under one rate_master header. rate_value is numeric(10,5), so it holds
        // five digits before and five after the decimal point. For example, 0.123456 is stored
        // rounded to 0.12346, and 123456.1 is rejected as a numeric field overflow. loading is
        // numeric(10,2), allowing up to 8 integer digits. The sum-assured bounds are
        // numeric(18,2). gender, tenor_months and age_entry are all required, so every row fixes a
        // value for each.
        migrationBuilder.CreateTable(
            name: "rate_con",
            columns: table => new
            {
                rate_con_id = table.Column<int>(type: "integer", nullable: false)
                    .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                rate_id = table.Column<int>(type: "integer", nullable: false),
                code = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: false),
                gender = table.Column<string>(type: "character varying(10)", maxLength: 10, nullable: false),
                min_sum_assured = table.Column<decimal>(type: "numeric(18,2)", nullable: false),
                max_sum_assured = table.Column<decimal>(type: "numeric(18,2)", nullable: false),
                tenor_months = table.Column<int>(type: "integer", nullable: false),
                age_entry = table.Column<int>(type: "integer", nullable: false),
                rate_value = table.Column<decimal>(type: "numeric(10,5)", nullable: false),
                loading = table.Column<decimal>(type: "numeric(10,2)", nullable: false),
                is_active = table.Column<bool>(type: "boolean", nullable: false),
                created_at = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                created_by = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: false),
                updated_at = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                updated_by = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: false)
            },
            constraints: table =>
            {
                // rate_con_id is generated by default. rate_id is the parent link, indexed below.
                table.PrimaryKey("PK_rate_con", x => x.rate_con_id);
                // Deleting a rate_master row deletes all of its rate_con rows.
                table.ForeignKey(
                    name: "FK_rate_con_rate_master_rate_id",
                    column: x => x.rate_id,
                    principalTable: "rate_master",
                    principalColumn: "rate_id",
                    onDelete: ReferentialAction.Cascade);
            });

        // Factor rows under a rate_master header. min_tsi and max_tsi are nullable numeric(18,2),
        // so a row may leave either bound empty. loading is required numeric(10,2). hold_flag is
        // an integer, not a boolean, so any integer value is stored as given. factor_group and
        // factor_code are both required, with a limit of 50 characters each.
        migrationBuilder.CreateTable(
            name: "rate_factor",
            columns: table => new
            {
                rate_factor_id = table.Column<int>(type: "integer", nullable: false)
                    .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                rate_id = table.Column<int>(type: "integer", nullable: false),
                factor_group = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: false),
                factor_code = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: false),
                factor_name = table.Column<string>(type: "character varying(150)", maxLength: 150, nullable: true),
                min_tsi = table.Column<decimal>(type: "numeric(18,2)", nullable: true),
                max_tsi = table.Column<decimal>(type: "numeric(18,2)", nullable: true),
                loading = table.Column<decimal>(type: "numeric(10,2)", nullable: false),
                compliance_code = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: true),
                hold_flag = table.Column<int>(type: "integer", nullable: false),
                hold_message = table.Column<string>(type: "character varying(255)", maxLength: 255, nullable: true),
                is_active = table.Column<bool>(type: "boolean", nullable: false),
                created_at = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                created_by = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: false),
                updated_at = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                updated_by = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: false)
            },
            constraints: table =>
            {
                // rate_factor_id is generated by default.
                table.PrimaryKey("PK_rate_factor", x => x.rate_factor_id);
                // Cascade ties factor rows to the life of their rate_master row, the same as
                // rate_con.
                table.ForeignKey(
                    name: "FK_rate_factor_rate_master_rate_id",
                    column: x => x.rate_id,
                    principalTable: "rate_master",
                    principalColumn: "rate_id",
                    onDelete: ReferentialAction.Cascade);
            });

        // Grants one role access to one menu, with eleven separate boolean permission columns that
        // are all required. The column named create matches a reserved word in PostgreSQL, so
        // hand-written SQL must quote it. EF's generated SQL already quotes every identifier.
        migrationBuilder.CreateTable(
            name: "role_menus",
            columns: table => new
            {
                role_menu_id = table.Column<int>(type: "integer", nullable: false)
                    .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                role_id = table.Column<int>(type: "integer", nullable: false),
                menu_id = table.Column<int>(type: "integer", nullable: false),
                view = table.Column<bool>(type: "boolean", nullable: false),
                create = table.Column<bool>(type: "boolean", nullable: false),
                update = table.Column<bool>(type: "boolean", nullable: false),
                delete = table.Column<bool>(type: "boolean", nullable: false),
                approve = table.Column<bool>(type: "boolean", nullable: false),
                reject = table.Column<bool>(type: "boolean", nullable: false),
                import = table.Column<bool>(type: "boolean", nullable: false),
                export = table.Column<bool>(type: "boolean", nullable: false),
                print = table.Column<bool>(type: "boolean", nullable: false),
                download = table.Column<bool>(type: "boolean", nullable: false),
                upload = table.Column<bool>(type: "boolean", nullable: false),
                is_active = table.Column<bool>(type: "boolean", nullable: false),
                created_at = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                created_by = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: false),
                updated_at = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                updated_by = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: false)
            },
            constraints: table =>
            {
                // The key is the row's own id, so the role and menu of a grant can be changed
                // without changing its key.
                table.PrimaryKey("PK_role_menus", x => x.role_menu_id);
                // Deleting a menu deletes its permission rows. The menus self-reference still
                // blocks deleting a menu that has child menus.
                table.ForeignKey(
                    name: "FK_role_menus_menus_menu_id",
                    column: x => x.menu_id,
                    principalTable: "menus",
                    principalColumn: "menu_id",
                    onDelete: ReferentialAction.Cascade);
                // Deleting a role deletes all of its permission rows.
                table.ForeignKey(
                    name: "FK_role_menus_role_role_id",
                    column: x => x.role_id,
                    principalTable: "role",
                    principalColumn: "role_id",
                    onDelete: ReferentialAction.Cascade);
            });

        // Coverage definitions, each required to belong to one typeofcover row through toc_id.
        // covers_death, covers_tpd and covers_accident are independent required booleans, so a
        // coverage can set any combination of them. calculation_type is a free string of up to 30
        // characters, with no lookup table behind it in this schema.
        migrationBuilder.CreateTable(
            name: "coverages",
            columns: table => new
            {
                coverage_id = table.Column<int>(type: "integer", nullable: false)
                    .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                coverage_code = table.Column<string>(type: "character varying(30)", maxLength: 30, nullable: false),
                coverage_name = table.Column<string>(type: "character varying(150)", maxLength: 150, nullable: false),
                toc_id = table.Column<int>(type: "integer", nullable: false),
                calculation_type = table.Column<string>(type: "character varying(30)", maxLength: 30, nullable: false),
                covers_death = table.Column<bool>(type: "boolean", nullable: false),
                covers_tpd = table.Column<bool>(type: "boolean", nullable: false),
                covers_accident = table.Column<bool>(type: "boolean", nullable: false),
                description = table.Column<string>(type: "character varying(255)", maxLength: 255, nullable: true),
                is_active = table.Column<bool>(type: "boolean", nullable: false),
                created_at = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                created_by = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: false),
                updated_at = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                updated_by = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: false)
            },
            constraints: table =>
            {
                // coverage_id is the principal key for coverage_risk and products.
                table.PrimaryKey("PK_coverages", x => x.coverage_id);
                // Deleting a typeofcover row deletes its coverages, and that deletion continues
                // into coverage_risk and products.
                table.ForeignKey(
                    name: "FK_coverages_typeofcover_toc_id",
                    column: x => x.toc_id,
                    principalTable: "typeofcover",
                    principalColumn: "toc_id",
                    onDelete: ReferentialAction.Cascade);
            });

        // Assigns roles to users for a period. effective_date is required and expired_date may be
        // null. user_id is varchar(20), matching the string key of users, so the two columns
        // compare without any conversion.
        migrationBuilder.CreateTable(
            name: "user_role",
            columns: table => new
            {
                user_role_id = table.Column<int>(type: "integer", nullable: false)
                    .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                user_id = table.Column<string>(type: "character varying(20)", maxLength: 20, nullable: false),
                role_id = table.Column<int>(type: "integer", nullable: false),
                effective_date = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                expired_date = table.Column<DateTime>(type: "timestamp without time zone", nullable: true),
                is_active = table.Column<bool>(type: "boolean", nullable: false),
                created_at = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                created_by = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: false),
                updated_at = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                updated_by = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: false)
            },
            constraints: table =>
            {
                // user_role_id is generated by default. Nothing in this key stops the same user
                // and role pair from appearing twice.
                table.PrimaryKey("PK_user_role", x => x.user_role_id);
                // Deleting a role removes its user assignments.
                table.ForeignKey(
                    name: "FK_user_role_role_role_id",
                    column: x => x.role_id,
                    principalTable: "role",
                    principalColumn: "role_id",
                    onDelete: ReferentialAction.Cascade);
                // Deleting a user removes all of that user's role assignments.
                table.ForeignKey(
                    name: "FK_user_role_users_user_id",
                    column: x => x.user_id,
                    principalTable: "users",
                    principalColumn: "user_id",
                    onDelete: ReferentialAction.Cascade);
            });

        // Addresses belong to a branch through cabang_id, so a partner's addresses are reached
        // through partner_cabangs. Every address column is optional. zip_code is a 10-character
        // string, which keeps leading zeros.
        migrationBuilder.CreateTable(
            name: "partner_addresses",
            columns: table => new
            {
                address_id = table.Column<int>(type: "integer", nullable: false)
                    .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                cabang_id = table.Column<int>(type: "integer", nullable: false),
                country_code = table.Column<string>(type: "character varying(30)", maxLength: 30, nullable: true),
                province = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: true),
                city = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: true),
                area = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: true),
                zip_code = table.Column<string>(type: "character varying(10)", maxLength: 10, nullable: true),
                address_line1 = table.Column<string>(type: "character varying(255)", maxLength: 255, nullable: true),
                address_line2 = table.Column<string>(type: "character varying(255)", maxLength: 255, nullable: true),
                address_line3 = table.Column<string>(type: "character varying(255)", maxLength: 255, nullable: true),
                is_active = table.Column<bool>(type: "boolean", nullable: false),
                created_at = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                created_by = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: false),
                updated_at = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                updated_by = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: false)
            },
            constraints: table =>
            {
                // address_id is generated by default.
                table.PrimaryKey("PK_partner_addresses", x => x.address_id);
                // The branch cascade means deleting either the branch or its partner removes these
                // addresses.
                table.ForeignKey(
                    name: "FK_partner_addresses_partner_cabangs_cabang_id",
                    column: x => x.cabang_id,
                    principalTable: "partner_cabangs",
                    principalColumn: "cabang_id",
                    onDelete: ReferentialAction.Cascade);
            });

        // Bank accounts per branch. account_number is a required string of up to 50 characters, so
        // leading zeros and separators are stored exactly as entered. currency is a required code
        // of up to 10 characters. is_default is a plain boolean, and the table does not restrict
        // how many accounts of one branch carry it.
        migrationBuilder.CreateTable(
            name: "partner_bank_accounts",
            columns: table => new
            {
                bank_account_id = table.Column<int>(type: "integer", nullable: false)
                    .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                cabang_id = table.Column<int>(type: "integer", nullable: false),
                bank_name = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: false),
                account_name = table.Column<string>(type: "character varying(150)", maxLength: 150, nullable: false),
                account_number = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: false),
                currency = table.Column<string>(type: "character varying(10)", maxLength: 10, nullable: false),
                is_default = table.Column<bool>(type: "boolean", nullable: false),
                is_active = table.Column<bool>(type: "boolean", nullable: false),
                created_at = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                created_by = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: false),
                updated_at = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                updated_by = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: false)
            },
            constraints: table =>
            {
                // bank_account_id is generated by default.
                table.PrimaryKey("PK_partner_bank_accounts", x => x.bank_account_id);
                // Cascade removes a branch's bank accounts together with the branch.
                table.ForeignKey(
                    name: "FK_partner_bank_accounts_partner_cabangs_cabang_id",
                    column: x => x.cabang_id,
                    principalTable: "partner_cabangs",
                    principalColumn: "cabang_id",
                    onDelete: ReferentialAction.Cascade);
            });

        // Consent flags per branch. The three consent booleans and consent_date are all required,
        // so an insert must give an explicit true or false for each and a date.
        migrationBuilder.CreateTable(
            name: "partner_consents",
            columns: table => new
            {
                consent_id = table.Column<int>(type: "integer", nullable: false)
                    .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                cabang_id = table.Column<int>(type: "integer", nullable: false),
                consent_data_processing = table.Column<bool>(type: "boolean", nullable: false),
                consent_third_party = table.Column<bool>(type: "boolean", nullable: false),
                consent_marketing = table.Column<bool>(type: "boolean", nullable: false),
                consent_date = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                is_active = table.Column<bool>(type: "boolean", nullable: false),
                created_at = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                created_by = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: false),
                updated_at = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                updated_by = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: false)
            },
            constraints: table =>
            {
                // consent_id is generated by default. A branch may have more than one consent row.
                table.PrimaryKey("PK_partner_consents", x => x.consent_id);
                // Cascade removes a branch's consent rows together with the branch.
                table.ForeignKey(
                    name: "FK_partner_consents_partner_cabangs_cabang_id",
                    column: x => x.cabang_id,
                    principalTable: "partner_cabangs",
                    principalColumn: "cabang_id",
                    onDelete: ReferentialAction.Cascade);
            });

        // Contact details per branch. All contact fields are optional strings. The phone and fax
        // columns allow 30 characters and email allows 100.
        migrationBuilder.CreateTable(
            name: "partner_contacts",
            columns: table => new
            {
                contact_id = table.Column<int>(type: "integer", nullable: false)
                    .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                cabang_id = table.Column<int>(type: "integer", nullable: false),
                contact_code = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: true),
                email = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: true),
                phone = table.Column<string>(type: "character varying(30)", maxLength: 30, nullable: true),
                mobile_phone = table.Column<string>(type: "character varying(30)", maxLength: 30, nullable: true),
                fax = table.Column<string>(type: "character varying(30)", maxLength: 30, nullable: true),
                is_active = table.Column<bool>(type: "boolean", nullable: false),
                created_at = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                created_by = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: false),
                updated_at = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                updated_by = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: false)
            },
            constraints: table =>
            {
                // contact_id is generated by default.
                table.PrimaryKey("PK_partner_contacts", x => x.contact_id);
                // Cascade removes a branch's contacts together with the branch.
                table.ForeignKey(
                    name: "FK_partner_contacts_partner_cabangs_cabang_id",
                    column: x => x.cabang_id,
                    principalTable: "partner_cabangs",
                    principalColumn: "cabang_id",
                    onDelete: ReferentialAction.Cascade);
            });

        // Licenses per branch, with optional number, issue date and expiry date. No constraint
        // orders license_date before license_expired.
        migrationBuilder.CreateTable(
            name: "partner_licenses",
            columns: table => new
            {
                license_id = table.Column<int>(type: "integer", nullable: false)
                    .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                cabang_id = table.Column<int>(type: "integer", nullable: false),
                license_no = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: true),
                license_date = table.Column<DateTime>(type: "timestamp without time zone", nullable: true),
                license_expired = table.Column<DateTime>(type: "timestamp without time zone", nullable: true),
                is_active = table.Column<bool>(type: "boolean", nullable: false),
                created_at = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                created_by = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: false),
                updated_at = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                updated_by = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: false)
            },
            constraints: table =>
            {
                // license_id is generated by default.
                table.PrimaryKey("PK_partner_licenses", x => x.license_id);
                // Cascade removes a branch's licenses together with the branch.
                table.ForeignKey(
                    name: "FK_partner_licenses_partner_cabangs_cabang_id",
                    column: x => x.cabang_id,
                    principalTable: "partner_cabangs",
                    principalColumn: "cabang_id",
                    onDelete: ReferentialAction.Cascade);
            });

        // Risk entries attached to a coverage. risk_factor is required numeric(18,4), holding up
        // to 14 digits before the decimal point and exactly four after. For example, 1.25 is
        // stored as 1.2500 and 0.123456 is rounded to 0.1235.
        migrationBuilder.CreateTable(
            name: "coverage_risk",
            columns: table => new
            {
                risk_id = table.Column<int>(type: "integer", nullable: false)
                    .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                coverage_id = table.Column<int>(type: "integer", nullable: false),
                risk_code = table.Column<string>(type: "character varying(30)", maxLength: 30, nullable: false),
                risk_name = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: false),
                risk_factor = table.Column<decimal>(type: "numeric(18,4)", nullable: false),
                description = table.Column<string>(type: "character varying(255)", maxLength: 255, nullable: true),
                is_active = table.Column<bool>(type: "boolean", nullable: false),
                created_at = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                created_by = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: false),
                updated_at = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                updated_by = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: false)
            },
            constraints: table =>
            {
                // risk_id is generated by default.
                table.PrimaryKey("PK_coverage_risk", x => x.risk_id);
                // Deleting a coverage, directly or through its typeofcover row, deletes its risk
                // entries.
                table.ForeignKey(
                    name: "FK_coverage_risk_coverages_coverage_id",
                    column: x => x.coverage_id,
                    principalTable: "coverages",
                    principalColumn: "coverage_id",
                    onDelete: ReferentialAction.Cascade);
            });

        // A product joins one partner and one coverage through required integer keys and carries
        // its age, tenor and sum-insured ranges. No check constraint relates the minimums to the
        // maximums. partner_code here is a separate optional varchar(50) with no foreign key,
        // independent of partner_id and of partners.partner_code. currency is limited to 5
        // characters.
        migrationBuilder.CreateTable(
            name: "products",
            columns: table => new
            {
                product_id = table.Column<int>(type: "integer", nullable: false)
                    .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                product_code = table.Column<string>(type: "character varying(30)", maxLength: 30, nullable: false),
                product_name = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: false),
                partner_code = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: true),
                description = table.Column<string>(type: "TEXT", nullable: true),
                partner_id = table.Column<int>(type: "integer", nullable: false),
                coverage_id = table.Column<int>(type: "integer", nullable: false),
                min_age = table.Column<int>(type: "integer", nullable: false),
                max_age = table.Column<int>(type: "integer", nullable: false),
                max_age_expiry = table.Column<int>(type: "integer", nullable: false),
                min_tenor_month = table.Column<int>(type: "integer", nullable: false),
                max_tenor_month = table.Column<int>(type: "integer", nullable: false),
                min_sum_insured = table.Column<decimal>(type: "numeric(18,2)", nullable: false),
                max_sum_insured = table.Column<decimal>(type: "numeric(18,2)", nullable: false),
                currency = table.Column<string>(type: "character varying(5)", maxLength: 5, nullable: false),
                effective_date = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                expired_date = table.Column<DateTime>(type: "timestamp without time zone", nullable: true),
                is_active = table.Column<bool>(type: "boolean", nullable: false),
                created_at = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                created_by = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: false),
                updated_at = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                updated_by = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: false)
            },
            constraints: table =>
            {
                // product_id is generated by default.
                table.PrimaryKey("PK_products", x => x.product_id);
                // First of two cascade paths into products. Deleting a coverage, or the
                // typeofcover above it, deletes the products built on that coverage.
                table.ForeignKey(
                    name: "FK_products_coverages_coverage_id",
                    column: x => x.coverage_id,
                    principalTable: "coverages",
                    principalColumn: "coverage_id",
                    onDelete: ReferentialAction.Cascade);
                // Second cascade path. Deleting a partner deletes its products. Because of the two
                // paths, a product disappears when either its partner or its coverage goes.
                table.ForeignKey(
                    name: "FK_products_partners_partner_id",
                    column: x => x.partner_id,
                    principalTable: "partners",
                    principalColumn: "partner_id",
                    onDelete: ReferentialAction.Cascade);
            });

        // First menu batch, with the 15 root menus. Their parent_menu_id is null, their ids run
        // 100 to 1500 in steps of 100, their display_order runs 1 to 15, and none has a url. They
        // must be inserted before any child row, because PostgreSQL checks the self-referencing
        // foreign key as each row is inserted. The timestamps use DateTimeKind.Unspecified,
        // matching columns declared without time zone.
        migrationBuilder.InsertData(
            table: "menus",
            columns: new[] { "menu_id", "created_at", "created_by", "display_order", "is_active", "is_visible", "menu_code", "menu_description", "menu_icon", "menu_name", "menu_url", "parent_menu_id", "updated_at", "updated_by" },
            values: new object[,]
            {
                { 100, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 1, true, true, "DSH", null, "fas fa-tachometer-alt", "Dashboard", null, null, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 200, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 2, true, true, "PRF", null, "fas fa-user-circle", "Profile", null, null, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 300, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 3, true, true, "PTN", null, "fas fa-handshake", "Partner Management", null, null, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 400, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 4, true, true, "QTE", null, "fas fa-file-invoice-dollar", "Quotation", null, null, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 500, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 5, true, true, "SUB", null, "fas fa-cloud-upload-alt", "Submission", null, null, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 600, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 6, true, true, "POL", null, "fas fa-file-medical", "Policy Processing", null, null, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 700, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 7, true, true, "BIL", null, "fas fa-money-check-alt", "Billing & Premium", null, null, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 800, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 8, true, true, "CLM", null, "fas fa-heart-broken", "Claim Management", null, null, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 900, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 9, true, true, "RFD", null, "fas fa-funnel-dollar", "Refund Management", null, null, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 1000, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 10, true, true, "FIN", null, "fas fa-calculator", "Finance Ledger", null, null, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 1100, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 11, true, true, "REI", null, "fas fa-shield-alt", "Reinsurance", null, null, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 1200, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 12, true, true, "INT", null, "fas fa-exchange-alt", "Integration Engine", null, null, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 1300, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 13, true, true, "STP", null, "fas fa-cogs", "Master Setup", null, null, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 1400, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 14, true, true, "SEC", null, "fas fa-user-shield", "Security Control", null, null, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 1500, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 15, true, true, "ADM", null, "fas fa-sliders-h", "Administration", null, null, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" }
            });

        // Seeds three roles with explicit ids 1, 2 and 3. These exact ids are what the role_menus
        // and user_role seed rows point at, so renumbering a role here means editing every batch
        // that uses it.
        migrationBuilder.InsertData(
            table: "role",
            columns: new[] { "role_id", "created_at", "created_by", "description", "is_active", "role_code", "role_name", "updated_at", "updated_by" },
            values: new object[,]
            {
                { 1, new DateTime(2026, 7, 13, 10, 12, 30, 0, DateTimeKind.Unspecified), "system_user", "This roles for admin all access", true, "ADM_INSU", "ADMIN", new DateTime(2026, 7, 13, 10, 12, 30, 0, DateTimeKind.Unspecified), "system_user" },
                { 2, new DateTime(2026, 7, 13, 11, 27, 23, 0, DateTimeKind.Unspecified), "system_user", "This role of new business development part", true, "NBUW_INSU", "New Business", new DateTime(2026, 7, 13, 11, 27, 23, 0, DateTimeKind.Unspecified), "system_user" },
                { 3, new DateTime(2026, 7, 13, 20, 0, 54, 0, DateTimeKind.Unspecified), "system_user", "This role for claim processing", true, "CLM_INSU", "Claim Insurance", new DateTime(2026, 7, 13, 20, 0, 54, 0, DateTimeKind.Unspecified), "system_user" }
            });

        // Seeds the three cover types with explicit ids 1 to 3. The schema has no foreign key on
        // toc_code, so coverages must point at these rows by id.
        migrationBuilder.InsertData(
            table: "typeofcover",
            columns: new[] { "toc_id", "created_at", "created_by", "is_active", "toc_code", "toc_name", "updated_at", "updated_by" },
            values: new object[,]
            {
                { 1, new DateTime(2026, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", true, "CONV", "CONVENTIONAL", new DateTime(2026, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 2, new DateTime(2026, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", true, "SYAR", "SHARIAH", new DateTime(2026, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 3, new DateTime(2026, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", true, "COMB", "COMBINATION", new DateTime(2026, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" }
            });

        // Seeds three users, each starting unlocked with zero failed login attempts, a null
        // last_login and a null branch_id. The password column receives a finished string from
        // this data and the migration itself computes nothing. These rows must exist before
        // user_role is seeded, because of its foreign key to users.
        migrationBuilder.InsertData(
            table: "users",
            columns: new[] { "user_id", "branch_id", "created_at", "created_by", "department", "division", "email", "employee_no", "failed_login_attempts", "is_active", "is_locked_out", "last_login", "password", "phone_number", "position", "updated_at", "updated_by", "username" },
            values: new object[,]
            {
                { "ADMIN", null, new DateTime(2026, 7, 13, 11, 30, 16, 0, DateTimeKind.Unspecified), "system_user", "ADMIN", null, "admin@mail.example", "1010100", 0, true, false, null, "$2a$11$hjQujPsYrflyJtt1FGjUF.VuQYr3mfPmHqT563YVlFMYxKb/egHMe", null, null, new DateTime(2026, 7, 13, 11, 30, 16, 0, DateTimeKind.Unspecified), "system_user", "Admin Corporate" },
                { "DSNP001", null, new DateTime(2026, 7, 13, 20, 4, 6, 0, DateTimeKind.Unspecified), "system_user", "Operations", null, "rina.wulandari@mail.example", "3030433", 0, true, false, null, "$2a$11$XUJvdVMKmuNY6BECFhPVEOJjDPg/2NWKERtOFyd6sCl9ZcF3zW8Ey", null, null, new DateTime(2026, 7, 13, 20, 4, 6, 0, DateTimeKind.Unspecified), "system_user", "Rina Wulandari" },
                { "DSNP137", null, new DateTime(2026, 7, 12, 23, 47, 41, 0, DateTimeKind.Unspecified), "system_user", "IT", null, "budi.santoso@mail.example", "3030431", 0, true, false, null, "$2a$11$HJhgHP/JjFXcfHmQBwINDO0WVah9eLXJ70j.nprksW30dajecOhFG", null, null, new DateTime(2026, 7, 12, 23, 47, 51, 0, DateTimeKind.Unspecified), "system_user", "Budi Santoso" }
            });

        // Second menu batch, with 45 children of the roots. It may run only after the roots exist.
        // display_order restarts at 1 under each parent, for example 101 to 104 are ordered 1 to 4
        // under 100. Rows 610, 1310 and 1320 have a null url because the next menu batch attaches
        // children to them. Row 1503 shows that audit columns are free data, with an updated_by
        // value different from its created_by.
        migrationBuilder.InsertData(
            table: "menus",
            columns: new[] { "menu_id", "created_at", "created_by", "display_order", "is_active", "is_visible", "menu_code", "menu_description", "menu_icon", "menu_name", "menu_url", "parent_menu_id", "updated_at", "updated_by" },
            values: new object[,]
            {
                { 101, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 1, true, true, "DSH_EXE", null, "fas fa-chart-pie", "Executive Dashboard", "creditlife/dashboard/executive", 100, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 102, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 2, true, true, "DSH_BUS", null, "fas fa-chart-line", "Business Dashboard", "creditlife/dashboard/business", 100, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 103, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 3, true, true, "DSH_TSK", null, "fas fa-tasks", "My Task", "creditlife/dashboard/tasks", 100, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 104, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 4, true, true, "DSH_QUE", null, "fas fa-clipboard-list", "Work Queue", "creditlife/dashboard/queue", 100, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 201, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 1, true, true, "PRF_MY", null, "fas fa-user", "My Profile", "creditlife/profile/me", 200, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 202, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 2, true, true, "PRF_PWD", null, "fas fa-key", "Change Password", "creditlife/profile/change-password", 200, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 301, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 1, true, true, "PTN_MAS", null, "fas fa-building", "Master Partner", "creditlife/partner/master", 300, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 302, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 2, true, true, "PTN_AGR", null, "fas fa-file-contract", "Partner Agreements", "creditlife/partner/agreements", 300, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 401, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 1, true, true, "QTE_NEW", null, "fas fa-plus-circle", "New Quotation", "creditlife/quotation/new", 400, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 402, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 2, true, true, "QTE_SIM", null, "fas fa-calculator", "Premium Simulation", "creditlife/quotation/simulation", 400, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 403, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 3, true, true, "QTE_INQ", null, "fas fa-search", "Quotation Inquiry", "creditlife/quotation/inquiry", 400, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 501, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 1, true, true, "SUB_NEW", null, "fas fa-file-medical", "New Submission", "creditlife/submission/new", 500, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 502, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 2, true, true, "SUB_UPL", null, "fas fa-file-excel", "Upload Member (Excel)", "creditlife/submission/upload", 500, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 503, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 3, true, true, "SUB_VAL", null, "fas fa-check-double", "Validation Queue", "creditlife/submission/validation", 500, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 504, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 4, true, true, "SUB_INQ", null, "fas fa-search", "Submission Inquiry", "creditlife/submission/inquiry", 500, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 610, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 1, true, true, "POL_CORE", null, "fas fa-folder", "Policy", null, 600, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 620, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 2, true, true, "POL_MBR", null, "fas fa-users", "Member", "creditlife/policy/member-inquiry", 600, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 630, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 3, true, true, "POL_DOC", null, "fas fa-copy", "Document Management", "creditlife/policy/documents", 600, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 701, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 1, true, true, "BIL_GEN", null, "fas fa-file-invoice", "Debit Note Generation", "creditlife/billing/generate", 700, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 702, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 2, true, true, "BIL_ALC", null, "fas fa-coins", "Premium Allocation", "creditlife/billing/allocation", 700, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 703, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 3, true, true, "BIL_REC", null, "fas fa-balance-scale", "Premium Reconciliation", "creditlife/billing/reconciliation", 700, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 704, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 4, true, true, "BIL_INV", null, "fas fa-receipt", "Invoice Management", "creditlife/billing/invoice", 700, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 801, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 1, true, true, "CLM_REG", null, "fas fa-notes-medical", "Claim Registration (FNOL)", "creditlife/claim/register", 800, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 802, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 2, true, true, "CLM_ASM", null, "fas fa-user-md", "Claim Assessment", "creditlife/claim/assessment", 800, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 803, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 3, true, true, "CLM_PAY", null, "fas fa-hand-holding-usd", "Claim Payment", "creditlife/claim/payments", 800, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 804, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 4, true, true, "CLM_INQ", null, "fas fa-search", "Claim Inquiry & History", "creditlife/claim/inquiry", 800, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 901, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 1, true, true, "RFD_REG", null, "fas fa-calculator", "Refund Registration", "creditlife/refund/register", 900, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 902, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 2, true, true, "RFD_INQ", null, "fas fa-search", "Refund Inquiry", "creditlife/refund/inquiry", 900, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 1001, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 1, true, true, "FIN_JRN", null, "fas fa-book", "Journal & AR/AP", "creditlife/finance/journals", 1000, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 1002, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 2, true, true, "FIN_GL", null, "fas fa-network-wired", "General Ledger Interface", "creditlife/finance/gl-interface", 1000, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 1003, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 3, true, true, "FIN_CLS", null, "fas fa-folder-minus", "Financial Closing", "creditlife/finance/closing", 1000, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 1101, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 1, true, true, "REI_TRY", null, "fas fa-handshake", "Treaty & Facultative", "creditlife/reinsurance/treaty", 1100, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 1102, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 2, true, true, "REI_REC", null, "fas fa-cloud-download-alt", "RI Recovery", "creditlife/reinsurance/recovery", 1100, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 1201, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 1, true, true, "INT_MON", null, "fas fa-desktop", "API Logs & Monitoring", "creditlife/integration/api-monitor", 1200, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 1202, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 2, true, true, "INT_SCH", null, "fas fa-clock", "Batch Scheduler", "creditlife/integration/scheduler", 1200, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 1310, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 1, true, true, "STP_PRD_GRP", null, "fas fa-cubes", "Product Setup", null, 1300, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 1320, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 2, true, true, "STP_APP_GRP", null, "fas fa-sliders-h", "Application Setup", null, 1300, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 1330, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 3, true, true, "STP_GEO_GRP", null, "fas fa-map-marked-alt", "Geographical Data", "creditlife/setup/geographical", 1300, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 1340, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 4, true, true, "STP_ORG_GRP", null, "fas fa-sitemap", "Organization & Branches", "creditlife/setup/organization", 1300, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 1401, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 1, true, true, "SEC_USR", null, "fas fa-users-cog", "User & Role Management", "creditlife/security/user-management", 1400, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 1402, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 2, true, true, "SEC_AUD", null, "fas fa-history", "Audit Trail & Logs", "creditlife/security/audit-trail", 1400, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 1403, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 3, true, true, "SEC_PWD", null, "fas fa-lock", "Password Policy", "creditlife/security/password-management", 1400, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 1501, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 1, true, true, "ADM_WFK", null, "fas fa-project-diagram", "Workflow & Matrix", "creditlife/admin/workflow", 1500, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 1502, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 2, true, true, "ADM_TMP", null, "fas fa-envelope-open-text", "Templates (Email/Letter)", "creditlife/admin/templates", 1500, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 1503, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 3, true, true, "ADM_MNT", null, "fas fa-tools", "System Maintenances", "creditlife/admin/maintenance", 1500, new DateTime(2026, 7, 12, 23, 47, 29, 0, DateTimeKind.Unspecified), "system" }
            });

        // Permission rows for root menus only, since deeper menus are not inserted yet. Role 1
        // gets all 15 roots. Role 2 gets 100, 200, 300, 500 and 600. Role 3 gets 100, 200, 800,
        // 900 and 1100. In every seeded permission row, all eleven permission flags and is_active
        // are true, so access differs between roles only by which menus have a row.
        migrationBuilder.InsertData(
            table: "role_menus",
            columns: new[] { "role_menu_id", "approve", "create", "created_at", "created_by", "delete", "download", "export", "import", "is_active", "menu_id", "print", "reject", "role_id", "update", "updated_at", "updated_by", "upload", "view" },
            values: new object[,]
            {
                { 1, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 100, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 6, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 200, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 9, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 300, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 12, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 400, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 16, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 500, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 21, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 600, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 34, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 700, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 39, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 800, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 44, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 900, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 47, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 1000, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 51, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 1100, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 54, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 1200, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 57, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 1300, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 70, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 1400, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 73, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 1500, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 77, true, true, new DateTime(2026, 7, 13, 11, 28, 42, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 100, true, true, 2, true, new DateTime(2026, 7, 13, 19, 28, 18, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 82, true, true, new DateTime(2026, 7, 13, 11, 28, 42, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 200, true, true, 2, true, new DateTime(2026, 7, 13, 19, 28, 18, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 85, true, true, new DateTime(2026, 7, 13, 11, 28, 42, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 300, true, true, 2, true, new DateTime(2026, 7, 13, 19, 28, 18, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 88, true, true, new DateTime(2026, 7, 13, 11, 28, 42, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 500, true, true, 2, true, new DateTime(2026, 7, 13, 19, 28, 18, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 93, true, true, new DateTime(2026, 7, 13, 11, 28, 42, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 600, true, true, 2, true, new DateTime(2026, 7, 13, 19, 28, 18, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 109, true, true, new DateTime(2026, 7, 13, 20, 2, 18, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 100, true, true, 3, true, new DateTime(2026, 7, 13, 21, 4, 2, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 113, true, true, new DateTime(2026, 7, 13, 20, 2, 18, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 200, true, true, 3, true, new DateTime(2026, 7, 13, 21, 4, 2, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 116, true, true, new DateTime(2026, 7, 13, 20, 2, 18, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 800, true, true, 3, true, new DateTime(2026, 7, 13, 21, 4, 2, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 121, true, true, new DateTime(2026, 7, 13, 20, 2, 18, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 900, true, true, 3, true, new DateTime(2026, 7, 13, 21, 4, 2, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 124, true, true, new DateTime(2026, 7, 13, 20, 2, 18, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 1100, true, true, 3, true, new DateTime(2026, 7, 13, 21, 4, 2, 0, DateTimeKind.Unspecified), "system_user", true, true }
            });

        // Links each seeded user to exactly one role: "ADMIN" to role 1, "DSNP137" to role 2 and
        // "DSNP001" to role 3. expired_date is null on all three rows. This batch must follow both
        // the users and role batches, or its foreign keys fail.
        migrationBuilder.InsertData(
            table: "user_role",
            columns: new[] { "user_role_id", "created_at", "created_by", "effective_date", "expired_date", "is_active", "role_id", "updated_at", "updated_by", "user_id" },
            values: new object[,]
            {
                { 1, new DateTime(2026, 7, 13, 11, 28, 53, 0, DateTimeKind.Unspecified), "system_user", new DateTime(2026, 7, 13, 0, 0, 0, 0, DateTimeKind.Unspecified), null, true, 2, new DateTime(2026, 7, 13, 11, 28, 53, 0, DateTimeKind.Unspecified), "system_user", "DSNP137" },
                { 2, new DateTime(2026, 7, 13, 11, 30, 23, 0, DateTimeKind.Unspecified), "system_user", new DateTime(2026, 7, 13, 0, 0, 0, 0, DateTimeKind.Unspecified), null, true, 1, new DateTime(2026, 7, 13, 11, 30, 23, 0, DateTimeKind.Unspecified), "system_user", "ADMIN" },
                { 3, new DateTime(2026, 7, 13, 20, 4, 17, 0, DateTimeKind.Unspecified), "system_user", new DateTime(2026, 7, 13, 0, 0, 0, 0, DateTimeKind.Unspecified), null, true, 3, new DateTime(2026, 7, 13, 20, 4, 17, 0, DateTimeKind.Unspecified), "system_user", "DSNP001" }
            });

        // Third menu batch, with 14 level-three menus under 610, 1310 and 1320. Menu 1504 sits
        // under 1320 even though its id is in the 1500 range, so only parent_menu_id decides
        // placement. Its display_order of 2 puts it between 1321 (order 1) and 1322 (order 3).
        // Menu 614 has a null url because the fourth batch gives it children.
        migrationBuilder.InsertData(
            table: "menus",
            columns: new[] { "menu_id", "created_at", "created_by", "display_order", "is_active", "is_visible", "menu_code", "menu_description", "menu_icon", "menu_name", "menu_url", "parent_menu_id", "updated_at", "updated_by" },
            values: new object[,]
            {
                { 611, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 1, true, true, "POL_NEW", null, "fas fa-folder-plus", "New Business", "creditlife/policy/new-business", 610, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 612, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 2, true, true, "POL_ISS", null, "fas fa-file-signature", "Policy Issuance", "creditlife/policy/issuance", 610, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 613, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 3, true, true, "POL_INQ", null, "fas fa-search", "Policy Inquiry", "creditlife/policy/inquiry", 610, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 614, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 4, true, true, "POL_CERT", null, "fas fa-id-card", "Certificate", null, 610, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 615, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 5, true, true, "POL_END", null, "fas fa-user-edit", "Endorsement (Alteration)", "creditlife/policy/endorsement", 610, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 616, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 6, true, true, "POL_MNT", null, "fas fa-exclamation-triangle", "Maintenance (Lapse/Surr)", "creditlife/policy/maintenance", 610, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 1311, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 1, true, true, "STP_PRD_MAS", null, "fas fa-cube", "Product Engine", "creditlife/setup/product/engine", 1310, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 1312, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 2, true, true, "STP_PRD_COV", null, "fas fa-shield-alt", "Coverage Setup", "creditlife/setup/product/coverage", 1310, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 1313, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 3, true, true, "STP_PRD_TOC", null, "fas fa-file-contract", "Terms of Coverage (TOC)", "creditlife/setup/product/toc", 1310, new DateTime(2026, 7, 15, 20, 39, 41, 0, DateTimeKind.Unspecified), "system" },
                { 1314, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 4, true, true, "STP_PRD_RTE", null, "fas fa-table", "Premium Rates Matrix", "creditlife/setup/product/rate", 1310, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 1321, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 1, true, true, "STP_APP_MNU", null, "fas fa-th-list", "Menu Setup (CRUD)", "creditlife/setup/app/menu", 1320, new DateTime(2026, 7, 12, 23, 43, 58, 0, DateTimeKind.Unspecified), "system" },
                { 1322, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 3, true, true, "STP_APP_LKP", null, "fas fa-list-ul", "General Lookups", "creditlife/setup/app/lookups", 1320, new DateTime(2026, 7, 12, 23, 48, 39, 0, DateTimeKind.Unspecified), "system" },
                { 1323, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 4, true, true, "STP_APP_PRM", null, "fas fa-toggle-on", "System Parameters", "creditlife/setup/app/parameters", 1320, new DateTime(2026, 7, 12, 23, 48, 47, 0, DateTimeKind.Unspecified), "system" },
                { 1504, new DateTime(2026, 7, 12, 23, 49, 46, 0, DateTimeKind.Unspecified), "system", 2, true, true, "STP_APP_RTO", null, "fas fa-th-list", "Role Setup", "creditlife/setup/app/role", 1320, new DateTime(2026, 7, 12, 23, 49, 58, 0, DateTimeKind.Unspecified), "system" }
            });

        // Permissions for all 45 second-level menus are given to role 1, including id 127 for menu
        // 1403. Role 2 gets 15 of them and role 3 gets 13. Ids do not need to be contiguous or
        // sorted, because each row supplies its own key. Every granted child's parent already has
        // a permission row for the same role from the root batch.
        migrationBuilder.InsertData(
            table: "role_menus",
            columns: new[] { "role_menu_id", "approve", "create", "created_at", "created_by", "delete", "download", "export", "import", "is_active", "menu_id", "print", "reject", "role_id", "update", "updated_at", "updated_by", "upload", "view" },
            values: new object[,]
            {
                { 2, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 101, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 3, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 102, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 4, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 103, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 5, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 104, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 7, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 201, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 8, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 202, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 10, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 301, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 11, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 302, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 13, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 401, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 14, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 402, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 15, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 403, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 17, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 501, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 18, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 502, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 19, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 503, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 20, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 504, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 22, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 610, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 32, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 620, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 33, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 630, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 35, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 701, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 36, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 702, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 37, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 703, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 38, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 704, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 40, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 801, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 41, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 802, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 42, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 803, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 43, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 804, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 45, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 901, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 46, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 902, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 48, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 1001, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 49, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 1002, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 50, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 1003, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 52, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 1101, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 53, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 1102, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 55, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 1201, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 56, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 1202, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 58, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 1310, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 63, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 1320, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 68, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 1330, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 69, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 1340, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 71, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 1401, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 72, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 1402, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 74, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 1501, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 75, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 1502, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 76, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 1503, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 78, true, true, new DateTime(2026, 7, 13, 11, 28, 42, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 101, true, true, 2, true, new DateTime(2026, 7, 13, 19, 28, 18, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 79, true, true, new DateTime(2026, 7, 13, 11, 28, 42, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 102, true, true, 2, true, new DateTime(2026, 7, 13, 19, 28, 18, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 80, true, true, new DateTime(2026, 7, 13, 11, 28, 42, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 103, true, true, 2, true, new DateTime(2026, 7, 13, 19, 28, 18, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 81, true, true, new DateTime(2026, 7, 13, 11, 28, 42, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 104, true, true, 2, true, new DateTime(2026, 7, 13, 19, 28, 18, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 83, true, true, new DateTime(2026, 7, 13, 11, 28, 42, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 201, true, true, 2, true, new DateTime(2026, 7, 13, 19, 28, 18, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 84, true, true, new DateTime(2026, 7, 13, 11, 28, 42, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 202, true, true, 2, true, new DateTime(2026, 7, 13, 19, 28, 18, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 86, true, true, new DateTime(2026, 7, 13, 11, 28, 42, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 301, true, true, 2, true, new DateTime(2026, 7, 13, 19, 28, 18, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 87, true, true, new DateTime(2026, 7, 13, 11, 28, 42, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 302, true, true, 2, true, new DateTime(2026, 7, 13, 19, 28, 18, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 89, true, true, new DateTime(2026, 7, 13, 11, 28, 42, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 501, true, true, 2, true, new DateTime(2026, 7, 13, 19, 28, 18, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 90, true, true, new DateTime(2026, 7, 13, 11, 28, 42, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 502, true, true, 2, true, new DateTime(2026, 7, 13, 19, 28, 18, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 91, true, true, new DateTime(2026, 7, 13, 11, 28, 42, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 503, true, true, 2, true, new DateTime(2026, 7, 13, 19, 28, 18, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 92, true, true, new DateTime(2026, 7, 13, 11, 28, 42, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 504, true, true, 2, true, new DateTime(2026, 7, 13, 19, 28, 18, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 94, true, true, new DateTime(2026, 7, 13, 11, 28, 42, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 610, true, true, 2, true, new DateTime(2026, 7, 13, 19, 28, 18, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 104, true, true, new DateTime(2026, 7, 13, 11, 28, 42, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 620, true, true, 2, true, new DateTime(2026, 7, 13, 19, 28, 18, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 105, true, true, new DateTime(2026, 7, 13, 11, 28, 42, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 630, true, true, 2, true, new DateTime(2026, 7, 13, 19, 28, 18, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 110, true, true, new DateTime(2026, 7, 13, 20, 2, 18, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 101, true, true, 3, true, new DateTime(2026, 7, 13, 21, 4, 2, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 111, true, true, new DateTime(2026, 7, 13, 20, 2, 18, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 102, true, true, 3, true, new DateTime(2026, 7, 13, 21, 4, 2, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 112, true, true, new DateTime(2026, 7, 13, 20, 2, 18, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 103, true, true, 3, true, new DateTime(2026, 7, 13, 21, 4, 2, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 114, true, true, new DateTime(2026, 7, 13, 20, 2, 18, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 201, true, true, 3, true, new DateTime(2026, 7, 13, 21, 4, 2, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 115, true, true, new DateTime(2026, 7, 13, 20, 2, 18, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 202, true, true, 3, true, new DateTime(2026, 7, 13, 21, 4, 2, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 117, true, true, new DateTime(2026, 7, 13, 20, 2, 18, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 801, true, true, 3, true, new DateTime(2026, 7, 13, 21, 4, 2, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 118, true, true, new DateTime(2026, 7, 13, 20, 2, 18, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 802, true, true, 3, true, new DateTime(2026, 7, 13, 21, 4, 2, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 119, true, true, new DateTime(2026, 7, 13, 20, 2, 18, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 803, true, true, 3, true, new DateTime(2026, 7, 13, 21, 4, 2, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 120, true, true, new DateTime(2026, 7, 13, 20, 2, 18, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 804, true, true, 3, true, new DateTime(2026, 7, 13, 21, 4, 2, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 122, true, true, new DateTime(2026, 7, 13, 20, 2, 18, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 901, true, true, 3, true, new DateTime(2026, 7, 13, 21, 4, 2, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 123, true, true, new DateTime(2026, 7, 13, 20, 2, 18, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 902, true, true, 3, true, new DateTime(2026, 7, 13, 21, 4, 2, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 125, true, true, new DateTime(2026, 7, 13, 20, 2, 18, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 1101, true, true, 3, true, new DateTime(2026, 7, 13, 21, 4, 2, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 126, true, true, new DateTime(2026, 7, 13, 20, 2, 18, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 1102, true, true, 3, true, new DateTime(2026, 7, 13, 21, 4, 2, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 127, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 1403, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true }
            });

        // Fourth and deepest menu batch, with three certificate menus under 614. The chain for 651
        // is 651 to 614, 614 to 610, 610 to 600, and 600 to null, giving four levels. These rows
        // can only be inserted after 614 exists.
        migrationBuilder.InsertData(
            table: "menus",
            columns: new[] { "menu_id", "created_at", "created_by", "display_order", "is_active", "is_visible", "menu_code", "menu_description", "menu_icon", "menu_name", "menu_url", "parent_menu_id", "updated_at", "updated_by" },
            values: new object[,]
            {
                { 651, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 1, true, true, "CERT_GEN", null, "fas fa-cog", "Generate Certificate", "creditlife/policy/certificate/generate", 614, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 652, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 2, true, true, "CERT_INQ", null, "fas fa-search-plus", "Certificate Inquiry", "creditlife/policy/certificate/inquiry", 614, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" },
                { 653, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM", 3, true, true, "CERT_PRN", null, "fas fa-print", "Certificate Reprint", "creditlife/policy/certificate/reprint", 614, new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified), "SYSTEM" }
            });

        // Last permission batch, covering level-three and level-four menus for roles 1 and 2. The
        // rows are not in id order, which does not matter since each key is explicit. After this
        // batch, role 1 has a row for each of the 77 seeded menus, role 2 has 29 rows and role 3
        // has 18. For each role, the parent of every granted menu is granted too.
        migrationBuilder.InsertData(
            table: "role_menus",
            columns: new[] { "role_menu_id", "approve", "create", "created_at", "created_by", "delete", "download", "export", "import", "is_active", "menu_id", "print", "reject", "role_id", "update", "updated_at", "updated_by", "upload", "view" },
            values: new object[,]
            {
                { 23, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 611, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 24, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 612, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 25, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 613, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 26, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 614, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 30, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 615, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 31, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 616, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 59, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 1311, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 60, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 1312, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 61, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 1313, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 62, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 1314, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 64, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 1321, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 65, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 1504, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 66, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 1322, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 67, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 1323, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 95, true, true, new DateTime(2026, 7, 13, 11, 28, 42, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 611, true, true, 2, true, new DateTime(2026, 7, 13, 19, 28, 18, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 96, true, true, new DateTime(2026, 7, 13, 11, 28, 42, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 612, true, true, 2, true, new DateTime(2026, 7, 13, 19, 28, 18, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 97, true, true, new DateTime(2026, 7, 13, 11, 28, 42, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 613, true, true, 2, true, new DateTime(2026, 7, 13, 19, 28, 18, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 98, true, true, new DateTime(2026, 7, 13, 11, 28, 42, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 614, true, true, 2, true, new DateTime(2026, 7, 13, 19, 28, 18, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 102, true, true, new DateTime(2026, 7, 13, 11, 28, 42, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 615, true, true, 2, true, new DateTime(2026, 7, 13, 19, 28, 18, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 103, true, true, new DateTime(2026, 7, 13, 11, 28, 42, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 616, true, true, 2, true, new DateTime(2026, 7, 13, 19, 28, 18, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 27, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 651, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 28, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 652, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 29, true, true, new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 653, true, true, 1, true, new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 99, true, true, new DateTime(2026, 7, 13, 11, 28, 42, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 651, true, true, 2, true, new DateTime(2026, 7, 13, 19, 28, 18, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 100, true, true, new DateTime(2026, 7, 13, 11, 28, 42, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 652, true, true, 2, true, new DateTime(2026, 7, 13, 19, 28, 18, 0, DateTimeKind.Unspecified), "system_user", true, true },
                { 101, true, true, new DateTime(2026, 7, 13, 11, 28, 42, 0, DateTimeKind.Unspecified), "system_user", true, true, true, true, true, 653, true, true, 2, true, new DateTime(2026, 7, 13, 19, 28, 18, 0, DateTimeKind.Unspecified), "system_user", true, true }
            });

        // PostgreSQL does not index the referencing side of a foreign key on its own. This index
        // lets lookups and cascading deletes from coverages find the matching coverage_risk rows
        // without a full scan. All indexes are built after the seed data, which they do not need
        // in order to exist.
        migrationBuilder.CreateIndex(
            name: "IX_coverage_risk_coverage_id",
            table: "coverage_risk",
            column: "coverage_id");

        // Speeds the cascade from typeofcover into coverages and any lookup of coverages by cover
        // type.
        migrationBuilder.CreateIndex(
            name: "IX_coverages_toc_id",
            table: "coverages",
            column: "toc_id");

        // Supports finding a menu's children by parent id. It is also used when PostgreSQL checks
        // the NoAction rule on deleting a parent menu.
        migrationBuilder.CreateIndex(
            name: "IX_menus_parent_menu_id",
            table: "menus",
            column: "parent_menu_id");

        // Supports fetching a branch's addresses and the cascade delete from partner_cabangs.
        migrationBuilder.CreateIndex(
            name: "IX_partner_addresses_cabang_id",
            table: "partner_addresses",
            column: "cabang_id");

        // Supports fetching a branch's bank accounts and the cascade delete from partner_cabangs.
        migrationBuilder.CreateIndex(
            name: "IX_partner_bank_accounts_cabang_id",
            table: "partner_bank_accounts",
            column: "cabang_id");

        // Supports listing a partner's branches. This is the first step of the two-level cascade
        // from partners down to the branch-level tables.
        migrationBuilder.CreateIndex(
            name: "IX_partner_cabangs_partner_id",
            table: "partner_cabangs",
            column: "partner_id");

        // Needed because partner_companies has its own key, so partner_id is not otherwise
        // indexed. By contrast, partner_persons and partner_taxes get no such index because
        // partner_id is their primary key.
        migrationBuilder.CreateIndex(
            name: "IX_partner_companies_partner_id",
            table: "partner_companies",
            column: "partner_id");

        // Supports fetching a branch's consent rows and the cascade delete from partner_cabangs.
        migrationBuilder.CreateIndex(
            name: "IX_partner_consents_cabang_id",
            table: "partner_consents",
            column: "cabang_id");

        // Supports fetching a branch's contacts and the cascade delete from partner_cabangs.
        migrationBuilder.CreateIndex(
            name: "IX_partner_contacts_cabang_id",
            table: "partner_contacts",
            column: "cabang_id");

        // Supports fetching a branch's licenses and the cascade delete from partner_cabangs.
        migrationBuilder.CreateIndex(
            name: "IX_partner_licenses_cabang_id",
            table: "partner_licenses",
            column: "cabang_id");

        // Serves the cascade path from coverages into products and queries for products by
        // coverage.
        migrationBuilder.CreateIndex(
            name: "IX_products_coverage_id",
            table: "products",
            column: "coverage_id");

        // Serves the other cascade path, from partners into products, and queries for products by
        // partner.
        migrationBuilder.CreateIndex(
            name: "IX_products_partner_id",
            table: "products",
            column: "partner_id");

        // Lets the rate_master cascade and per-rate queries reach rate_con rows by rate_id.
        migrationBuilder.CreateIndex(
            name: "IX_rate_con_rate_id",
            table: "rate_con",
            column: "rate_id");

        // Lets the rate_master cascade and per-rate queries reach rate_factor rows by rate_id.
        migrationBuilder.CreateIndex(
            name: "IX_rate_factor_rate_id",
            table: "rate_factor",
            column: "rate_id");

        // Supports finding which roles can see a menu, and the cascade when a menu is deleted.
        migrationBuilder.CreateIndex(
            name: "IX_role_menus_menu_id",
            table: "role_menus",
            column: "menu_id");

        // Supports loading all menu permissions of one role, and the cascade when a role is
        // deleted.
        migrationBuilder.CreateIndex(
            name: "IX_role_menus_role_id",
            table: "role_menus",
            column: "role_id");

        // Supports finding the users of a role, and the cascade when a role is deleted.
        migrationBuilder.CreateIndex(
            name: "IX_user_role_role_id",
            table: "user_role",
            column: "role_id");

        // Supports loading one user's role assignments by the string user_id, and the cascade when
        // a user is deleted.
        migrationBuilder.CreateIndex(
            name: "IX_user_role_user_id",
            table: "user_role",
            column: "user_id");
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Down reverses Up by dropping tables so that each one goes only after every table that
        // references it. PostgreSQL refuses DROP TABLE on a table that another table still
        // references through a foreign key, unless CASCADE is used, which it is not here.
        // coverage_risk goes first because nothing references it. Dropping a table also removes
        // its rows, indexes and constraints, so the seed data needs no separate delete.
        migrationBuilder.DropTable(
            name: "coverage_risk");

        // First of the five branch-level tables. All five must be gone before partner_cabangs can
        // be dropped.
        migrationBuilder.DropTable(
            name: "partner_addresses");

        // Removes another table that references partner_cabangs.
        migrationBuilder.DropTable(
            name: "partner_bank_accounts");

        // partner_companies references partners and nothing references it, so it can go at any
        // point before partners.
        migrationBuilder.DropTable(
            name: "partner_companies");

        // Branch-level table dropped ahead of partner_cabangs.
        migrationBuilder.DropTable(
            name: "partner_consents");

        // Branch-level table dropped ahead of partner_cabangs.
        migrationBuilder.DropTable(
            name: "partner_contacts");

        // Last of the five branch-level tables, so partner_cabangs is now free of references from
        // other tables.
        migrationBuilder.DropTable(
            name: "partner_licenses");

        // Removes partner_persons and its foreign key into partners, one of the references that
        // would otherwise block dropping partners.
        migrationBuilder.DropTable(
            name: "partner_persons");

        // Removes partner_taxes and its foreign key into partners.
        migrationBuilder.DropTable(
            name: "partner_taxes");

        // PasswordConfigurations has no foreign keys in either direction, so its place in this
        // sequence does not matter.
        migrationBuilder.DropTable(
            name: "PasswordConfigurations");

        // products references both coverages and partners, so it must go before either of them.
        migrationBuilder.DropTable(
            name: "products");

        // First of the two tables that reference rate_master.
        migrationBuilder.DropTable(
            name: "rate_con");

        // With rate_con and rate_factor both dropped, rate_master has nothing pointing at it.
        migrationBuilder.DropTable(
            name: "rate_factor");

        // role_menus references menus and role, so it is dropped before both.
        migrationBuilder.DropTable(
            name: "role_menus");

        // user_role references role and users, so it is dropped before both.
        migrationBuilder.DropTable(
            name: "user_role");

        // All five branch-level tables are gone at this point, so partner_cabangs can be dropped.
        // Its own foreign key into partners goes with it.
        migrationBuilder.DropTable(
            name: "partner_cabangs");

        // coverage_risk and products are both gone, so coverages can be dropped. This also
        // releases typeofcover.
        migrationBuilder.DropTable(
            name: "coverages");

        // No remaining table references rate_master.
        migrationBuilder.DropTable(
            name: "rate_master");

        // role_menus is gone. The self-reference from parent_menu_id lies within menus itself, so
        // it does not block the drop.
        migrationBuilder.DropTable(
            name: "menus");

        // Neither role_menus nor user_role exists any more, so role can be dropped.
        migrationBuilder.DropTable(
            name: "role");

        // user_role was the only table referencing users, and it is already gone.
        migrationBuilder.DropTable(
            name: "users");

        // Branches, companies, persons, taxes and products are all gone, so partners is no longer
        // referenced.
        migrationBuilder.DropTable(
            name: "partners");

        // typeofcover goes last. Its only dependent, coverages, was dropped earlier, so after this
        // step none of the 23 tables created by Up remain.
        migrationBuilder.DropTable(
            name: "typeofcover");
    }
}
