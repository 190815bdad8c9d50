/*
 * Maps one row of partner_bank_accounts, a bank account owned by a branch record through
 * cabang_id. The Cabang navigation is the reverse side of PartnerCabangModels.PartnerBankAccounts,
 * and the error messages on the required fields are shown to the user as written.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CreditLife.Models.Partner
{
    [Table("partner_bank_accounts")]
    public class PartnerBankAccountModels
    {
        [Key]
        [Column("bank_account_id")]
        public int bank_account_id { get; set; }

        [Required]
        [Column("cabang_id")]
        public int cabang_id { get; set; }

        /// <summary>
        /// Required rejects empty strings by default, so the string.Empty initializers on these
        /// fields fail validation until a real value is set.
        /// </summary>
        [Required(ErrorMessage = "Nama bank wajib diisi.")]
        [StringLength(100)]
        [Column("bank_name")]
        public string bank_name { get; set; } = string.Empty;

        [Required(ErrorMessage = "Nama pemilik rekening wajib diisi.")]
        [StringLength(150)]
        [Column("account_name")]
        public string account_name { get; set; } = string.Empty;

        [Required(ErrorMessage = "Nomor rekening wajib diisi.")]
        [StringLength(50)]
        [Column("account_number")]
        public string account_number { get; set; } = string.Empty;

        /// <summary>
        /// A new account is in IDR unless the caller sets another code, which is capped at 10
        /// characters.
        /// </summary>
        [Required]
        [StringLength(10)]
        [Column("currency")]
        public string currency { get; set; } = "IDR";

        /// <summary>
        /// Every new object starts as the default account, and no attribute here limits a branch to
        /// a single default account.
        /// </summary>
        [Column("is_default")]
        public bool is_default { get; set; } = true;

        [Required]
        public bool is_active { get; set; } = true;

        public DateTime created_at { get; set; } = DateTime.Now;

        [StringLength(50)]
        public string created_by { get; set; } = string.Empty;

        public DateTime updated_at { get; set; } = DateTime.Now;

        [StringLength(50)]
        public string updated_by { get; set; } = string.Empty;

        // ==================== NAVIGATION PROPERTY ====================
        [ForeignKey("cabang_id")]
        public virtual PartnerCabangModels? Cabang { get; set; }
    }
}
