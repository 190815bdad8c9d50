/*
 * Maps a row of partner_licenses: a license number with optional issue and expiry dates, tied to
 * one branch through cabang_id and flagged active or not.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CreditLife.Models.Partner
{
    /// <summary>
    /// One license of a partner branch; the dates are null when unknown.
    /// </summary>
    [Table("partner_licenses")]
    public class PartnerLicenseModels
    {
        [Key]
        [Column("license_id")]
        public int license_id { get; set; }

        [Required]
        [Column("cabang_id")]
        public int cabang_id { get; set; }

        [StringLength(100)]
        [Column("license_no")]
        public string? license_no { get; set; }

        /// <summary>
        /// Nullable, so a license may be saved with no dates; code that compares dates must handle
        /// null first.
        /// </summary>
        [Column("license_date")]
        public DateTime? license_date { get; set; }

        [Column("license_expired")]
        public DateTime? license_expired { get; set; }

        /// <summary>
        /// Defaults to true, so a new license counts as active unless the caller clears it.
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
        [ForeignKey("cabang_id")]
        public virtual PartnerCabangModels? Cabang { get; set; }
    }
}
