/*
 * Maps partner_cabangs, a branch record under a partner through partner_id, and acts as the parent
 * for addresses, contacts, bank accounts, licenses and consents. The address, bank account and
 * consent classes point back to it with their own cabang_id and Cabang navigation. EF Core pairs
 * each collection with that navigation by convention, so a child added to a collection gets this
 * branch's cabang_id when saved.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;

namespace CreditLife.Models.Partner
{
    [Table("partner_cabangs")]
    public class PartnerCabangModels
    {
        [Key]
        [Column("cabang_id")]
        public int cabang_id { get; set; }

        [Required]
        [Column("partner_id")]
        public int partner_id { get; set; }

        [Required]
        [StringLength(20)]
        [Column("branch_code")]
        public string branch_code { get; set; } = string.Empty;

        [Required]
        [StringLength(150)]
        [Column("branch_name")]
        public string branch_name { get; set; } = string.Empty;

        /// <summary>
        /// A new branch is not a head office unless this is set, and nothing here limits a partner
        /// to one head office.
        /// </summary>
        [Column("is_head_office")]
        public bool is_head_office { get; set; } = false;

        [Required]
        public bool is_active { get; set; } = true;

        public DateTime created_at { get; set; } = DateTime.Now;

        [StringLength(50)]
        public string created_by { get; set; } = string.Empty;

        public DateTime updated_at { get; set; } = DateTime.Now;

        [StringLength(50)]
        public string updated_by { get; set; } = string.Empty;

        // ==================== NAVIGATION PROPERTIES ====================
        [ForeignKey("partner_id")]
        public virtual PartnerModels? Partner { get; set; }

        /// <summary>
        /// The collections start as empty lists, so a new or unloaded branch gives an empty
        /// collection instead of null. EF Core fills them only when they are loaded, for example
        /// with Include.
        /// </summary>
        public virtual ICollection<PartnerAddressModels> PartnerAddresses { get; set; } = new List<PartnerAddressModels>();
        public virtual ICollection<PartnerContactModels> PartnerContacts { get; set; } = new List<PartnerContactModels>();
        public virtual ICollection<PartnerBankAccountModels> PartnerBankAccounts { get; set; } = new List<PartnerBankAccountModels>();
        public virtual ICollection<PartnerLicenseModels> PartnerLicenses { get; set; } = new List<PartnerLicenseModels>();
        public virtual ICollection<PartnerConsentModels> PartnerConsents { get; set; } = new List<PartnerConsentModels>();
    }
}
