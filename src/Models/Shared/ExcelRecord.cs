namespace CreditLife.Models.Shared
{
    /// <summary>
    /// Generic wrapper untuk row hasil import Excel.
    /// Menyimpan data bertipe T, status seleksi, dan status validasi.
    /// </summary>
    /// <typeparam name="T">Tipe model (misal: ComplianceModels, CoverageModels)</typeparam>
    public class ExcelRecord<T>
    {
        public T Data { get; set; }
        /// <summary>
        /// Rows start selected and valid; the import is expected to clear IsValid and fill
        /// ErrorMessage for rows that fail checks.
        /// </summary>
        public bool IsSelected { get; set; } = true;
        public bool IsValid { get; set; } = true;
        public string ErrorMessage { get; set; } = string.Empty;
    }
}
