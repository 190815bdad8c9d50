/*
 * Maps one factor line under a rate master, identified by factor_group and factor_code. The line
 * can have an optional min_tsi and max_tsi band, a loading value, an optional compliance_code, and
 * a hold flag with its message. The rate_id column links each line to RateMasterModels through the
 * RateMaster navigation.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CreditLife.Models.Setup.Product
{
    [Table("rate_factor")]
    public class RateFactorModels
    {
        [Key]
        [Column("rate_factor_id")]
        public int rate_factor_id { get; set; }

        /// <summary>
        /// Required cannot reject 0 on this non-nullable int, so an unset rate_id still passes
        /// validation.
        /// </summary>
        [Required(ErrorMessage = "Rate Master ID wajib diisi.")]
        [Column("rate_id")]
        public int rate_id { get; set; }

        [Required(ErrorMessage = "Grup faktor wajib diisi.")]
        [StringLength(50)]
        [Column("factor_group")]
        public string factor_group { get; set; } = string.Empty;

        [Required(ErrorMessage = "Kode faktor wajib diisi.")]
        [StringLength(50)]
        [Column("factor_code")]
        public string factor_code { get; set; } = string.Empty;

        [StringLength(150)]
        [Column("factor_name")]
        public string? factor_name { get; set; }

        /// <summary>
        /// min_tsi and max_tsi are both nullable, so a line may have no band, only a lower bound or
        /// only an upper bound. Nothing here checks that the minimum is below the maximum.
        /// </summary>
        [Column("min_tsi", TypeName = "decimal(18,2)")]
        public decimal? min_tsi { get; set; }

        [Column("max_tsi", TypeName = "decimal(18,2)")]
        public decimal? max_tsi { get; set; }

        /// <summary>
        /// Defaults to 100.00 and is stored as decimal(10,2), at most 99,999,999.99.
        /// </summary>
        [Required]
        [Column("loading", TypeName = "decimal(10,2)")]
        public decimal loading { get; set; } = 100.00m;

        [StringLength(50)]
        [Column("compliance_code")]
        public string? compliance_code { get; set; }

        /// <summary>
        /// An int rather than a bool, defaulting to 0; the model puts no limit on which values may
        /// be stored.
        /// </summary>
        [Required]
        [Column("hold_flag")]
        public int hold_flag { get; set; } = 0;

        /// <summary>
        /// Optional text of up to 255 characters that goes with the hold flag.
        /// </summary>
        [StringLength(255)]
        [Column("hold_message")]
        public string? hold_message { get; set; }

        [Required]
        [Column("is_active")]
        public bool is_active { get; set; } = true;

        [Column("created_at")]
        public DateTime created_at { get; set; } = DateTime.Now;

        [StringLength(50)]
        [Column("created_by")]
        public string created_by { get; set; } = string.Empty;

        [Column("updated_at")]
        public DateTime updated_at { get; set; } = DateTime.Now;

        [StringLength(50)]
        [Column("updated_by")]
        public string updated_by { get; set; } = string.Empty;

        [ForeignKey("rate_id")]
        public virtual RateMasterModels? RateMaster { get; set; }
    }
}
