/*
 * Maps the role table, which holds each role's code, name and optional description. RoleMenuModels
 * rows reference a role by RoleId to grant it menu permissions.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CreditLife.Models.Setup.Application
{
    [Table("role")]
    public class RoleModels
    {
        [Key]
        [Column("role_id")]
        public int RoleId { get; set; }

        /// <summary>
        /// RoleCode must be 1 to 30 characters of ASCII letters, digits or underscore, so ADMIN_01
        /// passes and admin-01 fails.
        /// </summary>
        [Required(ErrorMessage = "Kode Role wajib diisi, tidak boleh kosong.")]
        [StringLength(30, ErrorMessage = "Kode Role terlalu panjang, maksimal 30 karakter.")]
        [RegularExpression(@"^[a-zA-Z0-9_]+$", ErrorMessage = "Kode Role hanya boleh berisi huruf, angka, dan underscore (_).")]
        [Column("role_code")]
        public string RoleCode { get; set; } = string.Empty;

        [Required(ErrorMessage = "Nama Role wajib diisi, tidak boleh kosong.")]
        [StringLength(100, ErrorMessage = "Nama Role terlalu panjang, maksimal 100 karakter.")]
        [Column("role_name")]
        public string RoleName { get; set; } = string.Empty;

        /// <summary>
        /// This has no StringLength, so its size is limited only by the TEXT column type.
        /// </summary>
        [Column("description", TypeName = "TEXT")]
        public string? Description { get; set; }

        [Required]
        [Column("is_active")]
        public bool IsActive { get; set; } = true;

        [Column("created_at")]
        public DateTime CreatedAt { get; set; } = DateTime.Now;

        /// <summary>
        /// CreatedBy and UpdatedBy are nullable but start as empty strings on a new object.
        /// </summary>
        [StringLength(50)]
        [Column("created_by")]
        public string? CreatedBy { get; set; } = string.Empty;

        [Column("updated_at")]
        public DateTime UpdatedAt { get; set; } = DateTime.Now;

        [StringLength(50)]
        [Column("updated_by")]
        public string? UpdatedBy { get; set; } = string.Empty;
    }
}
