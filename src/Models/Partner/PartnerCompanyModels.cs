/*
 * Maps partner_companies, company profile data tied to a partner through partner_id rather than to
 * a branch. Every business field is nullable, so only partner_id must be supplied.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CreditLife.Models.Partner
{
    [Table("partner_companies")]
    public class PartnerCompanyModels
    {
        [Key]
        [Column("company_id")]
        public int company_id { get; set; }

        /// <summary>
        /// [Required] on an int never fails validation because an int cannot be null, so a value of
        /// 0 still passes model validation.
        /// </summary>
        [Required]
        [Column("partner_id")]
        public int partner_id { get; set; }

        [StringLength(100)]
        [Column("company_group")]
        public string? company_group { get; set; }

        [StringLength(50)]
        [Column("company_type")]
        public string? company_type { get; set; }

        [StringLength(100)]
        [Column("business_license_no")]
        public string? business_license_no { get; set; }

        [StringLength(100)]
        [Column("business_license_place")]
        public string? business_license_place { get; set; }

        /// <summary>
        /// This is nullable, so an unknown licence date stays null instead of falling back to
        /// DateTime.MinValue.
        /// </summary>
        [Column("business_license_date")]
        public DateTime? business_license_date { get; set; }

        /// <summary>
        /// decimal(18,2) holds up to 16 digits before the point and 2 after, for example
        /// 250000000.50.
        /// </summary>
        [Column("annual_income", TypeName = "decimal(18,2)")]
        public decimal? annual_income { get; set; }

        [StringLength(100)]
        [Column("source_of_income")]
        public string? source_of_income { get; set; }

        [Required]
        public bool is_active { get; set; } = true;

        public DateTime created_at { get; set; } = DateTime.Now;

        [StringLength(50)]
        public string created_by { get; set; } = string.Empty;

        public DateTime updated_at { get; set; } = DateTime.Now;

        [StringLength(50)]
        public string updated_by { get; set; } = string.Empty;

        // ==================== NAVIGATION PROPERTY ====================
        [ForeignKey("partner_id")]
        public virtual PartnerModels? Partner { get; set; }
    }
}
