/*
 * Builds an Excel template in memory from a list of column configs and returns the .xlsx bytes as
 * a Base64 string. Row 1 holds bold, gray-filled, bordered headers and row 2 holds italic gray
 * sample values, with one column per config in list order. The work is synchronous and is wrapped
 * in a completed Task.
 */
using ClosedXML.Excel;
using CreditLife.Models.Shared;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace CreditLife.Services.Shared
{
    public class ExcelExportServices
    {
        public Task<string> GenerateTemplateFromConfigAsync(List<ExcelColumnConfig> columns, string sheetName = "Template")
        {
            using var workbook = new XLWorkbook();
            var worksheet = workbook.Worksheets.Add(sheetName);

            // 1. Header Row styles
            for (int i = 0; i < columns.Count; i++)
            {
                // ClosedXML cells are 1-based, so config i lands in column i+1.
                var cellHeader = worksheet.Cell(1, i + 1);
                cellHeader.Value = columns[i].Header;
                cellHeader.Style.Font.Bold = true;
                cellHeader.Style.Fill.BackgroundColor = XLColor.LightGray;
                cellHeader.Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            }

            // 2. Sample Contents data row
            for (int i = 0; i < columns.Count; i++)
            {
                var cellValue = worksheet.Cell(2, i + 1);
                var sample = columns[i].SampleValue;

                if (sample != null)
                {
                    // A DateTime is stored as a real date with a day/month/year display format.
                    // Any other sample goes through XLCellValue.FromObject, and a null sample
                    // leaves the cell empty but still styled.
                    if (sample is DateTime dt)
                    {
                        cellValue.Value = dt;
                        cellValue.Style.DateFormat.Format = "dd/MM/yyyy";
                    }
                    else
                    {
                        cellValue.Value = XLCellValue.FromObject(sample);
                    }
                }

                cellValue.Style.Font.Italic = true;
                cellValue.Style.Font.FontColor = XLColor.DimGray;
            }

            // 3. Auto-fit columns
            worksheet.Columns().AdjustToContents();

            using var stream = new MemoryStream();
            workbook.SaveAs(stream);
            var base64 = Convert.ToBase64String(stream.ToArray());
            return Task.FromResult(base64);
        }
    }
}
