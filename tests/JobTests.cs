/*
 * Checks the clock text format, the network speed readings, the tray menu and settings storage
 * against the real classes, without opening the clock window.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using zClock.Properties;

// The tray test and the settings test share zClock.Properties.Settings.Default.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace zClock.Tests;

public class JobTests
{
    [Fact]
    public void ClockTextFollowsTwelveHourAndSecondSettings()
    {
        XClock clock = new XClock();
        // A new XClock with no setters called is expected to give 24-hour time with seconds.
        AssertNowAs("HH:mm:ss", clock.GetClockTxt);

        clock.Set12HoursEnable(true);
        clock.SetSecondEnable(false);
        AssertNowAs("hh:mm", clock.GetClockTxt);
    }

    /// <summary>
    /// Now is formatted both before and after the call, so a second that ticks over between them
    /// does not fail the check.
    /// </summary>
    private static void AssertNowAs(string format, Func<string> getText)
    {
        string before = DateTime.Now.ToString(format);
        string text = getText();
        string after = DateTime.Now.ToString(format);
        Assert.Contains(text, new[] { before, after });
    }

    [Fact]
    public void NetSpeedGivesZeroBaselineThenTheTrafficSinceInMegabytes()
    {
        SendOverLoopback();
        // The first reading is a zero baseline, whatever traffic came before it.
        Assert.Equal("↓0K/s ↑0K/s", XNetSpeed.getNetSpeed());
        SendOverLoopback();
        // After about 2 MB more, each direction is expected in megabytes with one decimal place.
        Assert.Matches(@"^↓\d+\.\dM/s ↑\d+\.\dM/s$", XNetSpeed.getNetSpeed());
    }

    /// <summary>
    /// Sends 2 MB to a local socket, which the loopback interface counts as both sent and received.
    /// </summary>
    private static void SendOverLoopback()
    {
        using UdpClient receiver = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
        using UdpClient sender = new UdpClient();
        byte[] datagram = new byte[60000];
        // 35 datagrams of 60,000 bytes make 2,100,000 bytes, and each datagram fits within a
        // single UDP datagram's limit.
        for (int i = 0; i < 35; i++)
        {
            sender.Send(datagram, datagram.Length, (IPEndPoint)receiver.Client.LocalEndPoint);
        }
    }

    [Fact]
    public void TrayMenuTogglesTopmostAndCallsItsDelegates()
    {
        // Starts from stored not-topmost, so item 1 first shows the enable text that the first
        // assertion expects.
        XSettings.SaveTopmost(false);
        XNotifyIcon notifyIcon = new XNotifyIcon();
        bool? topmost = null;
        string called = "";
        notifyIcon.SetTopMost = enable => topmost = enable;
        notifyIcon.ShowSettingsWnd = () => called += "settings ";
        notifyIcon.ShowAboutWnd = () => called += "about ";
        // The exit delegate only records the call, so clicking Exit does not shut down the test
        // run.
        notifyIcon.Exit = () => called += "exit";
        // The tray icon is reached through its private field so the menu items can be clicked
        // without any UI.
        NotifyIcon trayIcon = (NotifyIcon)typeof(XNotifyIcon)
            .GetField("mNotifyIcon", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(notifyIcon);
        ToolStripItemCollection items = trayIcon.ContextMenuStrip.Items;

        Assert.Equal(Resources.notify_menu_topmost, items[1].Text);
        items[1].PerformClick();
        Assert.True(topmost);
        Assert.Equal(Resources.notify_menu_topmost_disable, items[1].Text);
        items[1].PerformClick();
        Assert.False(topmost);
        Assert.Equal(Resources.notify_menu_topmost, items[1].Text);

        items[0].PerformClick();
        items[2].PerformClick();
        items[3].PerformClick();
        Assert.Equal("settings about exit", called);
    }

    [Fact]
    public void SavedSettingComesBackFromDisk()
    {
        // A random value from 1 to 99,999 keeps a value left over from an earlier run from passing
        // by chance.
        double top = new Random().Next(1, 100000);
        XSettings.SaveWindowTop(top);
        // Reload discards the values held in memory and reads back the stored ones, so the check
        // passes only if the save reached storage.
        Settings.Default.Reload();
        Assert.Equal(top, XSettings.LoadWindowTop());
    }
}
