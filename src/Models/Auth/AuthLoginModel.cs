using System.ComponentModel.DataAnnotations;

namespace CreditLife.Models.Auth
{
    /// <summary>
    /// The login form's fields, checked by the form's DataAnnotationsValidator.
    /// </summary>
    public class AuthLoginModel
    {
        [Required(ErrorMessage = "Username wajib diisi.")]
        public string Username { get; set; } = string.Empty;

        [Required(ErrorMessage = "Password wajib diisi.")]
        public string Password { get; set; } = string.Empty;
    }
}
