/*
 * Maps a risk row that belongs to one coverage through coverage_id and the Coverage navigation.
 * The row has its own code, name and a numeric factor. Validation attributes carry the form
 * messages, and the audit fields default to the time the object is built.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CreditLife.Models.Setup.Product
{
    [Table("coverage_risk")]
    public class CoverageRiskModels
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Column("risk_id")]
        public int risk_id { get; set; }

        /// <summary>
        /// A value of 0 passes Required because the int can never be null; unlike toc_id in
        /// CoverageModels, no range check rejects an unset 0 here.
        /// </summary>
        [Required(ErrorMessage = "Master Risk wajib dipilih.")]
        [Column("coverage_id")]
        public int coverage_id { get; set; }

        [Required(ErrorMessage = "Kode Risk wajib diisi.")]
        [StringLength(30, ErrorMessage = "Kode maksimal 30 karakter.")]
        [Column("risk_code")]
        public string risk_code { get; set; } = string.Empty;

        [Required(ErrorMessage = "Nama Risk wajib diisi.")]
        [StringLength(100, ErrorMessage = "Nama maksimal 100 karakter.")]
        [Column("risk_name")]
        public string risk_name { get; set; } = string.Empty;

        /// <summary>
        /// Stored as decimal(18,4), which keeps four places after the point; a new risk starts at
        /// 1.0000.
        /// </summary>
        [Column("risk_factor", TypeName = "decimal(18,4)")]
        public decimal risk_factor { get; set; } = 1.0000m;

        [StringLength(255)]
        [Column("description")]
        public string? description { get; set; }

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
        [ForeignKey("coverage_id")]
        public virtual CoverageModels? Coverage { get; set; }
    }
}
