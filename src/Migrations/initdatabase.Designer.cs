using System;
using CreditLife.Data;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace CreditLife.Migrations
{
	[DbContext(typeof(AppDbContext))]
	[Migration("20261214225049_initdatabase")]
	public partial class initdatabase : Migration
	{
		/// <inheritdoc />
		protected override void BuildTargetModel(ModelBuilder modelBuilder) => BuildModel(modelBuilder);

		/// <summary>
		/// The model after this migration; the snapshot is the same model, as this is the only migration.
		/// </summary>
		internal static void BuildModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder
                .HasAnnotation("ProductVersion", "10.0.15")
                .HasAnnotation("Relational:MaxIdentifierLength", 63);

            NpgsqlModelBuilderExtensions.UseIdentityByDefaultColumns(modelBuilder);

            modelBuilder.Entity("CreditLife.Models.Partner.PartnerAddressModels", b =>
                {
                    b.Property<int>("address_id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("address_id");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("address_id"));

                    b.Property<string>("address_line1")
                        .HasMaxLength(255)
                        .HasColumnType("character varying(255)")
                        .HasColumnName("address_line1");

                    b.Property<string>("address_line2")
                        .HasMaxLength(255)
                        .HasColumnType("character varying(255)")
                        .HasColumnName("address_line2");

                    b.Property<string>("address_line3")
                        .HasMaxLength(255)
                        .HasColumnType("character varying(255)")
                        .HasColumnName("address_line3");

                    b.Property<string>("area")
                        .HasMaxLength(100)
                        .HasColumnType("character varying(100)")
                        .HasColumnName("area");

                    b.Property<int>("cabang_id")
                        .HasColumnType("integer")
                        .HasColumnName("cabang_id");

                    b.Property<string>("city")
                        .HasMaxLength(100)
                        .HasColumnType("character varying(100)")
                        .HasColumnName("city");

                    b.Property<string>("country_code")
                        .HasMaxLength(30)
                        .HasColumnType("character varying(30)")
                        .HasColumnName("country_code");

                    b.Property<DateTime>("created_at")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("created_by")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)");

                    b.Property<bool>("is_active")
                        .HasColumnType("boolean");

                    b.Property<string>("province")
                        .HasMaxLength(100)
                        .HasColumnType("character varying(100)")
                        .HasColumnName("province");

                    b.Property<DateTime>("updated_at")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("updated_by")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)");

                    b.Property<string>("zip_code")
                        .HasMaxLength(10)
                        .HasColumnType("character varying(10)")
                        .HasColumnName("zip_code");

                    b.HasKey("address_id");

                    b.HasIndex("cabang_id");

                    b.ToTable("partner_addresses");
                });

            modelBuilder.Entity("CreditLife.Models.Partner.PartnerBankAccountModels", b =>
                {
                    b.Property<int>("bank_account_id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("bank_account_id");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("bank_account_id"));

                    b.Property<string>("account_name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("character varying(150)")
                        .HasColumnName("account_name");

                    b.Property<string>("account_number")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)")
                        .HasColumnName("account_number");

                    b.Property<string>("bank_name")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("character varying(100)")
                        .HasColumnName("bank_name");

                    b.Property<int>("cabang_id")
                        .HasColumnType("integer")
                        .HasColumnName("cabang_id");

                    b.Property<DateTime>("created_at")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("created_by")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)");

                    b.Property<string>("currency")
                        .IsRequired()
                        .HasMaxLength(10)
                        .HasColumnType("character varying(10)")
                        .HasColumnName("currency");

                    b.Property<bool>("is_active")
                        .HasColumnType("boolean");

                    b.Property<bool>("is_default")
                        .HasColumnType("boolean")
                        .HasColumnName("is_default");

                    b.Property<DateTime>("updated_at")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("updated_by")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)");

                    b.HasKey("bank_account_id");

                    b.HasIndex("cabang_id");

                    b.ToTable("partner_bank_accounts");
                });

            modelBuilder.Entity("CreditLife.Models.Partner.PartnerCabangModels", b =>
                {
                    b.Property<int>("cabang_id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("cabang_id");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("cabang_id"));

                    b.Property<string>("branch_code")
                        .IsRequired()
                        .HasMaxLength(20)
                        .HasColumnType("character varying(20)")
                        .HasColumnName("branch_code");

                    b.Property<string>("branch_name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("character varying(150)")
                        .HasColumnName("branch_name");

                    b.Property<DateTime>("created_at")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("created_by")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)");

                    b.Property<bool>("is_active")
                        .HasColumnType("boolean");

                    b.Property<bool>("is_head_office")
                        .HasColumnType("boolean")
                        .HasColumnName("is_head_office");

                    b.Property<int>("partner_id")
                        .HasColumnType("integer")
                        .HasColumnName("partner_id");

                    b.Property<DateTime>("updated_at")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("updated_by")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)");

                    b.HasKey("cabang_id");

                    b.HasIndex("partner_id");

                    b.ToTable("partner_cabangs");
                });

            modelBuilder.Entity("CreditLife.Models.Partner.PartnerCompanyModels", b =>
                {
                    b.Property<int>("company_id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("company_id");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("company_id"));

                    b.Property<decimal?>("annual_income")
                        .HasColumnType("decimal(18,2)")
                        .HasColumnName("annual_income");

                    b.Property<DateTime?>("business_license_date")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("business_license_date");

                    b.Property<string>("business_license_no")
                        .HasMaxLength(100)
                        .HasColumnType("character varying(100)")
                        .HasColumnName("business_license_no");

                    b.Property<string>("business_license_place")
                        .HasMaxLength(100)
                        .HasColumnType("character varying(100)")
                        .HasColumnName("business_license_place");

                    b.Property<string>("company_group")
                        .HasMaxLength(100)
                        .HasColumnType("character varying(100)")
                        .HasColumnName("company_group");

                    b.Property<string>("company_type")
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)")
                        .HasColumnName("company_type");

                    b.Property<DateTime>("created_at")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("created_by")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)");

                    b.Property<bool>("is_active")
                        .HasColumnType("boolean");

                    b.Property<int>("partner_id")
                        .HasColumnType("integer")
                        .HasColumnName("partner_id");

                    b.Property<string>("source_of_income")
                        .HasMaxLength(100)
                        .HasColumnType("character varying(100)")
                        .HasColumnName("source_of_income");

                    b.Property<DateTime>("updated_at")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("updated_by")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)");

                    b.HasKey("company_id");

                    b.HasIndex("partner_id");

                    b.ToTable("partner_companies");
                });

            modelBuilder.Entity("CreditLife.Models.Partner.PartnerConsentModels", b =>
                {
                    b.Property<int>("consent_id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("consent_id");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("consent_id"));

                    b.Property<int>("cabang_id")
                        .HasColumnType("integer")
                        .HasColumnName("cabang_id");

                    b.Property<bool>("consent_data_processing")
                        .HasColumnType("boolean")
                        .HasColumnName("consent_data_processing");

                    b.Property<DateTime>("consent_date")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("consent_date");

                    b.Property<bool>("consent_marketing")
                        .HasColumnType("boolean")
                        .HasColumnName("consent_marketing");

                    b.Property<bool>("consent_third_party")
                        .HasColumnType("boolean")
                        .HasColumnName("consent_third_party");

                    b.Property<DateTime>("created_at")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("created_by")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)");

                    b.Property<bool>("is_active")
                        .HasColumnType("boolean");

                    b.Property<DateTime>("updated_at")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("updated_by")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)");

                    b.HasKey("consent_id");

                    b.HasIndex("cabang_id");

                    b.ToTable("partner_consents");
                });

            modelBuilder.Entity("CreditLife.Models.Partner.PartnerContactModels", b =>
                {
                    b.Property<int>("contact_id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("contact_id");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("contact_id"));

                    b.Property<int>("cabang_id")
                        .HasColumnType("integer")
                        .HasColumnName("cabang_id");

                    b.Property<string>("contact_code")
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)")
                        .HasColumnName("contact_code");

                    b.Property<DateTime>("created_at")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("created_by")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)");

                    b.Property<string>("email")
                        .HasMaxLength(100)
                        .HasColumnType("character varying(100)")
                        .HasColumnName("email");

                    b.Property<string>("fax")
                        .HasMaxLength(30)
                        .HasColumnType("character varying(30)")
                        .HasColumnName("fax");

                    b.Property<bool>("is_active")
                        .HasColumnType("boolean");

                    b.Property<string>("mobile_phone")
                        .HasMaxLength(30)
                        .HasColumnType("character varying(30)")
                        .HasColumnName("mobile_phone");

                    b.Property<string>("phone")
                        .HasMaxLength(30)
                        .HasColumnType("character varying(30)")
                        .HasColumnName("phone");

                    b.Property<DateTime>("updated_at")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("updated_by")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)");

                    b.HasKey("contact_id");

                    b.HasIndex("cabang_id");

                    b.ToTable("partner_contacts");
                });

            modelBuilder.Entity("CreditLife.Models.Partner.PartnerLicenseModels", b =>
                {
                    b.Property<int>("license_id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("license_id");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("license_id"));

                    b.Property<int>("cabang_id")
                        .HasColumnType("integer")
                        .HasColumnName("cabang_id");

                    b.Property<DateTime>("created_at")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("created_by")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)");

                    b.Property<bool>("is_active")
                        .HasColumnType("boolean");

                    b.Property<DateTime?>("license_date")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("license_date");

                    b.Property<DateTime?>("license_expired")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("license_expired");

                    b.Property<string>("license_no")
                        .HasMaxLength(100)
                        .HasColumnType("character varying(100)")
                        .HasColumnName("license_no");

                    b.Property<DateTime>("updated_at")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("updated_by")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)");

                    b.HasKey("license_id");

                    b.HasIndex("cabang_id");

                    b.ToTable("partner_licenses");
                });

            modelBuilder.Entity("CreditLife.Models.Partner.PartnerModels", b =>
                {
                    b.Property<int>("partner_id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("partner_id");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("partner_id"));

                    b.Property<string>("business_type_code")
                        .HasMaxLength(20)
                        .HasColumnType("character varying(20)")
                        .HasColumnName("business_type_code");

                    b.Property<DateTime>("created_at")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("created_by")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)");

                    b.Property<string>("hs_code")
                        .HasMaxLength(20)
                        .HasColumnType("character varying(20)")
                        .HasColumnName("hs_code");

                    b.Property<bool>("is_active")
                        .HasColumnType("boolean");

                    b.Property<string>("line_of_business")
                        .HasMaxLength(100)
                        .HasColumnType("character varying(100)")
                        .HasColumnName("line_of_business");

                    b.Property<string>("partner_code")
                        .IsRequired()
                        .HasMaxLength(20)
                        .HasColumnType("character varying(20)")
                        .HasColumnName("partner_code");

                    b.Property<string>("partner_name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("character varying(150)")
                        .HasColumnName("partner_name");

                    b.Property<string>("partner_type")
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)")
                        .HasColumnName("partner_type");

                    b.Property<string>("profile_type")
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)")
                        .HasColumnName("profile_type");

                    b.Property<string>("short_name")
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)")
                        .HasColumnName("short_name");

                    b.Property<DateTime>("updated_at")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("updated_by")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)");

                    b.HasKey("partner_id");

                    b.ToTable("partners");
                });

            modelBuilder.Entity("CreditLife.Models.Partner.PartnerPersonModels", b =>
                {
                    b.Property<int>("partner_id")
                        .HasColumnType("integer")
                        .HasColumnName("partner_id");

                    b.Property<DateTime?>("birth_date")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("birth_date");

                    b.Property<string>("birth_place")
                        .HasMaxLength(100)
                        .HasColumnType("character varying(100)")
                        .HasColumnName("birth_place");

                    b.Property<string>("citizenship")
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)")
                        .HasColumnName("citizenship");

                    b.Property<DateTime>("created_at")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("created_by")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)");

                    b.Property<string>("employment")
                        .HasMaxLength(100)
                        .HasColumnType("character varying(100)")
                        .HasColumnName("employment");

                    b.Property<string>("gender")
                        .HasMaxLength(20)
                        .HasColumnType("character varying(20)")
                        .HasColumnName("gender");

                    b.Property<DateTime?>("id_card_expired")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("id_card_expired");

                    b.Property<string>("id_card_number")
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)")
                        .HasColumnName("id_card_number");

                    b.Property<string>("id_card_type")
                        .HasMaxLength(30)
                        .HasColumnType("character varying(30)")
                        .HasColumnName("id_card_type");

                    b.Property<bool>("is_active")
                        .HasColumnType("boolean");

                    b.Property<string>("job_title")
                        .HasMaxLength(100)
                        .HasColumnType("character varying(100)")
                        .HasColumnName("job_title");

                    b.Property<string>("marital_status")
                        .HasMaxLength(30)
                        .HasColumnType("character varying(30)")
                        .HasColumnName("marital_status");

                    b.Property<string>("mother_name")
                        .HasMaxLength(150)
                        .HasColumnType("character varying(150)")
                        .HasColumnName("mother_name");

                    b.Property<string>("religion")
                        .HasMaxLength(30)
                        .HasColumnType("character varying(30)")
                        .HasColumnName("religion");

                    b.Property<DateTime>("updated_at")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("updated_by")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)");

                    b.HasKey("partner_id");

                    b.ToTable("partner_persons");
                });

            modelBuilder.Entity("CreditLife.Models.Partner.PartnerTaxModels", b =>
                {
                    b.Property<int>("partner_id")
                        .HasColumnType("integer")
                        .HasColumnName("partner_id");

                    b.Property<DateTime>("created_at")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("created_by")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)");

                    b.Property<bool>("is_active")
                        .HasColumnType("boolean");

                    b.Property<string>("nik")
                        .HasMaxLength(30)
                        .HasColumnType("character varying(30)")
                        .HasColumnName("nik");

                    b.Property<string>("npwp")
                        .HasMaxLength(30)
                        .HasColumnType("character varying(30)")
                        .HasColumnName("npwp");

                    b.Property<string>("tax_address")
                        .HasMaxLength(255)
                        .HasColumnType("character varying(255)")
                        .HasColumnName("tax_address");

                    b.Property<string>("tax_name")
                        .HasMaxLength(150)
                        .HasColumnType("character varying(150)")
                        .HasColumnName("tax_name");

                    b.Property<string>("tax_type")
                        .HasMaxLength(30)
                        .HasColumnType("character varying(30)")
                        .HasColumnName("tax_type");

                    b.Property<DateTime>("updated_at")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("updated_by")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)");

                    b.HasKey("partner_id");

                    b.ToTable("partner_taxes");
                });

            modelBuilder.Entity("CreditLife.Models.Setup.Application.MenuModels", b =>
                {
                    b.Property<int>("MenuId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("menu_id");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("MenuId"));

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("created_at");

                    b.Property<string>("CreatedBy")
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)")
                        .HasColumnName("created_by");

                    b.Property<int>("DisplayOrder")
                        .HasColumnType("integer")
                        .HasColumnName("display_order");

                    b.Property<bool>("IsActive")
                        .HasColumnType("boolean")
                        .HasColumnName("is_active");

                    b.Property<bool>("IsVisible")
                        .HasColumnType("boolean")
                        .HasColumnName("is_visible");

                    b.Property<string>("MenuCode")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)")
                        .HasColumnName("menu_code");

                    b.Property<string>("MenuDescription")
                        .HasMaxLength(255)
                        .HasColumnType("character varying(255)")
                        .HasColumnName("menu_description");

                    b.Property<string>("MenuIcon")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)")
                        .HasColumnName("menu_icon");

                    b.Property<string>("MenuName")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("character varying(100)")
                        .HasColumnName("menu_name");

                    b.Property<string>("MenuUrl")
                        .HasMaxLength(255)
                        .HasColumnType("character varying(255)")
                        .HasColumnName("menu_url");

                    b.Property<int?>("ParentMenuId")
                        .HasColumnType("integer")
                        .HasColumnName("parent_menu_id");

                    b.Property<DateTime>("UpdatedAt")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("updated_at");

                    b.Property<string>("UpdatedBy")
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)")
                        .HasColumnName("updated_by");

                    b.HasKey("MenuId");

                    b.HasIndex("ParentMenuId");

                    b.ToTable("menus");

                    b.HasData(
                        new
                        {
                            MenuId = 100,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 1,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "DSH",
                            MenuIcon = "fas fa-tachometer-alt",
                            MenuName = "Dashboard",
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 101,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 1,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "DSH_EXE",
                            MenuIcon = "fas fa-chart-pie",
                            MenuName = "Executive Dashboard",
                            MenuUrl = "creditlife/dashboard/executive",
                            ParentMenuId = 100,
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 102,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 2,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "DSH_BUS",
                            MenuIcon = "fas fa-chart-line",
                            MenuName = "Business Dashboard",
                            MenuUrl = "creditlife/dashboard/business",
                            ParentMenuId = 100,
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 103,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 3,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "DSH_TSK",
                            MenuIcon = "fas fa-tasks",
                            MenuName = "My Task",
                            MenuUrl = "creditlife/dashboard/tasks",
                            ParentMenuId = 100,
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 104,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 4,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "DSH_QUE",
                            MenuIcon = "fas fa-clipboard-list",
                            MenuName = "Work Queue",
                            MenuUrl = "creditlife/dashboard/queue",
                            ParentMenuId = 100,
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 200,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 2,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "PRF",
                            MenuIcon = "fas fa-user-circle",
                            MenuName = "Profile",
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 201,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 1,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "PRF_MY",
                            MenuIcon = "fas fa-user",
                            MenuName = "My Profile",
                            MenuUrl = "creditlife/profile/me",
                            ParentMenuId = 200,
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 202,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 2,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "PRF_PWD",
                            MenuIcon = "fas fa-key",
                            MenuName = "Change Password",
                            MenuUrl = "creditlife/profile/change-password",
                            ParentMenuId = 200,
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 300,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 3,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "PTN",
                            MenuIcon = "fas fa-handshake",
                            MenuName = "Partner Management",
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 301,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 1,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "PTN_MAS",
                            MenuIcon = "fas fa-building",
                            MenuName = "Master Partner",
                            MenuUrl = "creditlife/partner/master",
                            ParentMenuId = 300,
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 302,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 2,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "PTN_AGR",
                            MenuIcon = "fas fa-file-contract",
                            MenuName = "Partner Agreements",
                            MenuUrl = "creditlife/partner/agreements",
                            ParentMenuId = 300,
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 400,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 4,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "QTE",
                            MenuIcon = "fas fa-file-invoice-dollar",
                            MenuName = "Quotation",
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 401,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 1,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "QTE_NEW",
                            MenuIcon = "fas fa-plus-circle",
                            MenuName = "New Quotation",
                            MenuUrl = "creditlife/quotation/new",
                            ParentMenuId = 400,
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 402,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 2,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "QTE_SIM",
                            MenuIcon = "fas fa-calculator",
                            MenuName = "Premium Simulation",
                            MenuUrl = "creditlife/quotation/simulation",
                            ParentMenuId = 400,
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 403,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 3,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "QTE_INQ",
                            MenuIcon = "fas fa-search",
                            MenuName = "Quotation Inquiry",
                            MenuUrl = "creditlife/quotation/inquiry",
                            ParentMenuId = 400,
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 500,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 5,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "SUB",
                            MenuIcon = "fas fa-cloud-upload-alt",
                            MenuName = "Submission",
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 501,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 1,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "SUB_NEW",
                            MenuIcon = "fas fa-file-medical",
                            MenuName = "New Submission",
                            MenuUrl = "creditlife/submission/new",
                            ParentMenuId = 500,
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 502,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 2,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "SUB_UPL",
                            MenuIcon = "fas fa-file-excel",
                            MenuName = "Upload Member (Excel)",
                            MenuUrl = "creditlife/submission/upload",
                            ParentMenuId = 500,
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 503,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 3,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "SUB_VAL",
                            MenuIcon = "fas fa-check-double",
                            MenuName = "Validation Queue",
                            MenuUrl = "creditlife/submission/validation",
                            ParentMenuId = 500,
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 504,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 4,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "SUB_INQ",
                            MenuIcon = "fas fa-search",
                            MenuName = "Submission Inquiry",
                            MenuUrl = "creditlife/submission/inquiry",
                            ParentMenuId = 500,
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 600,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 6,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "POL",
                            MenuIcon = "fas fa-file-medical",
                            MenuName = "Policy Processing",
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 610,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 1,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "POL_CORE",
                            MenuIcon = "fas fa-folder",
                            MenuName = "Policy",
                            ParentMenuId = 600,
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 611,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 1,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "POL_NEW",
                            MenuIcon = "fas fa-folder-plus",
                            MenuName = "New Business",
                            MenuUrl = "creditlife/policy/new-business",
                            ParentMenuId = 610,
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 612,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 2,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "POL_ISS",
                            MenuIcon = "fas fa-file-signature",
                            MenuName = "Policy Issuance",
                            MenuUrl = "creditlife/policy/issuance",
                            ParentMenuId = 610,
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 613,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 3,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "POL_INQ",
                            MenuIcon = "fas fa-search",
                            MenuName = "Policy Inquiry",
                            MenuUrl = "creditlife/policy/inquiry",
                            ParentMenuId = 610,
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 614,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 4,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "POL_CERT",
                            MenuIcon = "fas fa-id-card",
                            MenuName = "Certificate",
                            ParentMenuId = 610,
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 615,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 5,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "POL_END",
                            MenuIcon = "fas fa-user-edit",
                            MenuName = "Endorsement (Alteration)",
                            MenuUrl = "creditlife/policy/endorsement",
                            ParentMenuId = 610,
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 616,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 6,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "POL_MNT",
                            MenuIcon = "fas fa-exclamation-triangle",
                            MenuName = "Maintenance (Lapse/Surr)",
                            MenuUrl = "creditlife/policy/maintenance",
                            ParentMenuId = 610,
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 620,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 2,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "POL_MBR",
                            MenuIcon = "fas fa-users",
                            MenuName = "Member",
                            MenuUrl = "creditlife/policy/member-inquiry",
                            ParentMenuId = 600,
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 630,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 3,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "POL_DOC",
                            MenuIcon = "fas fa-copy",
                            MenuName = "Document Management",
                            MenuUrl = "creditlife/policy/documents",
                            ParentMenuId = 600,
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 651,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 1,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "CERT_GEN",
                            MenuIcon = "fas fa-cog",
                            MenuName = "Generate Certificate",
                            MenuUrl = "creditlife/policy/certificate/generate",
                            ParentMenuId = 614,
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 652,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 2,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "CERT_INQ",
                            MenuIcon = "fas fa-search-plus",
                            MenuName = "Certificate Inquiry",
                            MenuUrl = "creditlife/policy/certificate/inquiry",
                            ParentMenuId = 614,
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 653,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 3,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "CERT_PRN",
                            MenuIcon = "fas fa-print",
                            MenuName = "Certificate Reprint",
                            MenuUrl = "creditlife/policy/certificate/reprint",
                            ParentMenuId = 614,
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 700,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 7,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "BIL",
                            MenuIcon = "fas fa-money-check-alt",
                            MenuName = "Billing & Premium",
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 701,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 1,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "BIL_GEN",
                            MenuIcon = "fas fa-file-invoice",
                            MenuName = "Debit Note Generation",
                            MenuUrl = "creditlife/billing/generate",
                            ParentMenuId = 700,
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 702,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 2,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "BIL_ALC",
                            MenuIcon = "fas fa-coins",
                            MenuName = "Premium Allocation",
                            MenuUrl = "creditlife/billing/allocation",
                            ParentMenuId = 700,
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 703,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 3,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "BIL_REC",
                            MenuIcon = "fas fa-balance-scale",
                            MenuName = "Premium Reconciliation",
                            MenuUrl = "creditlife/billing/reconciliation",
                            ParentMenuId = 700,
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 704,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 4,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "BIL_INV",
                            MenuIcon = "fas fa-receipt",
                            MenuName = "Invoice Management",
                            MenuUrl = "creditlife/billing/invoice",
                            ParentMenuId = 700,
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 800,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 8,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "CLM",
                            MenuIcon = "fas fa-heart-broken",
                            MenuName = "Claim Management",
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 801,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 1,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "CLM_REG",
                            MenuIcon = "fas fa-notes-medical",
                            MenuName = "Claim Registration (FNOL)",
                            MenuUrl = "creditlife/claim/register",
                            ParentMenuId = 800,
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 802,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 2,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "CLM_ASM",
                            MenuIcon = "fas fa-user-md",
                            MenuName = "Claim Assessment",
                            MenuUrl = "creditlife/claim/assessment",
                            ParentMenuId = 800,
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 803,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 3,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "CLM_PAY",
                            MenuIcon = "fas fa-hand-holding-usd",
                            MenuName = "Claim Payment",
                            MenuUrl = "creditlife/claim/payments",
                            ParentMenuId = 800,
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 804,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 4,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "CLM_INQ",
                            MenuIcon = "fas fa-search",
                            MenuName = "Claim Inquiry & History",
                            MenuUrl = "creditlife/claim/inquiry",
                            ParentMenuId = 800,
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 900,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 9,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "RFD",
                            MenuIcon = "fas fa-funnel-dollar",
                            MenuName = "Refund Management",
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 901,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 1,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "RFD_REG",
                            MenuIcon = "fas fa-calculator",
                            MenuName = "Refund Registration",
                            MenuUrl = "creditlife/refund/register",
                            ParentMenuId = 900,
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 902,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 2,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "RFD_INQ",
                            MenuIcon = "fas fa-search",
                            MenuName = "Refund Inquiry",
                            MenuUrl = "creditlife/refund/inquiry",
                            ParentMenuId = 900,
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 1000,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 10,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "FIN",
                            MenuIcon = "fas fa-calculator",
                            MenuName = "Finance Ledger",
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 1001,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 1,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "FIN_JRN",
                            MenuIcon = "fas fa-book",
                            MenuName = "Journal & AR/AP",
                            MenuUrl = "creditlife/finance/journals",
                            ParentMenuId = 1000,
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 1002,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 2,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "FIN_GL",
                            MenuIcon = "fas fa-network-wired",
                            MenuName = "General Ledger Interface",
                            MenuUrl = "creditlife/finance/gl-interface",
                            ParentMenuId = 1000,
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 1003,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 3,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "FIN_CLS",
                            MenuIcon = "fas fa-folder-minus",
                            MenuName = "Financial Closing",
                            MenuUrl = "creditlife/finance/closing",
                            ParentMenuId = 1000,
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 1100,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 11,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "REI",
                            MenuIcon = "fas fa-shield-alt",
                            MenuName = "Reinsurance",
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 1101,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 1,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "REI_TRY",
                            MenuIcon = "fas fa-handshake",
                            MenuName = "Treaty & Facultative",
                            MenuUrl = "creditlife/reinsurance/treaty",
                            ParentMenuId = 1100,
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 1102,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 2,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "REI_REC",
                            MenuIcon = "fas fa-cloud-download-alt",
                            MenuName = "RI Recovery",
                            MenuUrl = "creditlife/reinsurance/recovery",
                            ParentMenuId = 1100,
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 1200,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 12,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "INT",
                            MenuIcon = "fas fa-exchange-alt",
                            MenuName = "Integration Engine",
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 1201,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 1,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "INT_MON",
                            MenuIcon = "fas fa-desktop",
                            MenuName = "API Logs & Monitoring",
                            MenuUrl = "creditlife/integration/api-monitor",
                            ParentMenuId = 1200,
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 1202,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 2,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "INT_SCH",
                            MenuIcon = "fas fa-clock",
                            MenuName = "Batch Scheduler",
                            MenuUrl = "creditlife/integration/scheduler",
                            ParentMenuId = 1200,
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 1300,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 13,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "STP",
                            MenuIcon = "fas fa-cogs",
                            MenuName = "Master Setup",
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 1310,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 1,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "STP_PRD_GRP",
                            MenuIcon = "fas fa-cubes",
                            MenuName = "Product Setup",
                            ParentMenuId = 1300,
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 1311,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 1,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "STP_PRD_MAS",
                            MenuIcon = "fas fa-cube",
                            MenuName = "Product Engine",
                            MenuUrl = "creditlife/setup/product/engine",
                            ParentMenuId = 1310,
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 1312,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 2,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "STP_PRD_COV",
                            MenuIcon = "fas fa-shield-alt",
                            MenuName = "Coverage Setup",
                            MenuUrl = "creditlife/setup/product/coverage",
                            ParentMenuId = 1310,
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 1313,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 3,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "STP_PRD_TOC",
                            MenuIcon = "fas fa-file-contract",
                            MenuName = "Terms of Coverage (TOC)",
                            MenuUrl = "creditlife/setup/product/toc",
                            ParentMenuId = 1310,
                            UpdatedAt = new DateTime(2026, 7, 15, 20, 39, 41, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system"
                        },
                        new
                        {
                            MenuId = 1314,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 4,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "STP_PRD_RTE",
                            MenuIcon = "fas fa-table",
                            MenuName = "Premium Rates Matrix",
                            MenuUrl = "creditlife/setup/product/rate",
                            ParentMenuId = 1310,
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 1320,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 2,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "STP_APP_GRP",
                            MenuIcon = "fas fa-sliders-h",
                            MenuName = "Application Setup",
                            ParentMenuId = 1300,
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 1321,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 1,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "STP_APP_MNU",
                            MenuIcon = "fas fa-th-list",
                            MenuName = "Menu Setup (CRUD)",
                            MenuUrl = "creditlife/setup/app/menu",
                            ParentMenuId = 1320,
                            UpdatedAt = new DateTime(2026, 7, 12, 23, 43, 58, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system"
                        },
                        new
                        {
                            MenuId = 1322,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 3,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "STP_APP_LKP",
                            MenuIcon = "fas fa-list-ul",
                            MenuName = "General Lookups",
                            MenuUrl = "creditlife/setup/app/lookups",
                            ParentMenuId = 1320,
                            UpdatedAt = new DateTime(2026, 7, 12, 23, 48, 39, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system"
                        },
                        new
                        {
                            MenuId = 1323,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 4,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "STP_APP_PRM",
                            MenuIcon = "fas fa-toggle-on",
                            MenuName = "System Parameters",
                            MenuUrl = "creditlife/setup/app/parameters",
                            ParentMenuId = 1320,
                            UpdatedAt = new DateTime(2026, 7, 12, 23, 48, 47, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system"
                        },
                        new
                        {
                            MenuId = 1330,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 3,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "STP_GEO_GRP",
                            MenuIcon = "fas fa-map-marked-alt",
                            MenuName = "Geographical Data",
                            MenuUrl = "creditlife/setup/geographical",
                            ParentMenuId = 1300,
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 1340,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 4,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "STP_ORG_GRP",
                            MenuIcon = "fas fa-sitemap",
                            MenuName = "Organization & Branches",
                            MenuUrl = "creditlife/setup/organization",
                            ParentMenuId = 1300,
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 1504,
                            CreatedAt = new DateTime(2026, 7, 12, 23, 49, 46, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system",
                            DisplayOrder = 2,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "STP_APP_RTO",
                            MenuIcon = "fas fa-th-list",
                            MenuName = "Role Setup",
                            MenuUrl = "creditlife/setup/app/role",
                            ParentMenuId = 1320,
                            UpdatedAt = new DateTime(2026, 7, 12, 23, 49, 58, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system"
                        },
                        new
                        {
                            MenuId = 1400,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 14,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "SEC",
                            MenuIcon = "fas fa-user-shield",
                            MenuName = "Security Control",
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 1401,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 1,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "SEC_USR",
                            MenuIcon = "fas fa-users-cog",
                            MenuName = "User & Role Management",
                            MenuUrl = "creditlife/security/user-management",
                            ParentMenuId = 1400,
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 1402,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 2,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "SEC_AUD",
                            MenuIcon = "fas fa-history",
                            MenuName = "Audit Trail & Logs",
                            MenuUrl = "creditlife/security/audit-trail",
                            ParentMenuId = 1400,
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 1403,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 3,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "SEC_PWD",
                            MenuIcon = "fas fa-lock",
                            MenuName = "Password Policy",
                            MenuUrl = "creditlife/security/password-management",
                            ParentMenuId = 1400,
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 1500,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 15,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "ADM",
                            MenuIcon = "fas fa-sliders-h",
                            MenuName = "Administration",
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 1501,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 1,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "ADM_WFK",
                            MenuIcon = "fas fa-project-diagram",
                            MenuName = "Workflow & Matrix",
                            MenuUrl = "creditlife/admin/workflow",
                            ParentMenuId = 1500,
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 1502,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 2,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "ADM_TMP",
                            MenuIcon = "fas fa-envelope-open-text",
                            MenuName = "Templates (Email/Letter)",
                            MenuUrl = "creditlife/admin/templates",
                            ParentMenuId = 1500,
                            UpdatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "SYSTEM"
                        },
                        new
                        {
                            MenuId = 1503,
                            CreatedAt = new DateTime(2026, 7, 10, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            CreatedBy = "SYSTEM",
                            DisplayOrder = 3,
                            IsActive = true,
                            IsVisible = true,
                            MenuCode = "ADM_MNT",
                            MenuIcon = "fas fa-tools",
                            MenuName = "System Maintenances",
                            MenuUrl = "creditlife/admin/maintenance",
                            ParentMenuId = 1500,
                            UpdatedAt = new DateTime(2026, 7, 12, 23, 47, 29, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system"
                        });
                });

            modelBuilder.Entity("CreditLife.Models.Setup.Application.RoleMenuModels", b =>
                {
                    b.Property<int>("RoleMenuId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("role_menu_id");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("RoleMenuId"));

                    b.Property<bool>("Approve")
                        .HasColumnType("boolean")
                        .HasColumnName("approve");

                    b.Property<bool>("Create")
                        .HasColumnType("boolean")
                        .HasColumnName("create");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("created_at");

                    b.Property<string>("CreatedBy")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)")
                        .HasColumnName("created_by");

                    b.Property<bool>("Delete")
                        .HasColumnType("boolean")
                        .HasColumnName("delete");

                    b.Property<bool>("Download")
                        .HasColumnType("boolean")
                        .HasColumnName("download");

                    b.Property<bool>("Export")
                        .HasColumnType("boolean")
                        .HasColumnName("export");

                    b.Property<bool>("Import")
                        .HasColumnType("boolean")
                        .HasColumnName("import");

                    b.Property<bool>("IsActive")
                        .HasColumnType("boolean")
                        .HasColumnName("is_active");

                    b.Property<int>("MenuId")
                        .HasColumnType("integer")
                        .HasColumnName("menu_id");

                    b.Property<bool>("Print")
                        .HasColumnType("boolean")
                        .HasColumnName("print");

                    b.Property<bool>("Reject")
                        .HasColumnType("boolean")
                        .HasColumnName("reject");

                    b.Property<int>("RoleId")
                        .HasColumnType("integer")
                        .HasColumnName("role_id");

                    b.Property<bool>("Update")
                        .HasColumnType("boolean")
                        .HasColumnName("update");

                    b.Property<DateTime>("UpdatedAt")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("updated_at");

                    b.Property<string>("UpdatedBy")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)")
                        .HasColumnName("updated_by");

                    b.Property<bool>("Upload")
                        .HasColumnType("boolean")
                        .HasColumnName("upload");

                    b.Property<bool>("View")
                        .HasColumnType("boolean")
                        .HasColumnName("view");

                    b.HasKey("RoleMenuId");

                    b.HasIndex("MenuId");

                    b.HasIndex("RoleId");

                    b.ToTable("role_menus");

                    b.HasData(
                        new
                        {
                            RoleMenuId = 1,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 100,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 2,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 101,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 3,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 102,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 4,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 103,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 5,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 104,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 6,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 200,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 7,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 201,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 8,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 202,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 9,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 300,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 10,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 301,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 11,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 302,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 12,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 400,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 13,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 401,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 14,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 402,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 15,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 403,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 16,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 500,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 17,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 501,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 18,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 502,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 19,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 503,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 20,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 504,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 21,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 600,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 22,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 610,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 23,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 611,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 24,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 612,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 25,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 613,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 26,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 614,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 27,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 651,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 28,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 652,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 29,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 653,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 30,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 615,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 31,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 616,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 32,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 620,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 33,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 630,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 34,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 700,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 35,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 701,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 36,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 702,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 37,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 703,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 38,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 704,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 39,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 800,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 40,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 801,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 41,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 802,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 42,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 803,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 43,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 804,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 44,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 900,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 45,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 901,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 46,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 902,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 47,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 1000,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 48,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 1001,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 49,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 1002,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 50,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 1003,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 51,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 1100,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 52,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 1101,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 53,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 1102,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 54,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 1200,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 55,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 1201,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 56,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 1202,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 57,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 1300,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 58,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 1310,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 59,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 1311,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 60,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 1312,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 61,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 1313,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 62,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 1314,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 63,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 1320,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 64,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 1321,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 65,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 1504,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 66,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 1322,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 67,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 1323,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 68,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 1330,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 69,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 1340,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 70,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 1400,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 71,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 1401,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 72,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 1402,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 73,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 1500,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 74,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 1501,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 75,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 1502,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 76,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 1503,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 77,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 11, 28, 42, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 100,
                            Print = true,
                            Reject = true,
                            RoleId = 2,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 28, 18, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 78,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 11, 28, 42, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 101,
                            Print = true,
                            Reject = true,
                            RoleId = 2,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 28, 18, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 79,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 11, 28, 42, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 102,
                            Print = true,
                            Reject = true,
                            RoleId = 2,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 28, 18, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 80,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 11, 28, 42, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 103,
                            Print = true,
                            Reject = true,
                            RoleId = 2,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 28, 18, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 81,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 11, 28, 42, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 104,
                            Print = true,
                            Reject = true,
                            RoleId = 2,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 28, 18, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 82,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 11, 28, 42, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 200,
                            Print = true,
                            Reject = true,
                            RoleId = 2,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 28, 18, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 83,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 11, 28, 42, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 201,
                            Print = true,
                            Reject = true,
                            RoleId = 2,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 28, 18, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 84,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 11, 28, 42, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 202,
                            Print = true,
                            Reject = true,
                            RoleId = 2,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 28, 18, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 85,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 11, 28, 42, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 300,
                            Print = true,
                            Reject = true,
                            RoleId = 2,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 28, 18, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 86,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 11, 28, 42, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 301,
                            Print = true,
                            Reject = true,
                            RoleId = 2,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 28, 18, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 87,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 11, 28, 42, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 302,
                            Print = true,
                            Reject = true,
                            RoleId = 2,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 28, 18, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 88,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 11, 28, 42, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 500,
                            Print = true,
                            Reject = true,
                            RoleId = 2,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 28, 18, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 89,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 11, 28, 42, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 501,
                            Print = true,
                            Reject = true,
                            RoleId = 2,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 28, 18, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 90,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 11, 28, 42, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 502,
                            Print = true,
                            Reject = true,
                            RoleId = 2,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 28, 18, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 91,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 11, 28, 42, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 503,
                            Print = true,
                            Reject = true,
                            RoleId = 2,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 28, 18, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 92,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 11, 28, 42, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 504,
                            Print = true,
                            Reject = true,
                            RoleId = 2,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 28, 18, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 93,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 11, 28, 42, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 600,
                            Print = true,
                            Reject = true,
                            RoleId = 2,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 28, 18, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 94,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 11, 28, 42, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 610,
                            Print = true,
                            Reject = true,
                            RoleId = 2,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 28, 18, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 95,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 11, 28, 42, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 611,
                            Print = true,
                            Reject = true,
                            RoleId = 2,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 28, 18, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 96,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 11, 28, 42, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 612,
                            Print = true,
                            Reject = true,
                            RoleId = 2,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 28, 18, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 97,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 11, 28, 42, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 613,
                            Print = true,
                            Reject = true,
                            RoleId = 2,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 28, 18, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 98,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 11, 28, 42, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 614,
                            Print = true,
                            Reject = true,
                            RoleId = 2,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 28, 18, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 99,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 11, 28, 42, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 651,
                            Print = true,
                            Reject = true,
                            RoleId = 2,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 28, 18, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 100,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 11, 28, 42, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 652,
                            Print = true,
                            Reject = true,
                            RoleId = 2,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 28, 18, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 101,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 11, 28, 42, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 653,
                            Print = true,
                            Reject = true,
                            RoleId = 2,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 28, 18, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 102,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 11, 28, 42, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 615,
                            Print = true,
                            Reject = true,
                            RoleId = 2,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 28, 18, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 103,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 11, 28, 42, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 616,
                            Print = true,
                            Reject = true,
                            RoleId = 2,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 28, 18, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 104,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 11, 28, 42, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 620,
                            Print = true,
                            Reject = true,
                            RoleId = 2,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 28, 18, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 105,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 11, 28, 42, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 630,
                            Print = true,
                            Reject = true,
                            RoleId = 2,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 28, 18, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 109,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 20, 2, 18, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 100,
                            Print = true,
                            Reject = true,
                            RoleId = 3,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 21, 4, 2, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 110,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 20, 2, 18, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 101,
                            Print = true,
                            Reject = true,
                            RoleId = 3,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 21, 4, 2, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 111,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 20, 2, 18, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 102,
                            Print = true,
                            Reject = true,
                            RoleId = 3,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 21, 4, 2, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 112,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 20, 2, 18, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 103,
                            Print = true,
                            Reject = true,
                            RoleId = 3,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 21, 4, 2, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 113,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 20, 2, 18, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 200,
                            Print = true,
                            Reject = true,
                            RoleId = 3,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 21, 4, 2, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 114,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 20, 2, 18, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 201,
                            Print = true,
                            Reject = true,
                            RoleId = 3,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 21, 4, 2, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 115,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 20, 2, 18, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 202,
                            Print = true,
                            Reject = true,
                            RoleId = 3,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 21, 4, 2, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 116,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 20, 2, 18, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 800,
                            Print = true,
                            Reject = true,
                            RoleId = 3,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 21, 4, 2, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 117,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 20, 2, 18, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 801,
                            Print = true,
                            Reject = true,
                            RoleId = 3,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 21, 4, 2, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 118,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 20, 2, 18, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 802,
                            Print = true,
                            Reject = true,
                            RoleId = 3,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 21, 4, 2, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 119,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 20, 2, 18, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 803,
                            Print = true,
                            Reject = true,
                            RoleId = 3,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 21, 4, 2, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 120,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 20, 2, 18, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 804,
                            Print = true,
                            Reject = true,
                            RoleId = 3,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 21, 4, 2, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 121,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 20, 2, 18, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 900,
                            Print = true,
                            Reject = true,
                            RoleId = 3,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 21, 4, 2, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 122,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 20, 2, 18, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 901,
                            Print = true,
                            Reject = true,
                            RoleId = 3,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 21, 4, 2, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 123,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 20, 2, 18, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 902,
                            Print = true,
                            Reject = true,
                            RoleId = 3,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 21, 4, 2, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 124,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 20, 2, 18, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 1100,
                            Print = true,
                            Reject = true,
                            RoleId = 3,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 21, 4, 2, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 125,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 20, 2, 18, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 1101,
                            Print = true,
                            Reject = true,
                            RoleId = 3,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 21, 4, 2, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 126,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 20, 2, 18, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 1102,
                            Print = true,
                            Reject = true,
                            RoleId = 3,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 21, 4, 2, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        },
                        new
                        {
                            RoleMenuId = 127,
                            Approve = true,
                            Create = true,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 48, 55, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Delete = true,
                            Download = true,
                            Export = true,
                            Import = true,
                            IsActive = true,
                            MenuId = 1403,
                            Print = true,
                            Reject = true,
                            RoleId = 1,
                            Update = true,
                            UpdatedAt = new DateTime(2026, 7, 13, 19, 41, 52, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Upload = true,
                            View = true
                        });
                });

            modelBuilder.Entity("CreditLife.Models.Setup.Application.RoleModels", b =>
                {
                    b.Property<int>("RoleId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("role_id");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("RoleId"));

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("created_at");

                    b.Property<string>("CreatedBy")
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)")
                        .HasColumnName("created_by");

                    b.Property<string>("Description")
                        .HasColumnType("TEXT")
                        .HasColumnName("description");

                    b.Property<bool>("IsActive")
                        .HasColumnType("boolean")
                        .HasColumnName("is_active");

                    b.Property<string>("RoleCode")
                        .IsRequired()
                        .HasMaxLength(30)
                        .HasColumnType("character varying(30)")
                        .HasColumnName("role_code");

                    b.Property<string>("RoleName")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("character varying(100)")
                        .HasColumnName("role_name");

                    b.Property<DateTime>("UpdatedAt")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("updated_at");

                    b.Property<string>("UpdatedBy")
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)")
                        .HasColumnName("updated_by");

                    b.HasKey("RoleId");

                    b.ToTable("role");

                    b.HasData(
                        new
                        {
                            RoleId = 1,
                            CreatedAt = new DateTime(2026, 7, 13, 10, 12, 30, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Description = "This roles for admin all access",
                            IsActive = true,
                            RoleCode = "ADM_INSU",
                            RoleName = "ADMIN",
                            UpdatedAt = new DateTime(2026, 7, 13, 10, 12, 30, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user"
                        },
                        new
                        {
                            RoleId = 2,
                            CreatedAt = new DateTime(2026, 7, 13, 11, 27, 23, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Description = "This role of new business development part",
                            IsActive = true,
                            RoleCode = "NBUW_INSU",
                            RoleName = "New Business",
                            UpdatedAt = new DateTime(2026, 7, 13, 11, 27, 23, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user"
                        },
                        new
                        {
                            RoleId = 3,
                            CreatedAt = new DateTime(2026, 7, 13, 20, 0, 54, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Description = "This role for claim processing",
                            IsActive = true,
                            RoleCode = "CLM_INSU",
                            RoleName = "Claim Insurance",
                            UpdatedAt = new DateTime(2026, 7, 13, 20, 0, 54, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user"
                        });
                });

            modelBuilder.Entity("CreditLife.Models.Setup.Product.CoverageModels", b =>
                {
                    b.Property<int>("coverage_id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("coverage_id");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("coverage_id"));

                    b.Property<string>("calculation_type")
                        .IsRequired()
                        .HasMaxLength(30)
                        .HasColumnType("character varying(30)")
                        .HasColumnName("calculation_type");

                    b.Property<string>("coverage_code")
                        .IsRequired()
                        .HasMaxLength(30)
                        .HasColumnType("character varying(30)")
                        .HasColumnName("coverage_code");

                    b.Property<string>("coverage_name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("character varying(150)")
                        .HasColumnName("coverage_name");

                    b.Property<bool>("covers_accident")
                        .HasColumnType("boolean")
                        .HasColumnName("covers_accident");

                    b.Property<bool>("covers_death")
                        .HasColumnType("boolean")
                        .HasColumnName("covers_death");

                    b.Property<bool>("covers_tpd")
                        .HasColumnType("boolean")
                        .HasColumnName("covers_tpd");

                    b.Property<DateTime>("created_at")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("created_at");

                    b.Property<string>("created_by")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)")
                        .HasColumnName("created_by");

                    b.Property<string>("description")
                        .HasMaxLength(255)
                        .HasColumnType("character varying(255)")
                        .HasColumnName("description");

                    b.Property<bool>("is_active")
                        .HasColumnType("boolean")
                        .HasColumnName("is_active");

                    b.Property<int>("toc_id")
                        .HasColumnType("integer")
                        .HasColumnName("toc_id");

                    b.Property<DateTime>("updated_at")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("updated_at");

                    b.Property<string>("updated_by")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)")
                        .HasColumnName("updated_by");

                    b.HasKey("coverage_id");

                    b.HasIndex("toc_id");

                    b.ToTable("coverages");
                });

            modelBuilder.Entity("CreditLife.Models.Setup.Product.CoverageRiskModels", b =>
                {
                    b.Property<int>("risk_id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("risk_id");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("risk_id"));

                    b.Property<int>("coverage_id")
                        .HasColumnType("integer")
                        .HasColumnName("coverage_id");

                    b.Property<DateTime>("created_at")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("created_at");

                    b.Property<string>("created_by")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)")
                        .HasColumnName("created_by");

                    b.Property<string>("description")
                        .HasMaxLength(255)
                        .HasColumnType("character varying(255)")
                        .HasColumnName("description");

                    b.Property<bool>("is_active")
                        .HasColumnType("boolean")
                        .HasColumnName("is_active");

                    b.Property<string>("risk_code")
                        .IsRequired()
                        .HasMaxLength(30)
                        .HasColumnType("character varying(30)")
                        .HasColumnName("risk_code");

                    b.Property<decimal>("risk_factor")
                        .HasColumnType("decimal(18,4)")
                        .HasColumnName("risk_factor");

                    b.Property<string>("risk_name")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("character varying(100)")
                        .HasColumnName("risk_name");

                    b.Property<DateTime>("updated_at")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("updated_at");

                    b.Property<string>("updated_by")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)")
                        .HasColumnName("updated_by");

                    b.HasKey("risk_id");

                    b.HasIndex("coverage_id");

                    b.ToTable("coverage_risk");
                });

            modelBuilder.Entity("CreditLife.Models.Setup.Product.ProductModels", b =>
                {
                    b.Property<int>("product_id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("product_id");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("product_id"));

                    b.Property<int>("coverage_id")
                        .HasColumnType("integer")
                        .HasColumnName("coverage_id");

                    b.Property<DateTime>("created_at")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("created_at");

                    b.Property<string>("created_by")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)")
                        .HasColumnName("created_by");

                    b.Property<string>("currency")
                        .IsRequired()
                        .HasMaxLength(5)
                        .HasColumnType("character varying(5)")
                        .HasColumnName("currency");

                    b.Property<string>("description")
                        .HasColumnType("TEXT")
                        .HasColumnName("description");

                    b.Property<DateTime>("effective_date")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("effective_date");

                    b.Property<DateTime?>("expired_date")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("expired_date");

                    b.Property<bool>("is_active")
                        .HasColumnType("boolean")
                        .HasColumnName("is_active");

                    b.Property<int>("max_age")
                        .HasColumnType("integer")
                        .HasColumnName("max_age");

                    b.Property<int>("max_age_expiry")
                        .HasColumnType("integer")
                        .HasColumnName("max_age_expiry");

                    b.Property<decimal>("max_sum_insured")
                        .HasColumnType("decimal(18,2)")
                        .HasColumnName("max_sum_insured");

                    b.Property<int>("max_tenor_month")
                        .HasColumnType("integer")
                        .HasColumnName("max_tenor_month");

                    b.Property<int>("min_age")
                        .HasColumnType("integer")
                        .HasColumnName("min_age");

                    b.Property<decimal>("min_sum_insured")
                        .HasColumnType("decimal(18,2)")
                        .HasColumnName("min_sum_insured");

                    b.Property<int>("min_tenor_month")
                        .HasColumnType("integer")
                        .HasColumnName("min_tenor_month");

                    b.Property<string>("partner_code")
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)")
                        .HasColumnName("partner_code");

                    b.Property<int>("partner_id")
                        .HasColumnType("integer")
                        .HasColumnName("partner_id");

                    b.Property<string>("product_code")
                        .IsRequired()
                        .HasMaxLength(30)
                        .HasColumnType("character varying(30)")
                        .HasColumnName("product_code");

                    b.Property<string>("product_name")
                        .IsRequired()
                        .HasMaxLength(100)
                        .HasColumnType("character varying(100)")
                        .HasColumnName("product_name");

                    b.Property<DateTime>("updated_at")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("updated_at");

                    b.Property<string>("updated_by")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)")
                        .HasColumnName("updated_by");

                    b.HasKey("product_id");

                    b.HasIndex("coverage_id");

                    b.HasIndex("partner_id");

                    b.ToTable("products");
                });

            modelBuilder.Entity("CreditLife.Models.Setup.Product.RateFactorModels", b =>
                {
                    b.Property<int>("rate_factor_id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("rate_factor_id");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("rate_factor_id"));

                    b.Property<string>("compliance_code")
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)")
                        .HasColumnName("compliance_code");

                    b.Property<DateTime>("created_at")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("created_at");

                    b.Property<string>("created_by")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)")
                        .HasColumnName("created_by");

                    b.Property<string>("factor_code")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)")
                        .HasColumnName("factor_code");

                    b.Property<string>("factor_group")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)")
                        .HasColumnName("factor_group");

                    b.Property<string>("factor_name")
                        .HasMaxLength(150)
                        .HasColumnType("character varying(150)")
                        .HasColumnName("factor_name");

                    b.Property<int>("hold_flag")
                        .HasColumnType("integer")
                        .HasColumnName("hold_flag");

                    b.Property<string>("hold_message")
                        .HasMaxLength(255)
                        .HasColumnType("character varying(255)")
                        .HasColumnName("hold_message");

                    b.Property<bool>("is_active")
                        .HasColumnType("boolean")
                        .HasColumnName("is_active");

                    b.Property<decimal>("loading")
                        .HasColumnType("decimal(10,2)")
                        .HasColumnName("loading");

                    b.Property<decimal?>("max_tsi")
                        .HasColumnType("decimal(18,2)")
                        .HasColumnName("max_tsi");

                    b.Property<decimal?>("min_tsi")
                        .HasColumnType("decimal(18,2)")
                        .HasColumnName("min_tsi");

                    b.Property<int>("rate_id")
                        .HasColumnType("integer")
                        .HasColumnName("rate_id");

                    b.Property<DateTime>("updated_at")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("updated_at");

                    b.Property<string>("updated_by")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)")
                        .HasColumnName("updated_by");

                    b.HasKey("rate_factor_id");

                    b.HasIndex("rate_id");

                    b.ToTable("rate_factor");
                });

            modelBuilder.Entity("CreditLife.Models.Setup.Product.RateMasterModels", b =>
                {
                    b.Property<int>("rate_id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("rate_id");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("rate_id"));

                    b.Property<DateTime>("created_at")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("created_by")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)");

                    b.Property<string>("description")
                        .IsRequired()
                        .HasColumnType("TEXT")
                        .HasColumnName("description");

                    b.Property<DateTime>("effective_date")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("effective_date");

                    b.Property<DateTime?>("expired_date")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("expired_date");

                    b.Property<bool>("is_active")
                        .HasColumnType("boolean");

                    b.Property<string>("rate_code")
                        .IsRequired()
                        .HasMaxLength(30)
                        .HasColumnType("character varying(30)")
                        .HasColumnName("rate_code");

                    b.Property<string>("rate_name")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("character varying(150)")
                        .HasColumnName("rate_name");

                    b.Property<DateTime>("updated_at")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("updated_by")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)");

                    b.HasKey("rate_id");

                    b.ToTable("rate_master");
                });

            modelBuilder.Entity("CreditLife.Models.Setup.Product.RateMatrixModels", b =>
                {
                    b.Property<int>("rate_con_id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("rate_con_id");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("rate_con_id"));

                    b.Property<int>("age_entry")
                        .HasColumnType("integer")
                        .HasColumnName("age_entry");

                    b.Property<string>("code")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)")
                        .HasColumnName("code");

                    b.Property<DateTime>("created_at")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("created_at");

                    b.Property<string>("created_by")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)")
                        .HasColumnName("created_by");

                    b.Property<string>("gender")
                        .IsRequired()
                        .HasMaxLength(10)
                        .HasColumnType("character varying(10)")
                        .HasColumnName("gender");

                    b.Property<bool>("is_active")
                        .HasColumnType("boolean")
                        .HasColumnName("is_active");

                    b.Property<decimal>("loading")
                        .HasColumnType("decimal(10,2)")
                        .HasColumnName("loading");

                    b.Property<decimal>("max_sum_assured")
                        .HasColumnType("decimal(18,2)")
                        .HasColumnName("max_sum_assured");

                    b.Property<decimal>("min_sum_assured")
                        .HasColumnType("decimal(18,2)")
                        .HasColumnName("min_sum_assured");

                    b.Property<int>("rate_id")
                        .HasColumnType("integer")
                        .HasColumnName("rate_id");

                    b.Property<decimal>("rate_value")
                        .HasColumnType("decimal(10,5)")
                        .HasColumnName("rate_value");

                    b.Property<int>("tenor_months")
                        .HasColumnType("integer")
                        .HasColumnName("tenor_months");

                    b.Property<DateTime>("updated_at")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("updated_at");

                    b.Property<string>("updated_by")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)")
                        .HasColumnName("updated_by");

                    b.HasKey("rate_con_id");

                    b.HasIndex("rate_id");

                    b.ToTable("rate_con");
                });

            modelBuilder.Entity("CreditLife.Models.Setup.Product.TypeOfCoverModels", b =>
                {
                    b.Property<int>("toc_id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("toc_id"));

                    b.Property<DateTime>("created_at")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("created_by")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)");

                    b.Property<bool>("is_active")
                        .HasColumnType("boolean");

                    b.Property<string>("toc_code")
                        .IsRequired()
                        .HasMaxLength(20)
                        .HasColumnType("character varying(20)");

                    b.Property<string>("toc_name")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)");

                    b.Property<DateTime>("updated_at")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("updated_by")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)");

                    b.HasKey("toc_id");

                    b.ToTable("typeofcover");

                    b.HasData(
                        new
                        {
                            toc_id = 1,
                            created_at = new DateTime(2026, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            created_by = "SYSTEM",
                            is_active = true,
                            toc_code = "CONV",
                            toc_name = "CONVENTIONAL",
                            updated_at = new DateTime(2026, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            updated_by = "SYSTEM"
                        },
                        new
                        {
                            toc_id = 2,
                            created_at = new DateTime(2026, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            created_by = "SYSTEM",
                            is_active = true,
                            toc_code = "SYAR",
                            toc_name = "SHARIAH",
                            updated_at = new DateTime(2026, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            updated_by = "SYSTEM"
                        },
                        new
                        {
                            toc_id = 3,
                            created_at = new DateTime(2026, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            created_by = "SYSTEM",
                            is_active = true,
                            toc_code = "COMB",
                            toc_name = "COMBINATION",
                            updated_at = new DateTime(2026, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            updated_by = "SYSTEM"
                        });
                });

            modelBuilder.Entity("CreditLife.Models.Users.PasswordConfigModels", b =>
                {
                    b.Property<int>("PasswordConfigId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("PasswordConfigId"));

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("created_at");

                    b.Property<string>("CreatedBy")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)")
                        .HasColumnName("created_by");

                    b.Property<int>("ExpirationDays")
                        .HasColumnType("integer");

                    b.Property<bool>("IsActive")
                        .HasColumnType("boolean")
                        .HasColumnName("is_active");

                    b.Property<int>("LockoutDurationMinutes")
                        .HasColumnType("integer");

                    b.Property<int>("MaxFailedLoginAttempts")
                        .HasColumnType("integer");

                    b.Property<int>("MaxLength")
                        .HasColumnType("integer");

                    b.Property<int>("MinLength")
                        .HasColumnType("integer");

                    b.Property<int>("PreventPasswordReuseCount")
                        .HasColumnType("integer");

                    b.Property<bool>("RequireDigit")
                        .HasColumnType("boolean");

                    b.Property<bool>("RequireLowercase")
                        .HasColumnType("boolean");

                    b.Property<bool>("RequireSpecialCharacter")
                        .HasColumnType("boolean");

                    b.Property<bool>("RequireUppercase")
                        .HasColumnType("boolean");

                    b.Property<DateTime>("UpdatedAt")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("updated_at");

                    b.Property<string>("UpdatedBy")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)")
                        .HasColumnName("updated_by");

                    b.HasKey("PasswordConfigId");

                    b.ToTable("PasswordConfigurations");
                });

            modelBuilder.Entity("CreditLife.Models.Users.UserModels", b =>
                {
                    b.Property<string>("UserId")
                        .HasMaxLength(20)
                        .HasColumnType("character varying(20)")
                        .HasColumnName("user_id");

                    b.Property<int?>("BranchId")
                        .HasColumnType("integer")
                        .HasColumnName("branch_id");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("created_at");

                    b.Property<string>("CreatedBy")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)")
                        .HasColumnName("created_by");

                    b.Property<string>("Department")
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)")
                        .HasColumnName("department");

                    b.Property<string>("Division")
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)")
                        .HasColumnName("division");

                    b.Property<string>("Email")
                        .IsRequired()
                        .HasMaxLength(150)
                        .HasColumnType("character varying(150)")
                        .HasColumnName("email");

                    b.Property<string>("EmployeeNo")
                        .IsRequired()
                        .HasMaxLength(20)
                        .HasColumnType("character varying(20)")
                        .HasColumnName("employee_no");

                    b.Property<int>("FailedLoginAttempts")
                        .HasColumnType("integer")
                        .HasColumnName("failed_login_attempts");

                    b.Property<bool>("IsActive")
                        .HasColumnType("boolean")
                        .HasColumnName("is_active");

                    b.Property<bool>("IsLockedOut")
                        .HasColumnType("boolean")
                        .HasColumnName("is_locked_out");

                    b.Property<DateTime?>("LastLogin")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("last_login");

                    b.Property<string>("Password")
                        .HasMaxLength(255)
                        .HasColumnType("character varying(255)")
                        .HasColumnName("password");

                    b.Property<string>("PhoneNumber")
                        .HasMaxLength(20)
                        .HasColumnType("character varying(20)")
                        .HasColumnName("phone_number");

                    b.Property<string>("Position")
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)")
                        .HasColumnName("position");

                    b.Property<DateTime>("UpdatedAt")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("updated_at");

                    b.Property<string>("UpdatedBy")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)")
                        .HasColumnName("updated_by");

                    b.Property<string>("Username")
                        .IsRequired()
                        .HasMaxLength(200)
                        .HasColumnType("character varying(200)")
                        .HasColumnName("username");

                    b.HasKey("UserId");

                    b.ToTable("users");

                    b.HasData(
                        new
                        {
                            UserId = "ADMIN",
                            CreatedAt = new DateTime(2026, 7, 13, 11, 30, 16, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Department = "ADMIN",
                            Email = "admin@mail.example",
                            EmployeeNo = "1010100",
                            FailedLoginAttempts = 0,
                            IsActive = true,
                            IsLockedOut = false,
                            Password = "$2a$11$hjQujPsYrflyJtt1FGjUF.VuQYr3mfPmHqT563YVlFMYxKb/egHMe",
                            UpdatedAt = new DateTime(2026, 7, 13, 11, 30, 16, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Username = "Admin Corporate"
                        },
                        new
                        {
                            UserId = "DSNP001",
                            CreatedAt = new DateTime(2026, 7, 13, 20, 4, 6, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Department = "Operations",
                            Email = "rina.wulandari@mail.example",
                            EmployeeNo = "3030433",
                            FailedLoginAttempts = 0,
                            IsActive = true,
                            IsLockedOut = false,
                            Password = "$2a$11$XUJvdVMKmuNY6BECFhPVEOJjDPg/2NWKERtOFyd6sCl9ZcF3zW8Ey",
                            UpdatedAt = new DateTime(2026, 7, 13, 20, 4, 6, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Username = "Rina Wulandari"
                        },
                        new
                        {
                            UserId = "DSNP137",
                            CreatedAt = new DateTime(2026, 7, 12, 23, 47, 41, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            Department = "IT",
                            Email = "budi.santoso@mail.example",
                            EmployeeNo = "3030431",
                            FailedLoginAttempts = 0,
                            IsActive = true,
                            IsLockedOut = false,
                            Password = "$2a$11$HJhgHP/JjFXcfHmQBwINDO0WVah9eLXJ70j.nprksW30dajecOhFG",
                            UpdatedAt = new DateTime(2026, 7, 12, 23, 47, 51, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            Username = "Budi Santoso"
                        });
                });

            modelBuilder.Entity("CreditLife.Models.Users.UserRoleModels", b =>
                {
                    b.Property<int>("UserRoleId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("user_role_id");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("UserRoleId"));

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("created_at");

                    b.Property<string>("CreatedBy")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)")
                        .HasColumnName("created_by");

                    b.Property<DateTime>("EffectiveDate")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("effective_date");

                    b.Property<DateTime?>("ExpiredDate")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("expired_date");

                    b.Property<bool>("IsActive")
                        .HasColumnType("boolean")
                        .HasColumnName("is_active");

                    b.Property<int>("RoleId")
                        .HasColumnType("integer")
                        .HasColumnName("role_id");

                    b.Property<DateTime>("UpdatedAt")
                        .HasColumnType("timestamp without time zone")
                        .HasColumnName("updated_at");

                    b.Property<string>("UpdatedBy")
                        .IsRequired()
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)")
                        .HasColumnName("updated_by");

                    b.Property<string>("UserId")
                        .IsRequired()
                        .HasMaxLength(20)
                        .HasColumnType("character varying(20)")
                        .HasColumnName("user_id");

                    b.HasKey("UserRoleId");

                    b.HasIndex("RoleId");

                    b.HasIndex("UserId");

                    b.ToTable("user_role");

                    b.HasData(
                        new
                        {
                            UserRoleId = 1,
                            CreatedAt = new DateTime(2026, 7, 13, 11, 28, 53, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            EffectiveDate = new DateTime(2026, 7, 13, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            IsActive = true,
                            RoleId = 2,
                            UpdatedAt = new DateTime(2026, 7, 13, 11, 28, 53, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            UserId = "DSNP137"
                        },
                        new
                        {
                            UserRoleId = 2,
                            CreatedAt = new DateTime(2026, 7, 13, 11, 30, 23, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            EffectiveDate = new DateTime(2026, 7, 13, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            IsActive = true,
                            RoleId = 1,
                            UpdatedAt = new DateTime(2026, 7, 13, 11, 30, 23, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            UserId = "ADMIN"
                        },
                        new
                        {
                            UserRoleId = 3,
                            CreatedAt = new DateTime(2026, 7, 13, 20, 4, 17, 0, DateTimeKind.Unspecified),
                            CreatedBy = "system_user",
                            EffectiveDate = new DateTime(2026, 7, 13, 0, 0, 0, 0, DateTimeKind.Unspecified),
                            IsActive = true,
                            RoleId = 3,
                            UpdatedAt = new DateTime(2026, 7, 13, 20, 4, 17, 0, DateTimeKind.Unspecified),
                            UpdatedBy = "system_user",
                            UserId = "DSNP001"
                        });
                });

            modelBuilder.Entity("CreditLife.Models.Partner.PartnerAddressModels", b =>
                {
                    b.HasOne("CreditLife.Models.Partner.PartnerCabangModels", "Cabang")
                        .WithMany("PartnerAddresses")
                        .HasForeignKey("cabang_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Cabang");
                });

            modelBuilder.Entity("CreditLife.Models.Partner.PartnerBankAccountModels", b =>
                {
                    b.HasOne("CreditLife.Models.Partner.PartnerCabangModels", "Cabang")
                        .WithMany("PartnerBankAccounts")
                        .HasForeignKey("cabang_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Cabang");
                });

            modelBuilder.Entity("CreditLife.Models.Partner.PartnerCabangModels", b =>
                {
                    b.HasOne("CreditLife.Models.Partner.PartnerModels", "Partner")
                        .WithMany()
                        .HasForeignKey("partner_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Partner");
                });

            modelBuilder.Entity("CreditLife.Models.Partner.PartnerCompanyModels", b =>
                {
                    b.HasOne("CreditLife.Models.Partner.PartnerModels", "Partner")
                        .WithMany()
                        .HasForeignKey("partner_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Partner");
                });

            modelBuilder.Entity("CreditLife.Models.Partner.PartnerConsentModels", b =>
                {
                    b.HasOne("CreditLife.Models.Partner.PartnerCabangModels", "Cabang")
                        .WithMany("PartnerConsents")
                        .HasForeignKey("cabang_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Cabang");
                });

            modelBuilder.Entity("CreditLife.Models.Partner.PartnerContactModels", b =>
                {
                    b.HasOne("CreditLife.Models.Partner.PartnerCabangModels", "Cabang")
                        .WithMany("PartnerContacts")
                        .HasForeignKey("cabang_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Cabang");
                });

            modelBuilder.Entity("CreditLife.Models.Partner.PartnerLicenseModels", b =>
                {
                    b.HasOne("CreditLife.Models.Partner.PartnerCabangModels", "Cabang")
                        .WithMany("PartnerLicenses")
                        .HasForeignKey("cabang_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Cabang");
                });

            modelBuilder.Entity("CreditLife.Models.Partner.PartnerPersonModels", b =>
                {
                    b.HasOne("CreditLife.Models.Partner.PartnerModels", "Partner")
                        .WithMany()
                        .HasForeignKey("partner_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Partner");
                });

            modelBuilder.Entity("CreditLife.Models.Partner.PartnerTaxModels", b =>
                {
                    b.HasOne("CreditLife.Models.Partner.PartnerModels", "Partner")
                        .WithMany()
                        .HasForeignKey("partner_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Partner");
                });

            modelBuilder.Entity("CreditLife.Models.Setup.Application.MenuModels", b =>
                {
                    b.HasOne("CreditLife.Models.Setup.Application.MenuModels", "ParentMenu")
                        .WithMany()
                        .HasForeignKey("ParentMenuId");

                    b.Navigation("ParentMenu");
                });

            modelBuilder.Entity("CreditLife.Models.Setup.Application.RoleMenuModels", b =>
                {
                    b.HasOne("CreditLife.Models.Setup.Application.MenuModels", "Menu")
                        .WithMany()
                        .HasForeignKey("MenuId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("CreditLife.Models.Setup.Application.RoleModels", "Role")
                        .WithMany()
                        .HasForeignKey("RoleId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Menu");

                    b.Navigation("Role");
                });

            modelBuilder.Entity("CreditLife.Models.Setup.Product.CoverageModels", b =>
                {
                    b.HasOne("CreditLife.Models.Setup.Product.TypeOfCoverModels", "TypeOfCover")
                        .WithMany()
                        .HasForeignKey("toc_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("TypeOfCover");
                });

            modelBuilder.Entity("CreditLife.Models.Setup.Product.CoverageRiskModels", b =>
                {
                    b.HasOne("CreditLife.Models.Setup.Product.CoverageModels", "Coverage")
                        .WithMany()
                        .HasForeignKey("coverage_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Coverage");
                });

            modelBuilder.Entity("CreditLife.Models.Setup.Product.ProductModels", b =>
                {
                    b.HasOne("CreditLife.Models.Setup.Product.CoverageModels", "Coverage")
                        .WithMany()
                        .HasForeignKey("coverage_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("CreditLife.Models.Partner.PartnerModels", "Partner")
                        .WithMany()
                        .HasForeignKey("partner_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Coverage");

                    b.Navigation("Partner");
                });

            modelBuilder.Entity("CreditLife.Models.Setup.Product.RateFactorModels", b =>
                {
                    b.HasOne("CreditLife.Models.Setup.Product.RateMasterModels", "RateMaster")
                        .WithMany()
                        .HasForeignKey("rate_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("RateMaster");
                });

            modelBuilder.Entity("CreditLife.Models.Setup.Product.RateMatrixModels", b =>
                {
                    b.HasOne("CreditLife.Models.Setup.Product.RateMasterModels", "RateMaster")
                        .WithMany()
                        .HasForeignKey("rate_id")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("RateMaster");
                });

            modelBuilder.Entity("CreditLife.Models.Users.UserRoleModels", b =>
                {
                    b.HasOne("CreditLife.Models.Setup.Application.RoleModels", "Role")
                        .WithMany()
                        .HasForeignKey("RoleId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("CreditLife.Models.Users.UserModels", "User")
                        .WithMany()
                        .HasForeignKey("UserId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Role");

                    b.Navigation("User");
                });

            modelBuilder.Entity("CreditLife.Models.Partner.PartnerCabangModels", b =>
                {
                    b.Navigation("PartnerAddresses");

                    b.Navigation("PartnerBankAccounts");

                    b.Navigation("PartnerConsents");

                    b.Navigation("PartnerContacts");

                    b.Navigation("PartnerLicenses");
                });
#pragma warning restore 612, 618
        }
	}
}
