/*
 * Turns starting with Windows on or off by creating or deleting a zClock.lnk shortcut in the
 * current user's Startup folder.
 */
using System;
using System.Reflection;
using System.Windows;

namespace zClock;

internal class XLaunchAtBoot
{
    private static string startupPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Startup), "zClock.lnk");

    private static void CreateShortcut(string lnkFilePath, string args = "")
    {
        // Late-binds the WScript.Shell COM object through dynamic; the shortcut targets the entry
        // assembly and starts in the application base directory.
        dynamic shell = Activator.CreateInstance(Type.GetTypeFromProgID("WScript.Shell"));
        var shortcut = shell.CreateShortcut(lnkFilePath);
        shortcut.TargetPath = Assembly.GetEntryAssembly().Location;
        shortcut.Arguments = args;
        shortcut.WorkingDirectory = System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
        shortcut.Save();
    }

    public static void SetEnable(bool enable)
    {
        if (enable)
        {
            CreateShortcut(startupPath);
        }
        else
        {
            // File.Delete does not throw when the shortcut is already absent.
            System.IO.File.Delete(startupPath);
        }
    }
}
