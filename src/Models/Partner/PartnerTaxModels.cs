/*
 * Maps partner_taxes, one optional tax profile per partner that shares the partner's key: tax
 * number fields, a name and address for tax use, and a tax type, all optional strings.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CreditLife.Models.Partner
{
    /// <summary>
    /// Tax details of a partner; one row per partner, keyed by partner_id.
    /// </summary>
    [Table("partner_taxes")]
    public class PartnerTaxModels
    {
        /// <summary>
        /// Set by the caller to an existing partner's id, because the database does not generate
        /// it; saving a second row with the same id violates the key.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column("partner_id")]
        public int partner_id { get; set; }

        [StringLength(30)]
        [Column("npwp")]
        public string? npwp { get; set; }

        [StringLength(30)]
        [Column("nik")]
        public string? nik { get; set; }

        [StringLength(150)]
        [Column("tax_name")]
        public string? tax_name { get; set; }

        [StringLength(255)]
        [Column("tax_address")]
        public string? tax_address { get; set; }

        [StringLength(30)]
        [Column("tax_type")]
        public string? tax_type { get; set; }

        /// <summary>
        /// Defaults to true, so a newly built profile is active until told otherwise.
        /// </summary>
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
