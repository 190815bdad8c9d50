/*
 * Maps a row of partner_contacts for Entity Framework Core: each contact has its own key, belongs
 * to one branch through cabang_id, and carries optional contact details plus an active flag with
 * audit stamps.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CreditLife.Models.Partner
{
    /// <summary>
    /// One contact of a partner branch; a branch can hold several.
    /// </summary>
    [Table("partner_contacts")]
    public class PartnerContactModels
    {
        /// <summary>
        /// Int key with no generation setting, so under EF Core convention the database assigns it
        /// on insert.
        /// </summary>
        [Key]
        [Column("contact_id")]
        public int contact_id { get; set; }

        /// <summary>
        /// Non-nullable, so every contact points at a branch; Cabang is loaded through this key.
        /// </summary>
        [Required]
        [Column("cabang_id")]
        public int cabang_id { get; set; }

        [StringLength(50)]
        [Column("contact_code")]
        public string? contact_code { get; set; }

        [StringLength(100)]
        [Column("email")]
        public string? email { get; set; }

        [StringLength(30)]
        [Column("phone")]
        public string? phone { get; set; }

        [StringLength(30)]
        [Column("mobile_phone")]
        public string? mobile_phone { get; set; }

        [StringLength(30)]
        [Column("fax")]
        public string? fax { get; set; }

        [Required]
        public bool is_active { get; set; } = true;

        /// <summary>
        /// Set when the object is built, not when it is saved; updated_at works the same way and is
        /// not refreshed here.
        /// </summary>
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
