/*
 * Maps partner_consents, three consent flags recorded for a branch record. The row links through
 * cabang_id and back to PartnerCabangModels.PartnerConsents.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CreditLife.Models.Partner
{
    [Table("partner_consents")]
    public class PartnerConsentModels
    {
        [Key]
        [Column("consent_id")]
        public int consent_id { get; set; }

        [Required]
        [Column("cabang_id")]
        public int cabang_id { get; set; }

        /// <summary>
        /// The bool flags default to false, so a new record grants no consent until each flag is
        /// set to true.
        /// </summary>
        [Column("consent_data_processing")]
        public bool consent_data_processing { get; set; }

        [Column("consent_third_party")]
        public bool consent_third_party { get; set; }

        [Column("consent_marketing")]
        public bool consent_marketing { get; set; }

        /// <summary>
        /// Defaults to the moment the object is constructed, so set it explicitly when recording a
        /// consent given at another time.
        /// </summary>
        [Column("consent_date")]
        public DateTime consent_date { get; set; } = DateTime.Now;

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
