/*
 * Renders an alert that describes limited module permissions from four boolean flags. It renders
 * nothing when the user cannot view the module, or when create, edit and delete are all granted.
 * The remaining cases split into two looks: read-only when none of create, edit or delete is
 * granted, and partial otherwise. Every color, icon, title, badge and message property switches on
 * IsReadOnly, and in the partial case the message names the actions built by GetAllowedActions.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using System.Collections.Generic;

namespace CreditLife.Components.Shared;

public class PermissionNote : ComponentBase
{
    [Parameter] public bool CanView { get; set; }
    [Parameter] public bool CanCreate { get; set; }
    [Parameter] public bool CanEdit { get; set; }
    [Parameter] public bool CanDelete { get; set; }

    /// <summary>
    /// CanView takes part in neither test. For example, CanView false with all three flags false
    /// counts as read-only here, but BuildRenderTree still renders nothing.
    /// </summary>
    private bool IsFullAccess => CanCreate && CanEdit && CanDelete;
    private bool IsReadOnly => !CanCreate && !CanEdit && !CanDelete;

    private string BorderAccentColor => IsReadOnly ? "#3b82f6" : "#f59e0b";
    private string IconBgColor => IsReadOnly ? "#eff6ff" : "#fffbeb";
    private string AlertBgClass => IsReadOnly ? "bg-primary bg-opacity-10" : "bg-warning bg-opacity-10";
    private string IconTextColor => IsReadOnly ? "text-primary" : "text-warning";
    private string TitleTextColor => IsReadOnly ? "text-primary-emphasis" : "text-warning-emphasis";
    private string AlertIcon => IsReadOnly ? "fad fa-eye" : "fad fa-shield-alt";
    private string AlertTitle => IsReadOnly ? "Mode Lihat Saja (Read-Only)" : "Akses Fitur Terbatas";
    private string BadgeText => IsReadOnly ? "RESTRICTED" : "PARTIAL";

    /// <summary>
    /// Example: CanCreate and CanDelete give "menambah dan menghapus". The action list is never
    /// empty in this branch, because not being read-only requires at least one flag.
    /// </summary>
    private string AlertMessage =>
        IsReadOnly
        ? $"Anda kocak sekali jika di lihat tidak memiliki kewenangan untuk memodifikasi data pada modul ini. Hubungi IT / Administrator bila Anda memerlukan hak akses penuh."
        : $"Kewenangan Anda pada modul ini dibatasi. Anda hanya diizinkan untuk {string.Join(" dan ", GetAllowedActions()).ToLower()} data. Fitur lainnya telah dinonaktifkan oleh sistem.";

    private List<string> GetAllowedActions()
    {
        List<string> actions = new();
        if (CanCreate) actions.Add("Menambah");
        if (CanEdit) actions.Add("Mengubah");
        if (CanDelete) actions.Add("Menghapus");
        return actions;
    }

    /// <summary>
    /// Returning before any frame is added leaves no markup at all.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Catatan hanya tampil bila user bisa melihat modul tapi aksesnya tidak penuh
        if (!CanView || IsFullAccess) return;

        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "col-12");

        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", $"alert {AlertBgClass} border-0 shadow-sm d-flex align-items-start p-3 rounded-3");
        // border-0 removes the element's borders with !important, so the left accent also needs
        // !important to show.
        builder.AddAttribute(4, "style", $"border-left: 4px solid {BorderAccentColor} !important; transition: all 0.3s ease;");

        // Ikon
        builder.OpenElement(5, "div");
        builder.AddAttribute(6, "class", "me-3 mt-1");
        builder.OpenElement(7, "div");
        builder.AddAttribute(8, "class", "d-flex align-items-center justify-content-center rounded-circle");
        builder.AddAttribute(9, "style", $"width: 40px; height: 40px; background-color: {IconBgColor};");
        builder.OpenElement(10, "i");
        builder.AddAttribute(11, "class", $"{AlertIcon} fs-5 {IconTextColor}");
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();

        // Judul, badge dan pesan
        builder.OpenElement(12, "div");
        builder.AddAttribute(13, "class", "flex-grow-1");

        builder.OpenElement(14, "div");
        builder.AddAttribute(15, "class", "d-flex align-items-center mb-1");
        builder.OpenElement(16, "h6");
        builder.AddAttribute(17, "class", $"fw-bold mb-0 {TitleTextColor}");
        builder.AddAttribute(18, "style", "letter-spacing: -0.3px;");
        builder.AddContent(19, AlertTitle);
        builder.CloseElement();
        builder.OpenElement(20, "span");
        builder.AddAttribute(21, "class", "badge rounded-pill ms-2");
        builder.AddAttribute(22, "style", $"background-color: {BorderAccentColor}; font-size: 0.65rem;");
        builder.AddContent(23, BadgeText);
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(24, "p");
        builder.AddAttribute(25, "class", "mb-0 text-muted small");
        builder.AddAttribute(26, "style", "line-height: 1.5;");
        builder.AddContent(27, AlertMessage);
        builder.CloseElement();

        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
    }
}
