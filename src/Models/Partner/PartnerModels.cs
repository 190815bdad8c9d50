/*
 * Maps the partners table, the root record whose key the person and tax rows reuse as their own.
 * It holds a required code and name, optional classification fields, and an active flag with audit
 * stamps; with no navigation properties, related rows are found by querying on partner_id.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CreditLife.Models.Partner
{
    /// <summary>
    /// A partner (company or person); branches, company, person and tax details hang off
    /// partner_id.
    /// </summary>
    [Table("partners")]
    public class PartnerModels
    {
        /// <summary>
        /// Generated by the database on insert under EF Core convention for an int key; the person
        /// and tax rows copy this value.
        /// </summary>
        [Key]
        [Column("partner_id")]
        public int partner_id { get; set; }

        /// <summary>
        /// Defaults to empty so it is never null, but validation still rejects an empty string
        /// because Required disallows it.
        /// </summary>
        [Required]
        [StringLength(20)]
        [Column("partner_code")]
        public string partner_code { get; set; } = string.Empty;

        [Required]
        [StringLength(150)]
        [Column("partner_name")]
        public string partner_name { get; set; } = string.Empty;

        [StringLength(50)]
        [Column("short_name")]
        public string? short_name { get; set; }

        [StringLength(50)]
        [Column("partner_type")]
        public string? partner_type { get; set; }

        [StringLength(50)]
        [Column("profile_type")]
        public string? profile_type { get; set; }

        [StringLength(100)]
        [Column("line_of_business")]
        public string? line_of_business { get; set; }

        [StringLength(20)]
        [Column("hs_code")]
        public string? hs_code { get; set; }

        [StringLength(20)]
        [Column("business_type_code")]
        public string? business_type_code { get; set; }

        [Required]
        public bool is_active { get; set; } = true;

        public DateTime created_at { get; set; } = DateTime.Now;

        [StringLength(50)]
        public string created_by { get; set; } = string.Empty;

        public DateTime updated_at { get; set; } = DateTime.Now;

        [StringLength(50)]
        public string updated_by { get; set; } = string.Empty;
    }
}
