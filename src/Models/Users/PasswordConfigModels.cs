/*
 * Holds the password and lockout policy as an Entity Framework entity mapped to the
 * PasswordConfigurations table. Its data-annotation ranges validate edits. Its property defaults
 * also act as the policy in force when no row is active: the login service reads the first row
 * with IsActive set, and falls back to a new instance of this class when there is none.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CreditLife.Models.Users
{
    [Table("PasswordConfigurations")]
    public class PasswordConfigModels
    {
        [Key]
        public int PasswordConfigId { get; set; }

        /// <summary>
        /// Each Range is checked on its own. Nothing in this class relates MinLength to MaxLength.
        /// </summary>
        [Required]
        [Display(Name = "Panjang Minimal (Karakter)")]
        [Range(6, 128, ErrorMessage = "Panjang minimal harus antara 6 hingga 128 karakter.")]
        public int MinLength { get; set; } = 8;

        [Required]
        [Display(Name = "Panjang Maksimal (Karakter)")]
        [Range(8, 256, ErrorMessage = "Panjang maksimal tidak valid.")]
        public int MaxLength { get; set; } = 64;

        [Required]
        [Display(Name = "Wajib Huruf Besar (A-Z)")]
        public bool RequireUppercase { get; set; } = true;

        [Required]
        [Display(Name = "Wajib Huruf Kecil (a-z)")]
        public bool RequireLowercase { get; set; } = true;

        [Required]
        [Display(Name = "Wajib Angka (0-9)")]
        public bool RequireDigit { get; set; } = true;

        [Required]
        [Display(Name = "Wajib Karakter Spesial (!@#$)")]
        public bool RequireSpecialCharacter { get; set; } = true;

        /// <summary>
        /// Per the validation message, 0 means the password never expires, so code reading this
        /// value must treat 0 as no expiry rather than as already expired.
        /// </summary>
        [Required]
        [Display(Name = "Masa Berlaku Password (Hari)")]
        [Range(0, 365, ErrorMessage = "Masa berlaku maksimal 365 hari. Isi 0 jika tidak ada kedaluwarsa.")]
        public int ExpirationDays { get; set; } = 90;

        [Required]
        [Display(Name = "Batas Cegah Penggunaan Ulang (Riwayat)")]
        [Range(0, 20, ErrorMessage = "Maksimal riwayat yang disimpan adalah 20.")]
        public int PreventPasswordReuseCount { get; set; } = 3;

        /// <summary>
        /// The login service locks an account once its failed-attempt count reaches this number.
        /// With the default of 5, the fifth consecutive wrong password locks it.
        /// </summary>
        [Required]
        [Display(Name = "Batas Maksimal Gagal Login")]
        [Range(1, 10, ErrorMessage = "Batas percobaan login gagal antara 1 hingga 10.")]
        public int MaxFailedLoginAttempts { get; set; } = 5;

        [Required]
        [Display(Name = "Durasi Terkunci (Menit)")]
        [Range(1, 1440, ErrorMessage = "Durasi penguncian tidak valid.")]
        public int LockoutDurationMinutes { get; set; } = 15;


        /// <summary>
        /// Only the status and audit columns carry explicit snake_case names. The other properties
        /// map to columns named after the property, by Entity Framework convention.
        /// </summary>
        [Required]
        [Column("is_active")]
        public bool IsActive { get; set; } = true;

        /// <summary>
        /// Both timestamps default to local time at the moment the object is constructed, not when
        /// it is saved.
        /// </summary>
        [Column("created_at")]
        public DateTime CreatedAt { get; set; } = DateTime.Now;

        [StringLength(50)]
        [Column("created_by")]
        public string CreatedBy { get; set; } = string.Empty;

        [Column("updated_at")]
        public DateTime UpdatedAt { get; set; } = DateTime.Now;

        [StringLength(50)]
        [Column("updated_by")]
        public string UpdatedBy { get; set; } = string.Empty;
    }
}
