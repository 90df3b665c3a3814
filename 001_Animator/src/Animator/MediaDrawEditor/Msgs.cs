namespace Animator.MediaDrawEditor
{
    /// <summary>
    /// Window messages of the clipboard-viewer chain (see User32).
    /// </summary>
    public enum Msgs
    {
        WM_DRAWCLIPBOARD = 0x0308,
        WM_CHANGECBCHAIN = 0x030D
    }
}
