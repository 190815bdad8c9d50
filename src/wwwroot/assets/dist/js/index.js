// App-wide helpers called from .NET through IJSRuntime (see Helpers/UiHelperService.cs).
// Loaded after the Bootstrap bundle (assets/app/js/app.min.js), which defines the global `bootstrap`.

/**
 * Shows or hides ("show" | "hide") the Bootstrap 5 modal that the selector ("#id") matches.
 */
window.manageModal = function (selector, action) {
    var modal = bootstrap.Modal.getOrCreateInstance(document.querySelector(selector));
    if (action === 'hide') modal.hide(); else modal.show();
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
