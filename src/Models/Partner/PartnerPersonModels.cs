/*
 * Maps partner_persons, the personal details of a partner: identity card, birth, family and job
 * fields, all optional. It shares its key with partners, so a partner has at most one such row,
 * and the row can only be written once the partner exists and its id is known.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CreditLife.Models.Partner
{
    /// <summary>
    /// Personal details of a partner; one row per partner, keyed by partner_id.
    /// </summary>
    [Table("partner_persons")]
    public class PartnerPersonModels
    {
        /// <summary>
        /// Not generated: the caller must copy the parent's partner_id in before saving, or the row
        /// is inserted with 0 as its key. The same property is the foreign key behind Partner.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column("partner_id")]
        public int partner_id { get; set; }

        [StringLength(30)]
        [Column("id_card_type")]
        public string? id_card_type { get; set; }

        [StringLength(50)]
        [Column("id_card_number")]
        public string? id_card_number { get; set; }

        /// <summary>
        /// Nullable dates: an unknown expiry or birth date is stored as null rather than as a
        /// default date.
        /// </summary>
        [Column("id_card_expired")]
        public DateTime? id_card_expired { get; set; }

        [StringLength(100)]
        [Column("birth_place")]
        public string? birth_place { get; set; }

        [Column("birth_date")]
        public DateTime? birth_date { get; set; }

        [StringLength(20)]
        [Column("gender")]
        public string? gender { get; set; }

        [StringLength(30)]
        [Column("religion")]
        public string? religion { get; set; }

        [StringLength(30)]
        [Column("marital_status")]
        public string? marital_status { get; set; }

        [StringLength(50)]
        [Column("citizenship")]
        public string? citizenship { get; set; }

        [StringLength(150)]
        [Column("mother_name")]
        public string? mother_name { get; set; }

        [StringLength(100)]
        [Column("employment")]
        public string? employment { get; set; }

        [StringLength(100)]
        [Column("job_title")]
        public string? job_title { get; set; }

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
