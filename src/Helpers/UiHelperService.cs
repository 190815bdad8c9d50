using System.Security.Claims;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.JSInterop;

namespace CreditLife.Helpers;

/// <summary>
/// Wraps browser dialogs, modals and downloads through JS interop. Every call needs a live JS
/// runtime, so it fails during prerendering.
/// </summary>
public class UiHelperService
{
    private readonly IJSRuntime _js;

    public UiHelperService(IJSRuntime js)
    {
        _js = js;
    }

    // 1. KONFIRMASI
    public async Task<bool> ConfirmAsync(string title, string text, string confirmText = "Ya, Lanjutkan", bool isDanger = false)
    {
        string confirmButtonColor = isDanger ? "#ef4444" : "#4f46e5"; // Merah untuk bahaya, Ungu untuk biasa
        // The anonymous object is serialized as the options object for the page's global
        // Swal.fire, so its property names must match that API.
        var result = await _js.InvokeAsync<SwalResult>("Swal.fire", new
        {
            title,
            text,
            icon = "warning",
            showCancelButton = true,
            confirmButtonColor,
            cancelButtonText = "Batal",
            confirmButtonText = confirmText
        });
        // Only the IsConfirmed field of the returned object is read. Cancel, backdrop click or
        // timeout all give false.
        return result.IsConfirmed;
    }

    // 2. NOTIFIKASI SUKSES (Centang Hijau)
    public async Task ShowSuccessAsync(string title, string text = "")
    {
        // No button and a 1500 ms timer, so the dialog closes by itself. The returned Task does
        // not wait for the user.
        await _js.InvokeVoidAsync("Swal.fire", new
        {
            icon = "success",
            title,
            text,
            showConfirmButton = false, // Hilang otomatis
            timer = 1500
        });
    }

    // 3. NOTIFIKASI GAGAL (Silang Merah)
    public async Task ShowErrorAsync(string title, string text = "")
    {
        await _js.InvokeVoidAsync("Swal.fire", new
        {
            icon = "error",
            title,
            text
        });
    }

    // 4. AKSI MODAL BOOTSTRAP
    public async Task ShowModalAsync(string selector)
    {
        // Panggil fungsi JS manual untuk buka
        await _js.InvokeVoidAsync("manageModal", selector, "show");
    }

    /// <summary>
    /// Calls the page-defined manageModal function with "hide". The selector ("#id") must match the
    /// modal element on the page.
    /// </summary>
    public async Task HideModalAsync(string selector)
    {
        // Panggil fungsi JS manual untuk tutup
        await _js.InvokeVoidAsync("manageModal", selector, "hide");
    }

    /// <summary>
    /// base64Data must be plain Base64 with no data-URL prefix, since contentType is passed
    /// separately to the page's downloadFile function.
    /// </summary>
    public async Task DownloadFileFromBase64Async(string fileName, string contentType, string base64Data)
    {
        await _js.InvokeVoidAsync("downloadFile", fileName, contentType, base64Data);
    }

    // Class Helper untuk menampung balikan JS
    private class SwalResult { public bool IsConfirmed { get; set; } }
}
