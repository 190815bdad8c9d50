/*
 * Maps the user_role table, which assigns one role to one user for a period from EffectiveDate to
 * an optional ExpiredDate and has its own active flag. UserId holds a users key and shares its
 * 20-character limit. The User and Role navigations resolve through the two foreign keys.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using CreditLife.Models.Setup.Application;

namespace CreditLife.Models.Users
{
    [Table("user_role")]
    public class UserRoleModels
    {
        [Key]
        [Column("user_role_id")]
        public int UserRoleId { get; set; }

        [Required]
        [Column("user_id")]
        [StringLength(20)]
        public string UserId { get; set; } = string.Empty;

        /// <summary>
        /// Required does not stop a RoleId of 0, because the int can never be null.
        /// </summary>
        [Required]
        [Column("role_id")]
        public int RoleId { get; set; }

        [Required]
        [Column("effective_date")]
        public DateTime EffectiveDate { get; set; } = DateTime.Today;

        /// <summary>
        /// A null value leaves the assignment open-ended; nothing here checks that it falls after
        /// EffectiveDate.
        /// </summary>
        [Column("expired_date")]
        public DateTime? ExpiredDate { get; set; }

        [Required]
        [Column("is_active")]
        public bool IsActive { get; set; } = true;

        [Column("created_at")]
        public DateTime CreatedAt { get; set; } = DateTime.Now;

        [StringLength(50), Column("created_by")]
        public string CreatedBy { get; set; } = string.Empty;

        [Column("updated_at")]
        public DateTime UpdatedAt { get; set; } = DateTime.Now;

        [StringLength(50), Column("updated_by")]
        public string UpdatedBy { get; set; } = string.Empty;

        /// <summary>
        /// ForeignKey names the property UserId, not the column user_id, because these models use
        /// PascalCase property names that differ from their columns.
        /// </summary>
        [ForeignKey("UserId")]
        public UserModels User { get; set; }

        [ForeignKey("RoleId")]
        public RoleModels Role { get; set; }
    }
}
