/*
 * Maps typeofcover, a simple lookup of cover types with a code, a name and the usual active and
 * audit fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CreditLife.Models.Setup.Product
{
    [Table("typeofcover")]
    public class TypeOfCoverModels
    {
        /// <summary>
        /// There are no Column attributes here, so EF Core names each column after its property,
        /// for example toc_id. The int key is database-generated by convention.
        /// </summary>
        [Key]
        public int toc_id { get; set; }

        [Required(ErrorMessage = "Kode TOC wajib diisi.")]
        [StringLength(20)]
        public string toc_code { get; set; } = string.Empty;

        [Required(ErrorMessage = "Nama TOC wajib diisi.")]
        [StringLength(50)]
        public string toc_name { get; set; } = string.Empty;

        [Required]
        public bool is_active { get; set; } = true;


        // AUDIT FIELDS 
        public DateTime created_at { get; set; } = DateTime.Now;

        [StringLength(50)]
        public string created_by { get; set; } = string.Empty;

        public DateTime updated_at { get; set; } = DateTime.Now;

        [StringLength(50)]
        public string updated_by { get; set; } = string.Empty;
    }
}
