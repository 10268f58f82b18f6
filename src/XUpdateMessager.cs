/*
 * Once the current year passes a fixed cutoff, shows an update prompt whose OK button opens the
 * web page, then shuts the application down.
 */
using System.Windows;
using System.Diagnostics;
using zClock.Properties;
using System;

namespace zClock;



internal class XUpdateMessager

{


    public static void show()

    {

        var year = DateTime.Now.Year;
        if(year <= 2023)
            return;

        var isOk = System.Windows.Forms.MessageBox.Show(Resources.updatemsg_tips, "zClock", System.Windows.Forms.MessageBoxButtons.OKCancel);

        if (isOk ==  System.Windows.Forms.DialogResult.OK)
        {
            Process.Start("https://app-site.example/");
        }
        // Reached after either button, so past the cutoff the application exits here.
        System.Windows.Application.Current.Shutdown(0);

    }

}
