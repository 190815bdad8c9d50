/*
 * Rejects a value whose lower-cased text contains either blocked substring anywhere, even inside a
 * longer word; null passes unchecked.
 */
using System.ComponentModel.DataAnnotations;

namespace CreditLife.Attributes;
public class NoForbiddenWordsAttribute : ValidationAttribute
{
    protected override ValidationResult? IsValid(object? value, ValidationContext validationContext)
    {
        if (value != null)
        {
            // Lower-casing makes the match case-insensitive, e.g. "SuperAdmin1" becomes
            // "superadmin1" and fails on "admin".
            string stringValue = value.ToString()!.ToLower();

            // Jika mencakup kata terlarang
            if (stringValue.Contains("admin") || stringValue.Contains("root"))
            {
                return new ValidationResult("Username tidak boleh mengandung kata 'admin' atau 'root'.");
            }
        }

        return ValidationResult.Success;
    }
}
