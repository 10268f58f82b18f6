namespace zClock.Properties;

/// <summary>
/// The user-scoped application settings that XSettings reads and writes. The defaults are the
/// clock of a first start.
/// </summary>
internal sealed class Settings : System.Configuration.ApplicationSettingsBase
{
    private static Settings defaultInstance = (Settings)Synchronized(new Settings());

    public static Settings Default
    {
        get { return defaultInstance; }
    }

    [System.Configuration.UserScopedSetting]
    [System.Configuration.DefaultSettingValue("False")]
    public bool LaunchAtBoot
    {
        get { return (bool)this["LaunchAtBoot"]; }
        set { this["LaunchAtBoot"] = value; }
    }

    [System.Configuration.UserScopedSetting]
    [System.Configuration.DefaultSettingValue("True")]
    public bool Topmost
    {
        get { return (bool)this["Topmost"]; }
        set { this["Topmost"] = value; }
    }

    [System.Configuration.UserScopedSetting]
    [System.Configuration.DefaultSettingValue("False")]
    public bool LockLocation
    {
        get { return (bool)this["LockLocation"]; }
        set { this["LockLocation"] = value; }
    }

    [System.Configuration.UserScopedSetting]
    [System.Configuration.DefaultSettingValue("False")]
    public bool Clock12HoursFormat
    {
        get { return (bool)this["Clock12HoursFormat"]; }
        set { this["Clock12HoursFormat"] = value; }
    }

    [System.Configuration.UserScopedSetting]
    [System.Configuration.DefaultSettingValue("True")]
    public bool ClockShowSecond
    {
        get { return (bool)this["ClockShowSecond"]; }
        set { this["ClockShowSecond"] = value; }
    }

    [System.Configuration.UserScopedSetting]
    [System.Configuration.DefaultSettingValue("False")]
    public bool ClockBgTransparent
    {
        get { return (bool)this["ClockBgTransparent"]; }
        set { this["ClockBgTransparent"] = value; }
    }

    [System.Configuration.UserScopedSetting]
    [System.Configuration.DefaultSettingValue("False")]
    public bool NetworkSpeed
    {
        get { return (bool)this["NetworkSpeed"]; }
        set { this["NetworkSpeed"] = value; }
    }

    [System.Configuration.UserScopedSetting]
    [System.Configuration.DefaultSettingValue("Black")]
    public System.Drawing.Color ClockBackgroundColor
    {
        get { return (System.Drawing.Color)this["ClockBackgroundColor"]; }
        set { this["ClockBackgroundColor"] = value; }
    }

    [System.Configuration.UserScopedSetting]
    [System.Configuration.DefaultSettingValue("White")]
    public System.Drawing.Color ClockFontColor
    {
        get { return (System.Drawing.Color)this["ClockFontColor"]; }
        set { this["ClockFontColor"] = value; }
    }

    [System.Configuration.UserScopedSetting]
    [System.Configuration.DefaultSettingValue("24")]
    public double ClockFontSize
    {
        get { return (double)this["ClockFontSize"]; }
        set { this["ClockFontSize"] = value; }
    }

    [System.Configuration.UserScopedSetting]
    [System.Configuration.DefaultSettingValue("100")]
    public double LocationTop
    {
        get { return (double)this["LocationTop"]; }
        set { this["LocationTop"] = value; }
    }

    [System.Configuration.UserScopedSetting]
    [System.Configuration.DefaultSettingValue("100")]
    public double LocationLeft
    {
        get { return (double)this["LocationLeft"]; }
        set { this["LocationLeft"] = value; }
    }

    [System.Configuration.UserScopedSetting]
    [System.Configuration.DefaultSettingValue("1")]
    public double ClockFontOpacity
    {
        get { return (double)this["ClockFontOpacity"]; }
        set { this["ClockFontOpacity"] = value; }
    }

    [System.Configuration.UserScopedSetting]
    [System.Configuration.DefaultSettingValue("0.5")]
    public double ClockBackgroundOpacity
    {
        get { return (double)this["ClockBackgroundOpacity"]; }
        set { this["ClockBackgroundOpacity"] = value; }
    }

    [System.Configuration.UserScopedSetting]
    [System.Configuration.DefaultSettingValue("Segoe UI")]
    public string ClockFontName
    {
        get { return (string)this["ClockFontName"]; }
        set { this["ClockFontName"] = value; }
    }
}
