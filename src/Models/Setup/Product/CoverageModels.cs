/*
 * Describes a coverage row for the coverages table, carrying the validation messages the setup
 * forms show and a key that the database generates on insert. Each coverage points to one type of
 * cover through toc_id, which the TypeOfCover navigation resolves when it is loaded. The boolean
 * flags record which events the coverage pays on, and they default to death only. Audit stamps
 * default to the local time at construction, but an entity loaded from the database carries the
 * stored stamps, so an edit keeps the old updated_at unless it is set.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CreditLife.Models.Setup.Product
{
    [Table("coverages")]
    public class CoverageModels
    {
        /// <summary>
        /// With Identity, a new instance holds 0 here, and the database fills in the real value
        /// when the row is inserted.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Column("coverage_id")]
        public int coverage_id { get; set; }

        [Required(ErrorMessage = "Kode Coverage wajib diisi.")]
        [StringLength(30, ErrorMessage = "Kode Coverage maksimal 30 karakter.")]
        [Column("coverage_code")]
        public string coverage_code { get; set; } = string.Empty;

        [Required(ErrorMessage = "Nama Coverage wajib diisi.")]
        [StringLength(150, ErrorMessage = "Nama Coverage maksimal 150 karakter.")]
        [Column("coverage_name")]
        public string coverage_name { get; set; } = string.Empty;

        /// <summary>
        /// Required has no effect on a non-nullable int, so the range from 1 refuses the unset 0
        /// (the form's placeholder) with the same message.
        /// </summary>
        [Required(ErrorMessage = "Tipe of Cover (TOC) wajib dipilih.")]
        [Range(1, int.MaxValue, ErrorMessage = "Tipe of Cover (TOC) wajib dipilih.")]
        [Column("toc_id")]
        public int toc_id { get; set; }

        /// <summary>
        /// New coverages default to the Reducing calculation type. The field is free text of up to
        /// 30 characters, so no list of allowed values is enforced here.
        /// </summary>
        [Required(ErrorMessage = "Tipe perhitungan wajib diisi.")]
        [StringLength(30)]
        [Column("calculation_type")]
        public string calculation_type { get; set; } = "Reducing";

        [Required]
        [Column("covers_death")]
        public bool covers_death { get; set; } = true;

        [Required]
        [Column("covers_tpd")]
        public bool covers_tpd { get; set; } = false;

        [Required]
        [Column("covers_accident")]
        public bool covers_accident { get; set; } = false;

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

        /// <summary>
        /// Uses toc_id as the foreign key, and stays null unless the related type of cover is
        /// loaded along with the coverage.
        /// </summary>
        [ForeignKey("toc_id")]
        public virtual TypeOfCoverModels? TypeOfCover { get; set; }
    }
}
