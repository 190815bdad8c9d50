/*
 * Maps rate_con, the rows of a rate table that belong to a RateMasterModels record through
 * rate_id. Each row keys a rate_value by code, gender, a sum-assured band, a tenor in months and
 * an entry age, and it also carries a loading value. Range and length attributes enforce per-field
 * limits during validation, while the decimal column types fix the storage precision.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CreditLife.Models.Setup.Product
{
    [Table("rate_con")]
    public class RateMatrixModels
    {
        [Key]
        [Column("rate_con_id")]
        public int rate_con_id { get; set; }

        [Required(ErrorMessage = "Master rate harus ada.")]
        [Column("rate_id")]
        public int rate_id { get; set; }

        [Required(ErrorMessage = "Kode rate wajib diisi.")]
        [StringLength(50, ErrorMessage = "Kode maksimal 50 karakter.")]
        [Column("code")]
        public string code { get; set; } = string.Empty;

        [Required(ErrorMessage = "Gender wajib diisi.")]
        [StringLength(10, ErrorMessage = "Format gender tidak valid.")]
        [Column("gender")]
        public string gender { get; set; } = string.Empty;

        /// <summary>
        /// Range(0, 99999999999999.99) keeps the value within decimal(18,2). Each bound is checked
        /// on its own, and no attribute here compares min_sum_assured with max_sum_assured.
        /// </summary>
        [Required(ErrorMessage = "Minimal Uang Pertanggungan wajib diisi.")]
        [Column("min_sum_assured", TypeName = "decimal(18,2)")]
        [Range(0, 99999999999999.99, ErrorMessage = "Nilai minimal Uang Pertanggungan tidak valid.")]
        public decimal min_sum_assured { get; set; }

        [Required(ErrorMessage = "Maksimal Uang Pertanggungan wajib diisi.")]
        [Column("max_sum_assured", TypeName = "decimal(18,2)")]
        [Range(0, 99999999999999.99, ErrorMessage = "Nilai maksimal Uang Pertanggungan tidak valid.")]
        public decimal max_sum_assured { get; set; }

        /// <summary>
        /// The range is 1 to 1200 months inclusive, so 0 is rejected; 1200 months is 100 years.
        /// </summary>
        [Required(ErrorMessage = "Tenor (dalam bulan) wajib diisi.")]
        [Range(1, 1200, ErrorMessage = "Tenor bulan harus bernilai positif.")]
        [Column("tenor_months")]
        public int tenor_months { get; set; }

        /// <summary>
        /// Entry age must be between 1 and 120 inclusive, so 0 fails validation.
        /// </summary>
        [Required(ErrorMessage = "Usia masuk nasabah wajib diisi.")]
        [Range(1, 120, ErrorMessage = "Usia masuk tidak valid.")]
        [Column("age_entry")]
        public int age_entry { get; set; }

        /// <summary>
        /// decimal(10,5) keeps five places after the point, so 0.35 is stored as 0.35000. The Range
        /// caps the value at 1000.
        /// </summary>
        [Required(ErrorMessage = "Nilai rate wajib diisi.")]
        [Column("rate_value", TypeName = "decimal(10,5)")]
        [Range(0.00000, 1000.00000, ErrorMessage = "Nilai rate tidak valid.")]
        public decimal rate_value { get; set; }

        /// <summary>
        /// Defaults to 100.00 when the caller sets nothing, and is stored with two decimal places.
        /// </summary>
        [Required]
        [Column("loading", TypeName = "decimal(10,2)")]
        public decimal loading { get; set; } = 100.00m;

        [Required]
        [Column("is_active")]
        public bool is_active { get; set; } = true;

        // ==================== AUDIT FIELDS ====================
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

        // ==================== NAVIGATION PROPERTY ====================
        [ForeignKey("rate_id")]
        public virtual RateMasterModels? RateMaster { get; set; }
    }
}
