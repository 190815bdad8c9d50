/*
 * Maps one row of the compliance table to an entity whose data annotations both name the columns
 * and drive form validation. The required code and description are checked against 50 and 255
 * characters. The other fields carry defaults, so a new instance starts active, allowed and not
 * mandatory.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CreditLife.Models.Setup.Product
{
    [Table("compliance")]
    public class ComplianceModels
    {
        [Key]
        [Column("compliance_id")]
        public int compliance_id { get; set; }

        [Required(ErrorMessage = "Compliance Code wajib diisi.")]
        [StringLength(50)]
        [Column("compliance_code")]
        public string compliance_code { get; set; } = string.Empty;

        [Required(ErrorMessage = "Description wajib diisi.")]
        [StringLength(255)]
        [Column("description")]
        public string description { get; set; } = string.Empty;

        [Column("effective_date")]
        public DateTime? effective_date { get; set; }

        /// <summary>
        /// Stored as decimal(5,2), so it holds three digits before the point and two after, at most
        /// 999.99; a new row starts at zero.
        /// </summary>
        [Column("passing_grade", TypeName = "decimal(5,2)")]
        public decimal passing_grade { get; set; } = 0.0m;

        [Column("must_apply")]
        public bool must_apply { get; set; } = false;

        [Column("is_allowed")]
        public bool is_allowed { get; set; } = true;

        [Required]
        [Column("is_active")]
        public bool is_active { get; set; } = true;

        [Column("updated_at")]
        public DateTime? updated_at { get; set; }

        [Column("last_edited_by")]
        [StringLength(50)]
        public string? last_edited_by { get; set; }
    }
}
