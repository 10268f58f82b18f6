using System.Globalization;
using System.Resources;

namespace zClock.Properties;

/// <summary>
/// Typed access to Resources.resx: the tray icon and the English texts of the tray menu and the
/// update prompt.
/// </summary>
internal class Resources
{
    private static ResourceManager resourceMan;

    private static CultureInfo resourceCulture;

    internal static ResourceManager ResourceManager
    {
        get
        {
            if (resourceMan == null)
            {
                resourceMan = new ResourceManager("zClock.Properties.Resources", typeof(Resources).Assembly);
            }
            return resourceMan;
        }
    }

    internal static CultureInfo Culture
    {
        get { return resourceCulture; }
        set { resourceCulture = value; }
    }

    internal static System.Drawing.Icon notify
    {
        get { return (System.Drawing.Icon)ResourceManager.GetObject("notify", resourceCulture); }
    }

    internal static string notify_menu_settings
    {
        get { return ResourceManager.GetString("notify_menu_settings", resourceCulture); }
    }

    internal static string notify_menu_topmost
    {
        get { return ResourceManager.GetString("notify_menu_topmost", resourceCulture); }
    }

    internal static string notify_menu_topmost_disable
    {
        get { return ResourceManager.GetString("notify_menu_topmost_disable", resourceCulture); }
    }

    internal static string notify_menu_about
    {
        get { return ResourceManager.GetString("notify_menu_about", resourceCulture); }
    }

    internal static string notify_menu_exit
    {
        get { return ResourceManager.GetString("notify_menu_exit", resourceCulture); }
    }

    internal static string updatemsg_tips
    {
        get { return ResourceManager.GetString("updatemsg_tips", resourceCulture); }
    }
}
