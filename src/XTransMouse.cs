/*
 * Changes a WPF window's Win32 extended style through user32 GetWindowLong and SetWindowLong.
 * Enable sets or clears the transparent bit, so that mouse input passes through a layered window
 * or reaches it again. DisableAltTab adds the tool-window bit, which keeps the window out of the
 * Alt+Tab list. Both read the current style first and change a single bit, leaving the others
 * intact.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace zClock;

internal class XTransMouse
{
    /// <summary>
    /// The Win32 values WS_EX_TRANSPARENT, WS_EX_TOOLWINDOW and GWL_EXSTYLE.
    /// </summary>
    private const int WsExTransparent = 32;

    private const int WsExTOOLWINDOW = 128;

    private const int GwlExstyle = -20;

    [DllImport("user32", EntryPoint = "SetWindowLong")]
    private static extern uint SetWindowLong(nint hwnd, int nIndex, uint dwNewLong);

    [DllImport("user32", EntryPoint = "GetWindowLong")]
    private static extern uint GetWindowLong(nint hwnd, int nIndex);

    public static void Enable(System.Windows.Window wnd, bool enable)
    {
        // WindowInteropHelper.Handle is zero until the native window exists, so call this only
        // after the window has been created.
        nint handle = new WindowInteropHelper(wnd).Handle;
        uint windowLong = GetWindowLong(handle, GwlExstyle);
        if (enable)
        {
            SetWindowLong(handle, GwlExstyle, windowLong | WsExTransparent);
        }
        else
        {
            // 0xFFFFFFDF has every bit set except 0x20, so only WsExTransparent is cleared.
            SetWindowLong(handle, GwlExstyle, windowLong & 0xFFFFFFDFu);
        }
    }

    public static void DisableAltTab(System.Windows.Window window)
    {
        nint handle = new WindowInteropHelper(window).Handle;
        uint windowLong = GetWindowLong(handle, GwlExstyle);
        SetWindowLong(handle, GwlExstyle, windowLong | WsExTOOLWINDOW);
    }
}
