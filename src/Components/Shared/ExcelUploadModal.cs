/*
 * Shows a modal dialog that turns the first worksheet of an uploaded .xlsx file into a list of
 * TItem objects, lets the user pick rows, and passes the chosen valid items to OnSave. Columns is
 * the shared map for the whole flow: its Header values are matched against sheet headers during
 * parsing, its PropertyName values choose the TItem property to write and later to display, and
 * the export service receives it to build the template. A chosen file goes through
 * HandleFileChange, which buffers it and calls ParseExcelDynamicFromStream. The resulting Records
 * list decides which of three bodies renders and whether Save is enabled. ResetForm empties
 * Records and is wired to the close, cancel and re-upload buttons, which returns the dialog to the
 * drop zone.
 */
using CreditLife.Helpers;
using CreditLife.Models.Shared;
using CreditLife.Services.Shared;
using ClosedXML.Excel;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using System.Linq;
using System.Reflection;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace CreditLife.Components.Shared
{
    /// <summary>
    /// Generic upload dialog. Each TItem needs a public parameterless constructor, because rows are
    /// built with Activator.CreateInstance. If it has none, parsing throws and the dialog shows an
    /// error and returns to the drop zone.
    /// </summary>
    public class ExcelUploadModal<TItem> : ComponentBase, IDisposable
    {
        /// <summary>
        /// UI shows the error and success dialogs and starts the browser download, and ExcelExport
        /// builds the template workbook.
        /// </summary>
        [Inject] UiHelperService UI { get; set; }
        [Inject] ExcelExportServices ExcelExport { get; set; }

        [Parameter] public string ModalId { get; set; } = "excelUploadModal";
        [Parameter] public string Title { get; set; } = "Upload Excel";
        [Parameter] public bool ShowDownloadTemplate { get; set; } = true;

        // List konfigurasi kolom dari parent
        [Parameter] public List<ExcelColumnConfig> Columns { get; set; } = new();

        // Callback saat tombol simpan ditekan
        [Parameter] public EventCallback<List<TItem>> OnSave { get; set; }

        // Callback jika user ingin generate template sendiri (opsional)
        [Parameter] public EventCallback OnDownloadTemplate { get; set; }

        // Validator opsional untuk data TItem yang valid
        [Parameter] public Func<TItem, bool> Validator { get; set; } = _ => true;

        /// <summary>
        /// Parsed rows in sheet order. This same list instance is handed to the table as Items.
        /// HandleFileChange replaces it with a new list, while ResetForm and a parse failure clear
        /// it in place.
        /// </summary>
        private List<ExcelRecord<TItem>> Records = new();
        /// <summary>
        /// True while a workbook is being parsed. RenderBody shows the spinner instead of the drop
        /// zone or the table while it is set.
        /// </summary>
        private bool IsProcessing = false;
        /// <summary>
        /// Set by Dispose, which the renderer calls when the component is removed.
        /// SafeStateHasChanged checks it so that async work finishing later does not request
        /// renders.
        /// </summary>
        private bool _isDisposed = false;

        public void Dispose()
        {
            _isDisposed = true;
        }

        /// <summary>
        /// Save is enabled only with at least one selected row and no invalid row among the
        /// selected. For example, with 5 rows and the 4 valid ones selected it is true, but
        /// selecting the invalid fifth row in the table makes it false.
        /// </summary>
        private bool CanSave => SelectedCount > 0 && Records.Where(r => r.IsSelected).All(r => r.IsValid);
        private int SelectedCount => Records.Count(r => r.IsSelected);

        // --- UI: RENDER MODAL ---
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "modal fade");
            builder.AddAttribute(2, "id", ModalId);
            builder.AddAttribute(3, "tabindex", "-1");
            builder.AddAttribute(4, "aria-hidden", "true");
            // A static backdrop keeps Bootstrap from closing the dialog when the user clicks
            // outside it.
            builder.AddAttribute(5, "data-bs-backdrop", "static");

            builder.OpenElement(6, "div");
            builder.AddAttribute(7, "class", "modal-dialog modal-dialog-centered modal-xl modal-dialog-scrollable");

            builder.OpenElement(8, "div");
            builder.AddAttribute(9, "class", "modal-content border-0 shadow-lg");
            builder.AddAttribute(10, "style", "border-radius: 16px;");

            // Each part is drawn inside its own region, so RenderHeader, RenderBody and
            // RenderFooter can each number their frames from 0 without clashing with each other.
            builder.OpenRegion(11);
            RenderHeader(builder);
            builder.CloseRegion();

            builder.OpenRegion(12);
            RenderBody(builder);
            builder.CloseRegion();

            builder.OpenRegion(13);
            RenderFooter(builder);
            builder.CloseRegion();

            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
        }

        private void RenderHeader(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "modal-header bg-theme text-white px-4 py-3");

            builder.OpenElement(2, "div");
            builder.OpenElement(3, "h5");
            builder.AddAttribute(4, "class", "modal-title fw-bold mb-0");
            builder.AddContent(5, Title);
            builder.CloseElement();
            builder.AddMarkupContent(6, "<small class=\"text-white text-opacity-75\">Upload dan verifikasi data massal</small>");
            builder.CloseElement();

            builder.OpenElement(7, "button");
            builder.AddAttribute(8, "type", "button");
            builder.AddAttribute(9, "class", "btn-close btn-close-white");
            builder.AddAttribute(10, "data-bs-dismiss", "modal");
            // The button closes the dialog on the client through data-bs-dismiss and also runs
            // ResetForm, so reopening the dialog starts at the drop zone.
            builder.AddAttribute(11, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ResetForm));
            builder.CloseElement();

            builder.CloseElement();
        }

        private void RenderBody(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "modal-body p-0");

            // Three exclusive states: a spinner while parsing, the drop zone while there are no
            // records, and otherwise the review table.
            if (IsProcessing)
            {
                builder.AddMarkupContent(2, "<div class=\"text-center py-5\"><div class=\"spinner-border text-theme mb-3\" role=\"status\"></div><h6 class=\"text-muted\">Sedang memproses file...</h6></div>");
            }
            else if (!Records.Any())
            {
                builder.OpenElement(3, "label");
                builder.AddAttribute(4, "class", "d-flex flex-column align-items-center justify-content-center w-100 p-5 rounded-3 bg-light");
                builder.AddAttribute(5, "style", "border: 2px dashed #cbd5e1; cursor: pointer; min-height: 250px; transition: all 0.3s;");
                builder.AddAttribute(6, "onmouseover", "this.style.borderColor='#8b5cf6'; this.style.backgroundColor='#f3f0ff';");
                builder.AddAttribute(7, "onmouseout", "this.style.borderColor='#cbd5e1'; this.style.backgroundColor='#f8f9fa';");

                // The file input is hidden inside the label, so a click anywhere on the label
                // opens the file picker.
                builder.OpenComponent<InputFile>(8);
                builder.AddComponentParameter(9, "OnChange", EventCallback.Factory.Create<InputFileChangeEventArgs>(this, HandleFileChange));
                // ClosedXML reads only Open XML workbooks, so legacy .xls files are not offered.
                builder.AddComponentParameter(10, "accept", ".xlsx");
                builder.AddComponentParameter(11, "class", "d-none");
                builder.CloseComponent();

                builder.AddMarkupContent(12, "<i class=\"fas fa-file-excel fa-4x text-success mb-3\"></i>");
                builder.AddMarkupContent(13, "<h5 class=\"fw-bold text-secondary\">Drag & Drop file Excel di sini</h5>");
                builder.AddMarkupContent(14, "<p class=\"text-muted small mb-0\">Atau klik untuk memilih file dari komputer Anda</p>");
                builder.CloseElement();
            }
            else
            {
                // Method groups converted to RenderFragment delegates, which the table invokes to
                // draw its toolbar and its columns.
                RenderFragment toolbarActions = RenderToolbarActions;
                RenderFragment columns = RenderColumns;

                builder.OpenComponent<TableCapsule<ExcelRecord<TItem>>>(15);
                builder.AddComponentParameter(16, "Items", Records);
                // The table reports its full current selection, and HandleSelectionChanged applies
                // that selection to Records.
                builder.AddComponentParameter(17, "SelectedItemsChanged", EventCallback.Factory.Create<List<ExcelRecord<TItem>>>(this, HandleSelectionChanged));
                builder.AddAttribute(18, "ToolbarActions", toolbarActions);
                builder.AddAttribute(19, "ChildContent", columns);
                builder.CloseComponent();
            }

            builder.CloseElement();
        }

        private void RenderToolbarActions(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "button");
            builder.AddAttribute(1, "class", "btn btn-sm btn-outline-secondary");
            builder.AddAttribute(2, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ResetForm));
            builder.AddMarkupContent(3, "<i class=\"fas fa-redo-alt me-1\"></i> Upload Ulang");
            builder.CloseElement();
        }

        /// <summary>
        /// Emits one TableColumn per entry in Columns, in list order, followed by a VALIDATION
        /// column that shows each row's status.
        /// </summary>
        private void RenderColumns(RenderTreeBuilder builder)
        {
            // Kolom dinamis sesuai konfigurasi
            foreach (var col in Columns)
            {
                // Each template captures its own col, because a foreach variable is fresh on every
                // iteration. On every render it reads the property named by col.PropertyName from
                // the record's Data through reflection and formats it with col.Format.
                RenderFragment<ExcelRecord<TItem>> cellTemplate = context => cell =>
                {
                    cell.OpenElement(0, "span");
                    cell.AddAttribute(1, "class", col.CssClass);
                    cell.AddContent(2, FormatValue(GetPropertyValue(context.Data, col.PropertyName), col.Format));
                    cell.CloseElement();
                };

                builder.OpenComponent<TableColumn<ExcelRecord<TItem>>>(0);
                builder.AddComponentParameter(1, "Title", col.Header);
                builder.AddAttribute(2, "CellTemplate", cellTemplate);
                builder.CloseComponent();
            }

            // Kolom status validasi
            RenderFragment<ExcelRecord<TItem>> validationTemplate = context => cell =>
            {
                // Invalid rows show the Error badge plus ErrorMessage. That message lists failed
                // cells as "Header: value" joined by "; ", and it is empty when only Validator
                // rejected the row.
                if (context.IsValid)
                {
                    cell.AddMarkupContent(0, "<span class=\"badge bg-success bg-opacity-10 text-success rounded-pill\"><i class=\"fas fa-check-circle me-1\"></i> Valid</span>");
                }
                else
                {
                    cell.AddMarkupContent(1, "<span class=\"badge bg-danger bg-opacity-10 text-danger rounded-pill\"><i class=\"fas fa-exclamation-circle me-1\"></i> Error</span>");
                    // Cells that could not be converted, named by their header.
                    cell.OpenElement(2, "small");
                    cell.AddAttribute(3, "class", "d-block text-danger");
                    cell.AddContent(4, context.ErrorMessage);
                    cell.CloseElement();
                }
            };

            // Sequence numbers continue after the loop's 0 to 2, so this column's frames stay
            // distinct from the repeated column frames.
            builder.OpenComponent<TableColumn<ExcelRecord<TItem>>>(3);
            builder.AddComponentParameter(4, "Title", "VALIDATION");
            builder.AddAttribute(5, "CellTemplate", validationTemplate);
            builder.CloseComponent();
        }

        private void RenderFooter(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "modal-footer bg-light px-4 py-3 d-flex justify-content-between");

            builder.OpenElement(2, "div");
            // Without ShowDownloadTemplate the left div stays empty, and justify-content-between
            // still keeps Cancel and Save at the right edge.
            if (ShowDownloadTemplate)
            {
                builder.OpenElement(3, "button");
                builder.AddAttribute(4, "type", "button");
                builder.AddAttribute(5, "class", "btn btn-outline-primary bg-white shadow-sm");
                builder.AddAttribute(6, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, DownloadTemplateInternal));
                builder.AddMarkupContent(7, "<i class=\"fas fa-file-excel me-1 text-success\"></i> Download Template");
                builder.CloseElement();
            }
            builder.CloseElement();

            builder.OpenElement(8, "div");

            builder.OpenElement(9, "button");
            builder.AddAttribute(10, "type", "button");
            builder.AddAttribute(11, "class", "btn btn-light border shadow-sm me-2");
            builder.AddAttribute(12, "data-bs-dismiss", "modal");
            builder.AddAttribute(13, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, ResetForm));
            builder.AddContent(14, "Batal");
            builder.CloseElement();

            // Save appears only when there are records, with a label such as "Simpan (3
            // Terpilih)". When CanSave is false the disabled attribute is written, and when it is
            // true Blazor leaves the attribute out.
            if (Records.Any())
            {
                builder.OpenElement(15, "button");
                builder.AddAttribute(16, "type", "button");
                builder.AddAttribute(17, "class", "btn btn-theme shadow-sm");
                builder.AddAttribute(18, "disabled", !CanSave);
                builder.AddAttribute(19, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, SubmitData));
                builder.AddAttribute(20, "style", "background: #4f46e5; border: none; color: white;");
                builder.AddMarkupContent(21, "<i class=\"fas fa-save me-1\"></i> Simpan (");
                builder.AddContent(22, SelectedCount);
                builder.AddMarkupContent(23, " Terpilih)");
                builder.CloseElement();
            }

            builder.CloseElement();
            builder.CloseElement();
        }

        // --- LOGIC: FILE HANDLING ---
        private async Task HandleFileChange(InputFileChangeEventArgs e)
        {
            // Without a file the handler ends and no state changes.
            var file = e.File;
            if (file == null) return;

            // The whole upload is copied into memory first, so the workbook can be opened from
            // position 0 of the stream. The buffer is disposed when the handler returns, which
            // happens after parsing.
            using var ms = new MemoryStream();
            // A file over the 10 MB limit or a failed read lands in the catch below. That catch
            // shows an error and returns, leaving Records and IsProcessing as they were.
            try
            {
                // 1. Baca stream dengan aman
                using var fileStream = file.OpenReadStream(maxAllowedSize: 10 * 1024 * 1024); // 10MB
                await fileStream.CopyToAsync(ms);
                ms.Position = 0;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error reading file stream: " + ex.Message);
                await UI.ShowErrorAsync("Gagal Upload", "Terjadi kesalahan: " + ex.Message);
                return;
            }

            // The spinner is turned on only after the bytes are in memory, and it is turned off in
            // finally whether parsing succeeds or fails.
            IsProcessing = true;
            SafeStateHasChanged();

            try
            {
                // 2. Proses parsing stream dinamis
                Records = await ParseExcelDynamicFromStream(ms);

                // Auto select semua yang valid
                foreach (var r in Records)
                    r.IsSelected = r.IsValid;

                // Beri waktu browser untuk bernafas/render sebelum lepas
                await Task.Yield();
                SafeStateHasChanged();
            }
            catch (Exception ex)
            {
                // Catch error parsing, tapi jangan biarkan modal crash
                Console.WriteLine("Error parsing excel: " + ex.Message);
                // Records still holds the previous list when parsing throws, so clearing it sends
                // the dialog back to the drop zone once the error is closed.
                Records.Clear();
                await UI.ShowErrorAsync("Gagal Upload", "File tidak dapat dibaca: " + ex.Message);
            }
            finally
            {
                IsProcessing = false;
                SafeStateHasChanged();
            }
        }

        // --- LOGIC CORE: DYNAMIC EXCEL PARSING DARI STREAM ---
        private async Task<List<ExcelRecord<TItem>>> ParseExcelDynamicFromStream(Stream stream)
        {
            var results = new List<ExcelRecord<TItem>>();

            // Only the first worksheet is read. A workbook without a worksheet or without used
            // rows yields an empty list, so the drop zone stays on screen.
            using var workbook = new XLWorkbook(stream);
            var worksheet = workbook.Worksheets.FirstOrDefault();
            if (worksheet == null) return results;

            var rows = worksheet.RowsUsed();
            if (!rows.Any()) return results;

            // The first used row is the header, even when empty rows come before it in the sheet,
            // and every used row after it is treated as data.
            var headerRow = rows.First();
            // Header cells are scanned up to the last used cell of the header row. If that row had
            // no used cell this gives 0, and nothing is mapped.
            int lastColHeader = headerRow.LastCellUsed()?.Address.ColumnNumber ?? 0;

            var mapping = new Dictionary<int, PropertyInfo>();
            var type = typeof(TItem);

            // Builds a map from sheet column number to property. A trimmed header such as " nama "
            // matches the first Columns entry whose Header equals it ignoring case. That entry
            // then needs a writable public instance property of its PropertyName, also matched
            // ignoring case. Cells under unmatched headers are never read, and two sheet columns
            // with the same header map to the same property.
            for (int colIdx = 1; colIdx <= lastColHeader; colIdx++)
            {
                var headerName = headerRow.Cell(colIdx).GetString()?.Trim();
                if (string.IsNullOrEmpty(headerName)) continue;
                var colConfig = Columns.FirstOrDefault(c => string.Equals(c.Header, headerName, StringComparison.OrdinalIgnoreCase));
                if (colConfig == null || string.IsNullOrEmpty(colConfig.PropertyName)) continue;
                var prop = type.GetProperty(colConfig.PropertyName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (prop != null && prop.CanWrite) mapping[colIdx] = prop;
            }

            foreach (var row in rows.Skip(1))
            {
                // A row with no used cell is skipped and produces no record.
                if (!row.CellsUsed().Any()) continue;

                // A fresh item is created for each row, and only the mapped columns are written
                // into it.
                var dataItem = Activator.CreateInstance<TItem>();
                var errors = new List<string>();
                foreach (var map in mapping)
                {
                    // Every cell is read as trimmed text. For example, the cell "abc" under the
                    // header "Umur" mapped to an int property fails conversion and adds "Umur:
                    // abc" to the row's errors.
                    var cellValue = row.Cell(map.Key).GetString()?.Trim();
                    // An empty cell leaves the property at its default value; a cell that cannot
                    // convert makes the row invalid.
                    if (!string.IsNullOrEmpty(cellValue) && !SetPropertyValue(dataItem, map.Value, cellValue))
                        errors.Add(headerRow.Cell(map.Key).GetString().Trim() + ": " + cellValue);
                }

                // The validator sees the item after every mapped cell is applied; a row with a
                // failed conversion is invalid whatever it says.
                bool isValid = errors.Count == 0 && Validator(dataItem);
                // Valid rows start selected and invalid rows start unselected. ErrorMessage holds
                // the errors joined with "; ", or an empty string when there were none.
                results.Add(new ExcelRecord<TItem> { IsValid = isValid, IsSelected = isValid, Data = dataItem, ErrorMessage = string.Join("; ", errors) });
            }

            return results;
        }

        /// <summary>
        /// Converts trimmed cell text to the property's type and reports whether it worked.
        /// Nullable properties use their underlying type. Convert.ChangeType uses the current
        /// culture, so how "1.5" converts to a decimal depends on that culture's decimal separator.
        /// Types that have no conversion from string, such as enums, fail, and any exception from
        /// the conversion or the setter yields false.
        /// </summary>
        private bool SetPropertyValue(object target, PropertyInfo propInfo, string value)
        {
            try
            {
                Type targetType = Nullable.GetUnderlyingType(propInfo.PropertyType) ?? propInfo.PropertyType;
                object convertedValue;

                if (targetType == typeof(bool))
                {
                    // Booleans never fail. Only "1" or "true" in any letter case give true, and
                    // any other text, such as "yes" or "0", gives false.
                    convertedValue = value == "1" || value.Equals("true", StringComparison.OrdinalIgnoreCase);
                }
                else
                {
                    // A conversion failure returns false below, so the caller marks the row invalid.
                    convertedValue = Convert.ChangeType(value, targetType);
                }
                propInfo.SetValue(target, convertedValue);
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Returns null for a null target, an empty name or a property that does not exist, and
        /// FormatValue renders that null as empty text.
        /// </summary>
        private object? GetPropertyValue(object? target, string propertyName)
        {
            if (target == null || string.IsNullOrEmpty(propertyName)) return null;

            var prop = target.GetType().GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            return prop?.GetValue(target);
        }

        /// <summary>
        /// The table's list replaces the selection wholesale: each record is selected exactly when
        /// the list contains it. Invalid rows can therefore be selected, and selecting one disables
        /// Save through CanSave.
        /// </summary>
        private void HandleSelectionChanged(List<ExcelRecord<TItem>> selectedItems)
        {
            foreach (var r in Records)
            {
                r.IsSelected = selectedItems.Contains(r);
            }
            SafeStateHasChanged();
        }

        // --- LOGIC ACTION ---
        private async Task SubmitData()
        {
            // Filters on IsValid as well as IsSelected, so OnSave receives a new list holding only
            // the valid, selected items. ResetForm runs after the callback completes, and it is
            // not reached if OnSave throws.
            var validData = Records.Where(r => r.IsSelected && r.IsValid).Select(r => r.Data).ToList();
            await OnSave.InvokeAsync(validData);
            ResetForm();
        }

        /// <summary>
        /// The service builds the workbook from Columns and returns it as base64. A null or blank
        /// Title gives "Template_Template.xlsx", and a Title of "Data Nasabah" gives
        /// "Template_Data_Nasabah.xlsx". Any failure shows an error dialog instead of the success
        /// message.
        /// </summary>
        private async Task DownloadTemplateInternal()
        {
            try
            {
                // Panggil service karena seluruh implementasi I/O file sudah ditarik ke Services
                string base64 = await ExcelExport.GenerateTemplateFromConfigAsync(Columns, Title ?? "Template");

                string safeTitle = string.IsNullOrWhiteSpace(Title) ? "Template" : Title;
                string fileName = "Template_" + safeTitle.Replace(" ", "_") + ".xlsx";

                await UI.DownloadFileFromBase64Async(fileName, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", base64);
                await UI.ShowSuccessAsync("Download Berhasil", "Template Excel berhasil diunduh.");
            }
            catch (Exception ex)
            {
                await UI.ShowErrorAsync("Gagal Download", "Terjadi kesalahan: " + ex.Message);
            }
        }

        /// <summary>
        /// Public so that the parent can also return the dialog to the drop zone. Clearing in place
        /// empties the same list that the table holds as Items.
        /// </summary>
        public void ResetForm()
        {
            Records.Clear();
            IsProcessing = false;
            SafeStateHasChanged();
        }

        // --- HELPER STATE HANDLING ---
        private void SafeStateHasChanged()
        {
            // Render requests go through InvokeAsync so that calls made after an await run on the
            // renderer's context. The returned task is not awaited, and no render is requested
            // once Dispose has run.
            if (!_isDisposed) InvokeAsync(StateHasChanged);
        }

        // --- LOGIC FORMATTING VALUE ---
        private string FormatValue(object? value, string format)
        {
            // Null becomes empty text. The format is applied only to IFormattable values, with the
            // current culture because the provider is null. For example, 1500m with "N0" gives
            // "1,500" under an English culture, while values that are not IFormattable ignore the
            // format.
            if (value == null) return string.Empty;

            if (string.IsNullOrEmpty(format))
                return value.ToString() ?? string.Empty;

            if (value is IFormattable formattable)
            {
                return formattable.ToString(format, null);
            }

            return value.ToString() ?? string.Empty;
        }
    }
}
