/*
 * Describes one spreadsheet column: its header text, the model property it maps to, a format, a
 * CSS class and a sample value.
 */
namespace CreditLife.Models.Shared
{
    public class ExcelColumnConfig
    {
        public string Header { get; set; } = string.Empty;
        public string PropertyName { get; set; } = string.Empty;
        public string Format { get; set; }
        public string CssClass { get; set; }
        public object SampleValue { get; set; }
    }
}
