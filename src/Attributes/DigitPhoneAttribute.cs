/*
 * Validates a phone value: its text must be exactly 12 characters, all digits, while null, empty
 * or whitespace-only input passes.
 */
using System.ComponentModel.DataAnnotations;

namespace CreditLife.Attributes;
public class DigitPhoneAttribute : ValidationAttribute
{
    protected override ValidationResult? IsValid(object? value, ValidationContext validationContext)
    {
        if (value == null || string.IsNullOrWhiteSpace(value.ToString())) return ValidationResult.Success;

        // Length is checked first, so a 13-digit value gets the length message; char.IsDigit also
        // accepts Unicode decimal digits outside 0-9.
        string stringValue = value.ToString()!;

        // Validasi panjang harus tepat 12 digit
        if (stringValue.Length != 12)
            return new ValidationResult("Nomor telepon wajib tepat 12 digit.");

        // Validasi apakah semua karakternya adalah angka (0-9)
        if (!stringValue.All(char.IsDigit))
            return new ValidationResult("Nomor telepon hanya boleh berisi angka.");

        return ValidationResult.Success;
    }
}
