/*
 * Puts a tray icon with a four-item context menu in the notification area and turns menu clicks
 * into calls on public callback fields. ResetMenu rebuilds the items and reads the topmost setting
 * from XSettings to choose that item's label, which names the action the click will take.
 */
using System.Windows;
using System.Windows.Forms;
using System.Windows.Threading;
using zClock.Properties;

namespace zClock;

internal class XNotifyIcon
{
    public delegate void XNotifyIcon_SetTopMost(bool enable);

    public delegate void XNotifyIcon_ShowSettingsWnd();

    public delegate void xNotifyIcon_ShowAboutWnd();

    public delegate void xNotifyIcon_Exit();

    private System.Windows.Forms.NotifyIcon mNotifyIcon;

    /// <summary>
    /// These callbacks run without null checks, so the owner must assign each one before the menu
    /// can be used.
    /// </summary>
    public XNotifyIcon_SetTopMost SetTopMost;

    public XNotifyIcon_ShowSettingsWnd ShowSettingsWnd;

    public xNotifyIcon_ShowAboutWnd ShowAboutWnd;

    public xNotifyIcon_Exit Exit;

    public XNotifyIcon()
    {
        mNotifyIcon = new System.Windows.Forms.NotifyIcon();
        mNotifyIcon.Icon = Resources.notify;
        mNotifyIcon.ContextMenuStrip = new ContextMenuStrip();
        ResetMenu();
    }

    /// <summary>
    /// Item order is fixed as settings, topmost, about and exit; OnMenuSetTopmost relabels the
    /// topmost item by index 1, so inserting an item before it breaks the toggle.
    /// </summary>
    public void ResetMenu()
    {
        mNotifyIcon.ContextMenuStrip.Items.Clear();
        mNotifyIcon.ContextMenuStrip.Items.Add(Resources.notify_menu_settings, null, OnMenuSettings);
        string text = (XSettings.LoadTopmost() ? Resources.notify_menu_topmost_disable : Resources.notify_menu_topmost);
        mNotifyIcon.ContextMenuStrip.Items.Add(text, null, OnMenuSetTopmost);
        mNotifyIcon.ContextMenuStrip.Items.Add(Resources.notify_menu_about, null, OnMenuAbout);
        mNotifyIcon.ContextMenuStrip.Items.Add(Resources.notify_menu_exit, null, OnMenuExit);
    }

    public void show()
    {
        mNotifyIcon.Visible = true;
    }

    private void OnMenuSettings(object sender, System.EventArgs eventArgs)
    {
        ShowSettingsWnd();
    }

    private void OnMenuSetTopmost(object sender, System.EventArgs eventArgs)
    {
        // ToolStripItem.ToString returns the item text, so the current label tells which state the
        // click switches from; a label that matches neither resource does nothing.
        if (sender.ToString().Equals(Resources.notify_menu_topmost))
        {
            SetTopMost(true);
            mNotifyIcon.ContextMenuStrip.Items[1].Text = Resources.notify_menu_topmost_disable;
        }
        else if (sender.ToString().Equals(Resources.notify_menu_topmost_disable))
        {
            SetTopMost(false);
            mNotifyIcon.ContextMenuStrip.Items[1].Text = Resources.notify_menu_topmost;
        }
    }

    private void OnMenuAbout(object sender, System.EventArgs eventArgs)
    {
        ShowAboutWnd();
    }

    private void OnMenuExit(object sender, System.EventArgs eventArgs)
    {
        // Hidden first, or the icon stays in the tray after the program has closed.
        mNotifyIcon.Visible = false;
        Exit();
    }
}
