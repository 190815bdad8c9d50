/*
 * Checks a password for length of at least 6 and at least one ASCII upper-case letter, lower-case
 * letter and digit, returning only the first failing rule's message; null or whitespace-only input
 * passes.
 */
using System.Text.RegularExpressions;
using System.ComponentModel.DataAnnotations;

namespace CreditLife.Attributes;
public class StrongPasswordAttribute : ValidationAttribute
{
    protected override ValidationResult? IsValid(object? value, ValidationContext validationContext)
    {
        if (value == null || string.IsNullOrWhiteSpace(value.ToString())) return ValidationResult.Success;

        var password = value.ToString()!;
        // Each pattern succeeds if one matching character appears anywhere, e.g. "abcdE1"
        // satisfies all three.
        var hasNumber = new Regex(@"[0-9]+");
        var hasUpperChar = new Regex(@"[A-Z]+");
        var hasLowerChar = new Regex(@"[a-z]+");

        // Rules run in this order and stop at the first failure, so "abc" reports only the length
        // message.
        if (password.Length < 6)
            return new ValidationResult("Password harus minimal 6 karakter.");

        if (!hasUpperChar.IsMatch(password))
            return new ValidationResult("Password harus mengandung minimal 1 huruf besar.");

        if (!hasLowerChar.IsMatch(password))
            return new ValidationResult("Password harus mengandung minimal 1 huruf kecil.");

        if (!hasNumber.IsMatch(password))
            return new ValidationResult("Password harus mengandung minimal 1 angka.");

        return ValidationResult.Success;
    }
}
