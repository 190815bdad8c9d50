/*
 * Maps the rate_master table, which RateFactorModels references through rate_id. Each rate has a
 * code, a name, a description and a validity window running from effective_date to an optional
 * expired_date.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CreditLife.Models.Setup.Product

{
    [Table("rate_master")]
    public class RateMasterModels
    {
        [Key]
        [Column("rate_id")]
        public int rate_id { get; set; }

        [Column("rate_code")]
        [Required(ErrorMessage = "Rete code tidak boleh kosong!")]
        [StringLength(30, ErrorMessage = "Rate code maksimal 30 karakter.")]
        public string rate_code { get; set; } = string.Empty;

        [Column("rate_name")]
        [Required(ErrorMessage = "Rate name tidak boleh kosong!")]
        [StringLength(150, ErrorMessage = "Rate name maksimal 150 karakter.")]
        public string rate_name { get; set; } = string.Empty;

        /// <summary>
        /// Not nullable and defaults to an empty string; as a TEXT column, it has no length limit
        /// in this model.
        /// </summary>
        [Column("description", TypeName = "TEXT")]
        public string description { get; set; } = string.Empty;

        /// <summary>
        /// The status and audit properties from here on have no Column attribute, so their column
        /// names come from the property names, which already use the same snake_case.
        /// </summary>
        [Required]
        public bool is_active { get; set; } = true;

        public DateTime created_at { get; set; } = DateTime.Now;

        [StringLength(50)]
        public string created_by { get; set; } = string.Empty;

        public DateTime updated_at { get; set; } = DateTime.Now;

        [StringLength(50)]
        public string updated_by { get; set; } = string.Empty;

        /// <summary>
        /// No default is set, so a new instance holds DateTime.MinValue until it is assigned,
        /// unlike ProductModels, which starts at today.
        /// </summary>
        [Column("effective_date")]
        public DateTime effective_date{get;set;}
        [Column("expired_date")]
        public DateTime? expired_date{get;set;}
    }
}
