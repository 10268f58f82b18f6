/*
 * Fills the about box's version label and opens the project web page when its link label is
 * clicked.
 */
using System.Diagnostics;
using System.Reflection;
using System.Windows;
using System.Windows.Input;

namespace zClock;

public partial class AboutWindow : Window
{
    public AboutWindow()
    {
        InitializeComponent();
        lbVersion.Content = "v" + Assembly.GetExecutingAssembly().GetName().Version.ToString().Substring(0, 5);
    }

    private void lbWebSite_MouseDown(object sender, MouseButtonEventArgs e)
    {
        Process.Start("https://app-site.example/");
    }
}
