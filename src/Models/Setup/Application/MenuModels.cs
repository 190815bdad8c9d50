/*
 * Maps the menus table and forms a menu tree inside one table: ParentMenuId points at another menu
 * row, or is null for a top-level entry. ParentMenu is the database-backed link upward. Children
 * is an in-memory list that callers fill to walk the tree downward and starts empty. The
 * validation attributes carry the user-facing messages shown on input forms.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CreditLife.Models.Setup.Application
{
    [Table("menus")]
    public class MenuModels
    {
        [Key]
        [Column("menu_id")]
        public int MenuId { get; set; }

        [Required(ErrorMessage = "Kode menu wajib diisi, tidak boleh kosong.")]
        [StringLength(50, ErrorMessage = "Kode menu terlalu panjang, maksimal 50 karakter.")]
        [RegularExpression(@"^[a-zA-Z0-9_]+$", ErrorMessage = "Kode menu hanya boleh berisi huruf, angka, dan underscore (_).")]
        [Column("menu_code")]
        public string MenuCode { get; set; } = string.Empty;

        [Required(ErrorMessage = "Nama menu wajib diisi, tidak boleh kosong.")]
        [StringLength(100, ErrorMessage = "Nama menu terlalu panjang, maksimal 100 karakter.")]
        [Column("menu_name")]
        public string MenuName { get; set; } = string.Empty;

        [StringLength(255, ErrorMessage = "Deskripsi menu maksimal 255 karakter.")]
        [Column("menu_description")]
        public string? MenuDescription { get; set; }

        /// <summary>
        /// Null marks a top-level menu; otherwise this holds the MenuId of the parent row that
        /// ParentMenu loads.
        /// </summary>
        [Column("parent_menu_id")]
        public int? ParentMenuId { get; set; }

        [StringLength(255, ErrorMessage = "URL path terlalu panjang, maksimal 255 karakter.")]
        [Column("menu_url")]
        public string? MenuUrl { get; set; }

        [Required(ErrorMessage = "Ikon menu wajib diisi (contoh: 'fas fa-home').")]
        [StringLength(50, ErrorMessage = "Nama class ikon maksimal 50 karakter.")]
        [Column("menu_icon")]
        public string? MenuIcon { get; set; }

        /// <summary>
        /// Required cannot fail on an int, so the Range check does the work. Both ends are
        /// inclusive: 0 and 999 pass and 1000 fails.
        /// </summary>
        [Required(ErrorMessage = "No urut display wajib ditentukan.")]
        [Range(0, 999, ErrorMessage = "No urut harus bernilai antara 0 sampai 999.")]
        [Column("display_order")]
        public int DisplayOrder { get; set; }

        /// <summary>
        /// IsVisible and IsActive are separate flags, and both are true on a newly constructed
        /// menu.
        /// </summary>
        [Required]
        [Column("is_visible")]
        public bool IsVisible { get; set; } = true;

        [Required]
        [Column("is_active")]
        public bool IsActive { get; set; } = true;

        [Column("created_at")]
        public DateTime CreatedAt { get; set; } = DateTime.Now;

        [StringLength(50)]
        [Column("created_by")]
        public string? CreatedBy { get; set; } = string.Empty;

        [Column("updated_at")]
        public DateTime UpdatedAt { get; set; } = DateTime.Now;

        [StringLength(50)]
        [Column("updated_by")]
        public string? UpdatedBy { get; set; } = string.Empty;

        // ==================== NAVIGATION PROPERTY ====================
        [ForeignKey("ParentMenuId")]
        public virtual MenuModels? ParentMenu { get; set; }

        // Properti untuk menampung list anak-anaknya di memori (Tree)
        // Tanda [NotMapped] agar Entity Framework Core tidak mencoba menyimpannya ke database
        [NotMapped]
        public List<MenuModels> Children { get; set; } = new List<MenuModels>();
    }
}
