/*
 * Maps one row of partner_addresses, a postal address attached to a branch record through
 * cabang_id. EF Core takes table, column and length mapping from the attributes, and
 * DataAnnotations validation uses the same length limits. The Cabang navigation is the reverse
 * side of PartnerCabangModels.PartnerAddresses.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CreditLife.Models.Partner
{
    [Table("partner_addresses")]
    public class PartnerAddressModels
    {
        /// <summary>
        /// EF Core treats an int key as database-generated by convention, so leave it 0 when
        /// inserting.
        /// </summary>
        [Key]
        [Column("address_id")]
        public int address_id { get; set; }

        [Required]
        [Column("cabang_id")]
        public int cabang_id { get; set; }

        /// <summary>
        /// Every address part is nullable and only length-limited, so a row with only cabang_id set
        /// still passes validation.
        /// </summary>
        [StringLength(30)]
        [Column("country_code")]
        public string? country_code { get; set; }

        [StringLength(100)]
        [Column("province")]
        public string? province { get; set; }

        [StringLength(100)]
        [Column("city")]
        public string? city { get; set; }

        [StringLength(100)]
        [Column("area")]
        public string? area { get; set; }

        [StringLength(10)]
        [Column("zip_code")]
        public string? zip_code { get; set; }

        [StringLength(255)]
        [Column("address_line1")]
        public string? address_line1 { get; set; }

        [StringLength(255)]
        [Column("address_line2")]
        public string? address_line2 { get; set; }

        [StringLength(255)]
        [Column("address_line3")]
        public string? address_line3 { get; set; }

        [Required]
        public bool is_active { get; set; } = true;

        /// <summary>
        /// DateTime.Now is read once, when the object is constructed, in local server time; nothing
        /// in this class refreshes updated_at on later saves.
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
