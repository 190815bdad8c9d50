// App-wide helpers called from .NET through IJSRuntime (see Helpers/UiHelperService.cs).
// Loaded after the Bootstrap bundle (assets/app/js/app.min.js), which defines the global `bootstrap`.

/**
 * Shows or hides a Bootstrap 5 modal.
 * selector: a CSS selector such as "#userRoleModal"; a bare id ("userRoleModal") also works.
 * action: "show" or "hide" (also "toggle").
 */
window.manageModal = function (selector, action) {
    var el = null;
    if (selector) {
        el = document.getElementById(String(selector).replace(/^#/, ''));
        if (!el) {
            try { el = document.querySelector(selector); } catch (e) { el = null; }
        }
    }
    if (!el) {
        console.warn('manageModal: no element matches', selector);
        return;
    }
    var modal = bootstrap.Modal.getOrCreateInstance(el);
    switch (String(action || 'show').toLowerCase()) {
        case 'hide': modal.hide(); break;
        case 'toggle': modal.toggle(); break;
        default: modal.show(); break;
    }
};

/**
 * Saves a file sent from .NET as plain Base64 (no "data:" prefix).
 */
window.downloadFile = function (fileName, contentType, base64) {
    var binary = atob(base64 || '');
    var bytes = new Uint8Array(binary.length);
    for (var i = 0; i < binary.length; i++) {
        bytes[i] = binary.charCodeAt(i);
    }
    var blob = new Blob([bytes], { type: contentType || 'application/octet-stream' });
    var url = URL.createObjectURL(blob);
    var a = document.createElement('a');
    a.href = url;
    a.download = fileName || 'download';
    a.style.display = 'none';
    document.body.appendChild(a);
    a.click();
    a.remove();
    setTimeout(function () { URL.revokeObjectURL(url); }, 1000);
};

/**
 * Calls dotNetRef.SignOutIdle() once the page has had no user activity for timeoutMs. A later
 * call (a new layout instance) takes over the one timer.
 */
var idleTimer = { ref: null, timeoutMs: 0, handle: 0 };
function restartIdleTimer() {
    clearTimeout(idleTimer.handle);
    idleTimer.handle = setTimeout(function () { idleTimer.ref.invokeMethodAsync('SignOutIdle'); }, idleTimer.timeoutMs);
}
['mousemove', 'mousedown', 'keydown', 'scroll', 'touchstart'].forEach(function (name) {
    document.addEventListener(name, function () { if (idleTimer.ref) restartIdleTimer(); }, { passive: true });
});
window.startIdleTimer = function (dotNetRef, timeoutMs) {
    idleTimer.ref = dotNetRef;
    idleTimer.timeoutMs = timeoutMs;
    restartIdleTimer();
};
