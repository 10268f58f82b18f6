/*
 * Wraps the application's settings object in static load and save pairs for the clock options:
 * window behavior, clock format, colors, opacities, font, position and the network speed display.
 * Every save method sets one property and saves the whole store at once, so each change persists
 * without a separate commit. Colors are stored as System.Drawing.Color. The color loaders convert
 * to the WPF type, while the color savers still take the System.Drawing type, which leaves that
 * conversion to the caller.
 */
using System.Windows.Media;

namespace zClock;

internal class XSettings
{
    /// <summary>
    /// A public static field, so every method here and any outside caller read and write the same
    /// default settings instance.
    /// </summary>
    public static zClock.Properties.Settings mSettings = zClock.Properties.Settings.Default;

    public static bool LoadLaunchAtBoot()
    {
        return mSettings.LaunchAtBoot;
    }

    public static void SaveLaunchAtBoot(bool enable)
    {
        mSettings.LaunchAtBoot = enable;
        // Each save writes the full store, so a burst of changes such as a dragged slider causes
        // one write per call.
        mSettings.Save();
    }

    public static bool LoadTopmost()
    {
        return mSettings.Topmost;
    }

    public static void SaveTopmost(bool enable)
    {
        mSettings.Topmost = enable;
        mSettings.Save();
    }

    public static bool LoadLockLocation()
    {
        return mSettings.LockLocation;
    }

    public static void SaveLockLocation(bool enable)
    {
        mSettings.LockLocation = enable;
        mSettings.Save();
    }

    public static bool Load12HoursFormat()
    {
        return mSettings.Clock12HoursFormat;
    }

    public static void Save12HoursFormat(bool enable)
    {
        mSettings.Clock12HoursFormat = enable;
        mSettings.Save();
    }

    public static bool LoadShowSecond()
    {
        return mSettings.ClockShowSecond;
    }

    public static void SaveShowSecond(bool enable)
    {
        mSettings.ClockShowSecond = enable;
        mSettings.Save();
    }

    public static System.Windows.Media.Color LoadBackgroundColor()
    {
        System.Drawing.Color clockBackgroundColor = mSettings.ClockBackgroundColor;
        // Built field by field so alpha is kept, e.g. a stored A=128, R=0, G=0, B=0 gives a
        // half-transparent black WPF color.
        System.Windows.Media.Color result = default(System.Windows.Media.Color);
        result.A = clockBackgroundColor.A;
        result.R = clockBackgroundColor.R;
        result.G = clockBackgroundColor.G;
        result.B = clockBackgroundColor.B;
        return result;
    }

    public static void SaveBackgroundColor(System.Drawing.Color color)
    {
        mSettings.ClockBackgroundColor = color;
        mSettings.Save();
    }

    /// <summary>
    /// An independent flag; nothing in these methods ties it to ClockBackgroundOpacity.
    /// </summary>
    public static bool LoadBgTransparent()
    {
        return mSettings.ClockBgTransparent;
    }

    public static void SaveBgTransparent(bool enable)
    {
        mSettings.ClockBgTransparent = enable;
        mSettings.Save();
    }

    public static System.Windows.Media.Color LoadFontColor()
    {
        System.Drawing.Color clockFontColor = mSettings.ClockFontColor;
        System.Windows.Media.Color result = default(System.Windows.Media.Color);
        result.A = clockFontColor.A;
        result.R = clockFontColor.R;
        result.G = clockFontColor.G;
        result.B = clockFontColor.B;
        return result;
    }

    public static void SaveFontColor(System.Drawing.Color color)
    {
        mSettings.ClockFontColor = color;
        mSettings.Save();
    }

    public static double LoadFontSize()
    {
        return mSettings.ClockFontSize;
    }

    public static void SaveFontSize(double size)
    {
        mSettings.ClockFontSize = size;
        mSettings.Save();
    }

    public static string LoadFontName()
    {
        return mSettings.ClockFontName;
    }

    public static void SaveFontName(string fontName)
    {
        mSettings.ClockFontName = fontName;
        mSettings.Save();
    }

    /// <summary>
    /// Top and left are saved separately, each with its own store write, so saving a position with
    /// both calls writes twice.
    /// </summary>
    public static double LoadWindowTop()
    {
        return mSettings.LocationTop;
    }

    public static void SaveWindowTop(double top)
    {
        mSettings.LocationTop = top;
        mSettings.Save();
    }

    public static double LoadWindowLeft()
    {
        return mSettings.LocationLeft;
    }

    public static void SaveWindowLeft(double left)
    {
        mSettings.LocationLeft = left;
        mSettings.Save();
    }

    /// <summary>
    /// Only stores whether the speed text is wanted; no speed figures are kept in the settings.
    /// </summary>
    public static bool LoadNetworkSpeed()
    {
        return mSettings.NetworkSpeed;
    }

    public static void SaveNetworkSpeed(bool enable)
    {
        mSettings.NetworkSpeed = enable;
        mSettings.Save();
    }

    /// <summary>
    /// Opacities are stored as plain doubles, with no clamping in this class.
    /// </summary>
    public static double LoadFontOpacity()
    {
        return mSettings.ClockFontOpacity;
    }

    public static void SaveFontOpacity(double opacity)
    {
        mSettings.ClockFontOpacity = opacity;
        mSettings.Save();
    }

    public static double LoadBackgroundOpacity()
    {
        return mSettings.ClockBackgroundOpacity;
    }

    public static void SaveBackgroundOpacity(double opacity)
    {
        mSettings.ClockBackgroundOpacity = opacity;
        mSettings.Save();
    }
}
