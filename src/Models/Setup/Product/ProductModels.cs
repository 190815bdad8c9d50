/*
 * Maps a product row that ties one partner to one coverage and sets the limits a case must fall
 * within: entry age, age at expiry, tenor in months and sum insured. It also holds a currency and
 * validity dates. Range attributes check each bound on its own, so a minimum is never compared
 * with its maximum here. The key is generated by the database, and the Partner and Coverage
 * navigations follow partner_id and coverage_id.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

// Impor model lain yang berhubungan
using CreditLife.Models.Partner;

namespace CreditLife.Models.Setup.Product
{
    [Table("products")]
    public class ProductModels
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Column("product_id")]
        public int product_id { get; set; }

        [Required(ErrorMessage = "Kode Produk wajib diisi.")]
        [StringLength(30, ErrorMessage = "Kode Produk maksimal 30 karakter.")]
        [Column("product_code")]
        public string product_code { get; set; } = string.Empty;

        [Required(ErrorMessage = "Nama Produk wajib diisi.")]
        [StringLength(100, ErrorMessage = "Nama Produk maksimal 100 karakter.")]
        [Column("product_name")]
        public string product_name { get; set; } = string.Empty;

        [StringLength(50)]
        [Column("partner_code")]
        public string? partner_code { get; set; }

        /// <summary>
        /// The TEXT column type means this model puts no length limit on the description.
        /// </summary>
        [Column("description", TypeName = "TEXT")]
        public string? description { get; set; }

        /// <summary>
        /// Required has no effect on these non-nullable ints, so an unset partner_id or coverage_id
        /// of 0 still passes model validation.
        /// </summary>
        [Required]
        [Column("partner_id")]
        public int partner_id { get; set; }

        [Required]
        [Column("coverage_id")]
        public int coverage_id { get; set; }

        /// <summary>
        /// Age bounds accept 0 through 120 inclusive, for example min_age 18 and max_age 55, and
        /// max_age_expiry follows the same range.
        /// </summary>
        [Required]
        [Range(0, 120, ErrorMessage = "Min usia tidak valid.")]
        [Column("min_age")]
        public int min_age { get; set; }

        [Required]
        [Range(0, 120, ErrorMessage = "Max usia tidak valid.")]
        [Column("max_age")]
        public int max_age { get; set; }

        [Required]
        [Range(0, 120, ErrorMessage = "Max usia expiry tidak valid.")]
        [Column("max_age_expiry")]
        public int max_age_expiry { get; set; }

        /// <summary>
        /// Tenors are counted in months from 1 to 1200, which is up to 100 years. min_tenor_month
        /// starts at 1, but max_tenor_month starts at 0 and fails its range until it is set.
        /// </summary>
        [Required]
        [Range(1, 1200, ErrorMessage = "Tenor bulan minimal 1.")]
        [Column("min_tenor_month")]
        public int min_tenor_month { get; set; } = 1;

        [Required]
        [Range(1, 1200, ErrorMessage = "Tenor bulan tidak valid.")]
        [Column("max_tenor_month")]
        public int max_tenor_month { get; set; }

        /// <summary>
        /// Both sum-insured bounds use decimal(18,2) and carry no range, so 0 or negative amounts
        /// pass validation here.
        /// </summary>
        [Required]
        [Column("min_sum_insured", TypeName = "decimal(18,2)")]
        public decimal min_sum_insured { get; set; }

        [Required]
        [Column("max_sum_insured", TypeName = "decimal(18,2)")]
        public decimal max_sum_insured { get; set; }

        /// <summary>
        /// Defaults to IDR and allows up to 5 characters.
        /// </summary>
        [Required]
        [StringLength(5)]
        [Column("currency")]
        public string currency { get; set; } = "IDR";

        /// <summary>
        /// Defaults to today's date with no time part, while created_at and updated_at take the
        /// full current local time.
        /// </summary>
        [Required]
        [Column("effective_date")]
        public DateTime effective_date { get; set; } = DateTime.Today;

        /// <summary>
        /// Nullable, so a product can be saved without an end date.
        /// </summary>
        [Column("expired_date")]
        public DateTime? expired_date { get; set; }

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

        // Navigasi untuk Entity Framework
        [ForeignKey("partner_id")]
        public virtual PartnerModels? Partner { get; set; }

        /// <summary>
        /// Follows coverage_id, and is filled only when the query brings in the coverage.
        /// </summary>
        [ForeignKey("coverage_id")]
        public virtual CoverageModels? Coverage { get; set; }
    }
}
