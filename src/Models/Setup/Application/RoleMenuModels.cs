/*
 * Maps role_menus, a permission row that joins one role to one menu through RoleId and MenuId. It
 * holds one bool per action, such as view, create, approve or upload, and each flag maps to its
 * own column named after the action.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CreditLife.Models.Setup.Application
{
    [Table("role_menus")]
    public class RoleMenuModels
    {
        [Key]
        [Column("role_menu_id")]
        public int RoleMenuId { get; set; }


        [Required]
        [Column("role_id")]
        public int RoleId { get; set; }

        [Required]
        [Column("menu_id")]
        public int MenuId { get; set; }

        /// <summary>
        /// Every flag defaults to false, so a newly constructed row grants no action until each
        /// flag is set. Required never fails on a bool.
        /// </summary>
        [Required]
        [Column("view")]
        public bool View { get; set; }

        [Required]
        [Column("create")]
        public bool Create { get; set; }

        [Required]
        [Column("update")]
        public bool Update { get; set; }

        [Required]
        [Column("delete")]
        public bool Delete { get; set; }

        [Required]
        [Column("approve")]
        public bool Approve { get; set; }

        [Required]
        [Column("reject")]
        public bool Reject { get; set; }

        [Required]
        [Column("import")]
        public bool Import { get; set; }

        [Required]
        [Column("export")]
        public bool Export { get; set; }

        [Required]
        [Column("print")]
        public bool Print { get; set; }

        [Required]
        [Column("download")]
        public bool Download { get; set; }

        [Required]
        [Column("upload")]
        public bool Upload { get; set; }

        // ==================== NAVIGATION PROPERTY ====================
        [ForeignKey("RoleId")]
        public RoleModels Role { get; set; }

        /// <summary>
        /// Role and Menu are not virtual, so lazy-loading proxies cannot load them; load them with
        /// Include or assign them before use.
        /// </summary>
        [ForeignKey("MenuId")]
        public MenuModels Menu { get; set; }

        [Required]
        [Column("is_active")]
        public bool IsActive { get; set; } = true;

        // ==================== AUDIT FIELDS ====================
        [Required]
        [Column("created_at")]
        public DateTime CreatedAt { get; set; } = DateTime.Now;

        /// <summary>
        /// Unlike the menu and role audit fields, CreatedBy and UpdatedBy here are non-nullable and
        /// Required. They must be set to a non-empty name before validation passes.
        /// </summary>
        [Required]
        [StringLength(50)]
        [Column("created_by")]
        public string CreatedBy { get; set; } = string.Empty;

        [Required]
        [Column("updated_at")]
        public DateTime UpdatedAt { get; set; } = DateTime.Now;

        [Required]
        [StringLength(50)]
        [Column("updated_by")]
        public string UpdatedBy { get; set; } = string.Empty;
    }
}
