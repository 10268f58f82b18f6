/*
 * Shows a clock, and optionally a network speed line, in a window whose position, topmost state,
 * colours, opacity and font are read from XSettings in the constructor. Once the window has
 * loaded, it creates the tray icon and a one-second timer that refreshes the text. The tray's
 * topmost toggle and each SettingsWindow handler apply a change to the window or clock and then
 * pass it to an XSettings save call, so what is shown and what is stored change together.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace zClock;

/// <summary>
/// The clock window. It joins the clock text, the network speed line, the tray icon and the
/// settings window, and applies and saves every change that they report.
/// </summary>
public partial class MainWindow : Window
{
    private XClock mClock = new XClock();

    /// <summary>
    /// Created in Window_Loaded, not here, so it is null until then; the topmost handler in
    /// ShowSettingsWnd calls into it.
    /// </summary>
    private XNotifyIcon mNotifyIcon;

    private DispatcherTimer mTimer = new DispatcherTimer();

    /// <summary>
    /// Colour and opacity are kept on separate brushes for the background and the text, so each
    /// can be set on its own.
    /// </summary>
    private SolidColorBrush mBackgroundBrush = new SolidColorBrush();

    private SolidColorBrush mFontBrush = new SolidColorBrush();

    public MainWindow()
    {
        InitializeComponent();
        // The window keeps these brush instances, so later changes to their Color or Opacity,
        // below or in the settings handlers, repaint without Background or Foreground being set
        // again.
        Background = mBackgroundBrush;
        Foreground = mFontBrush;
        Top = XSettings.LoadWindowTop();
        Left = XSettings.LoadWindowLeft();
        Topmost = XSettings.LoadTopmost();
        mClock.Set12HoursEnable(XSettings.Load12HoursFormat());
        mClock.SetSecondEnable(XSettings.LoadShowSecond());
        mBackgroundBrush.Color = XSettings.LoadBackgroundColor();
        mBackgroundBrush.Opacity = XSettings.LoadBackgroundOpacity();
        mFontBrush.Color = XSettings.LoadFontColor();
        mFontBrush.Opacity = XSettings.LoadFontOpacity();
        FontSize = XSettings.LoadFontSize();
        FontFamily = new FontFamily(XSettings.LoadFontName());
        // Needs tbNetSpeed, which exists only after InitializeComponent; only visibility is set
        // here, since the value came from storage.
        SetNetworkSpeed(XSettings.LoadNetworkSpeed());
    }

    private void Window_Loaded(object sender, RoutedEventArgs e)
    {
        XUpdateMessager.show();
        XTransMouse.DisableAltTab(this);
        XTransMouse.Enable(this, XSettings.LoadLockLocation());

        mNotifyIcon = new XNotifyIcon();
        mNotifyIcon.SetTopMost = SetTopmost;
        mNotifyIcon.ShowSettingsWnd = ShowSettingsWnd;
        mNotifyIcon.ShowAboutWnd = () => new AboutWindow().Show();
        mNotifyIcon.Exit = () => Application.Current.Shutdown();
        mNotifyIcon.show();

        mTimer.Interval = TimeSpan.FromSeconds(1);
        mTimer.Tick += Timer_Tick;
        // Runs the tick once by hand so text appears at once rather than after the first
        // one-second interval; the handler uses neither argument, so the nulls are harmless.
        Timer_Tick(null, null);
        mTimer.Start();
    }

    private void Timer_Tick(object sender, EventArgs e)
    {
        tbClock.Text = mClock.GetClockTxt();
        // The speed is read only while the line is shown, so a hidden line makes no speed queries.
        if (tbNetSpeed.Visibility == Visibility.Visible)
        {
            tbNetSpeed.Text = XNetSpeed.getNetSpeed();
        }
    }

    private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        // DragMove returns once the button is released, so the final position is saved.
        DragMove();
        // Saved after every press, even one that does not move the window.
        XSettings.SaveWindowTop(Top);
        XSettings.SaveWindowLeft(Left);
    }

    /// <summary>
    /// Shared by the tray menu and the settings window, so the choice is stored whichever one makes
    /// it.
    /// </summary>
    private void SetTopmost(bool enable)
    {
        Topmost = enable;
        XSettings.SaveTopmost(enable);
    }

    private void SetNetworkSpeed(bool enable)
    {
        // Collapsed, unlike Hidden, also frees the space the line takes in the layout.
        tbNetSpeed.Visibility = (enable ? Visibility.Visible : Visibility.Collapsed);
    }

    private void ShowSettingsWnd()
    {
        // Each call builds a new window and attaches all twelve handlers to it.
        SettingsWindow settingsWindow = new SettingsWindow();
        settingsWindow.SetLaunchAtBoot = enable =>
        {
            XLaunchAtBoot.SetEnable(enable);
            XSettings.SaveLaunchAtBoot(enable);
        };
        settingsWindow.SetTopmost = enable =>
        {
            SetTopmost(enable);
            // The tray menu is reset too, since the text of its topmost item depends on the state,
            // as the tray test shows.
            mNotifyIcon.ResetMenu();
        };
        settingsWindow.SetLockLocation = enable =>
        {
            XTransMouse.Enable(this, enable);
            XSettings.SaveLockLocation(enable);
        };
        settingsWindow.Set12HoursEnable = enable =>
        {
            mClock.Set12HoursEnable(enable);
            XSettings.Save12HoursFormat(enable);
        };
        settingsWindow.SetSecondEnable = enable =>
        {
            mClock.SetSecondEnable(enable);
            XSettings.SaveShowSecond(enable);
        };
        settingsWindow.SetBackgroundColor = color =>
        {
            mBackgroundBrush.Color = color;
            // The stored setting is a System.Drawing.Color, so the WPF colour is rebuilt channel
            // by channel with alpha kept; for example, #80FF0000 becomes A=128, R=255, G=0, B=0.
            XSettings.SaveBackgroundColor(System.Drawing.Color.FromArgb(color.A, color.R, color.G, color.B));
        };
        settingsWindow.SetBackgroundOpacity = opacity =>
        {
            mBackgroundBrush.Opacity = opacity;
            // Brush opacity multiplies with the colour's own alpha, so A=128 with opacity 0.5
            // draws at about a quarter strength.
            XSettings.SaveBackgroundOpacity(opacity);
        };
        settingsWindow.SetFontColor = color =>
        {
            mFontBrush.Color = color;
            XSettings.SaveFontColor(System.Drawing.Color.FromArgb(color.A, color.R, color.G, color.B));
        };
        settingsWindow.SetFontOpacity = opacity =>
        {
            mFontBrush.Opacity = opacity;
            XSettings.SaveFontOpacity(opacity);
        };
        settingsWindow.SetFontSize = size =>
        {
            FontSize = size;
            XSettings.SaveFontSize(size);
        };
        settingsWindow.SetFont = fontName =>
        {
            FontFamily = new FontFamily(fontName);
            XSettings.SaveFontName(fontName);
        };
        settingsWindow.SetNetworkSpeed = enable =>
        {
            SetNetworkSpeed(enable);
            XSettings.SaveNetworkSpeed(enable);
        };
        settingsWindow.Show();
    }
}
