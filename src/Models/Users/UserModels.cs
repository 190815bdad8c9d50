/*
 * Maps the users table, keyed by a string id that the caller chooses rather than a generated
 * number, and keeps login state alongside the profile fields. Validation attributes restrict the
 * id to letters and digits and the employee number to digits, and they check the email and phone
 * formats. On a new instance, FailedLoginAttempts, IsLockedOut and LastLogin start at 0, false and
 * null.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CreditLife.Models.Users
{
    [Table("users")]
    public class UserModels
    {
        /// <summary>
        /// A string key is not generated by the database, so each new user needs a unique value set
        /// before insert. The anchored pattern lets admin01 pass but fails admin 01 or admin_01,
        /// and it rejects letters outside a to z. An empty value is left for Required to catch.
        /// </summary>
        [Key]
        [Column("user_id")]
        [Required(ErrorMessage = "User ID wajib diisi.")]
        [StringLength(20, ErrorMessage = "User ID maksimal 20 karakter.")]
        [RegularExpression(@"^[a-zA-Z0-9]+$", ErrorMessage = "User ID hanya boleh berisi huruf dan angka tanpa spasi.")] 
        // Regex untuk memastikan tidak ada spasi dan hanya alfanumerik
        public string UserId { get; set; } = string.Empty;

        /// <summary>
        /// Digits only, up to 20 characters. It is kept as a string so leading zeros survive; for
        /// example, 00123 stays as typed.
        /// </summary>
        [Required(ErrorMessage = "Nomor Karyawan wajib diisi.")]
        [StringLength(20, ErrorMessage = "Nomor Karyawan maksimal 20 karakter.")]
        [RegularExpression(@"^[0-9]+$", ErrorMessage = "Nomor Karyawan hanya boleh berisi angka.")]
        [Column("employee_no")]
        public string EmployeeNo { get; set; } = string.Empty;

        [Required(ErrorMessage = "Username wajib diisi.")]
        [StringLength(200, ErrorMessage = "Username maksimal 200 karakter.")]
        [Column("username")]
        public string Username { get; set; } = string.Empty;

        /// <summary>
        /// Nullable, so a user record can be saved with no password value; the 255-character limit
        /// applies only when a value is set.
        /// </summary>
        [StringLength(255, ErrorMessage = "Password maksimal 255 karakter.")]
        [Column("password")]
        public string? Password { get; set; }

        [Required(ErrorMessage = "Alamat Email wajib diisi.")]
        [StringLength(150, ErrorMessage = "Alamat Email maksimal 100 karakter.")]
        [EmailAddress(ErrorMessage = "Format alamat email tidak valid.")]
        [Column("email")]
        public string Email { get; set; } = string.Empty;

        [StringLength(50, ErrorMessage = "Nama Departemen maksimal 50 karakter.")]
        [Column("department")]
        public string? Department { get; set; }

        [StringLength(50, ErrorMessage = "Nama Divisi maksimal 50 karakter.")]
        [Column("division")]
        public string? Division { get; set; }

        [StringLength(50, ErrorMessage = "Nama Jabatan maksimal 50 karakter.")]
        [Column("position")]
        public string? Position { get; set; }

        /// <summary>
        /// A plain nullable int with no navigation property in this class.
        /// </summary>
        [Column("branch_id")]
        public int? BranchId { get; set; }

        [StringLength(20, ErrorMessage = "Nomor Telepon maksimal 20 karakter.")]
        [Phone(ErrorMessage = "Format nomor telepon tidak valid.")]
        [Column("phone_number")]
        public string? PhoneNumber { get; set; }

        [Column("last_login")]
        public DateTime? LastLogin { get; set; }

        [Column("failed_login_attempts")]
        public int FailedLoginAttempts { get; set; }

        [Column("is_locked_out")]
        public bool IsLockedOut { get; set; }

        [Required, Column("is_active")]
        public bool IsActive { get; set; } = true;

        [Column("created_at")]
        public DateTime CreatedAt { get; set; } = DateTime.Now;

        [StringLength(50), Column("created_by")]
        public string CreatedBy { get; set; } = string.Empty;

        [Column("updated_at")]
        public DateTime UpdatedAt { get; set; } = DateTime.Now;

        [StringLength(50), Column("updated_by")]
        public string UpdatedBy { get; set; } = string.Empty;
    }
}
