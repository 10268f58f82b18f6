/*
 * Provides the settings dialog, which loads current values from XSettings and reports each user
 * change through a public callback field instead of applying it itself. The owner assigns the
 * callbacks. The constructor fills the font list and wires the slider and combo events,
 * Window_Loaded copies stored settings into the controls, and each control handler forwards its
 * new value. The window reads XSettings but never writes to it, so any persisting of a change
 * happens inside the callbacks.
 */
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace zClock;

public partial class SettingsWindow : Window
{
    /// <summary>
    /// Each delegate type below matches the public field with the same suffix, and that field is
    /// what the handlers call.
    /// </summary>
    public delegate void XSettingsWnd_SetLaunchAtBoot(bool enable);

    public delegate void XSettingsWnd_SetTopmost(bool enable);

    public delegate void XSettingsWnd_SetLockLocation(bool enable);

    public delegate void XSettingsWnd_Set12HoursEnable(bool enable);

    public delegate void XSettingsWnd_SetSecondEnable(bool enable);

    public delegate void XSettingsWnd_SetBackgroundColor(System.Windows.Media.Color color);

    public delegate void XSettingsWnd_SetBackgroundOpacity(double opacity);

    public delegate void XSettingsWnd_SetFontColor(System.Windows.Media.Color color);

    public delegate void XSettingsWnd_SetFontSize(double size);

    public delegate void XSettingsWnd_SetFontOpacity(double opacity);

    public delegate void XSettingsWnd_SetFont(string fontName);

    public delegate void XSettingsWnd_SetNetworkSpeed(bool enable);

    /// <summary>
    /// None of these fields is checked for null before use. Every one must be assigned before the
    /// window loads, because Window_Loaded's slider and font assignments can already invoke
    /// SetFontSize, SetBackgroundOpacity, SetFontOpacity and SetFont.
    /// </summary>
    public XSettingsWnd_SetLaunchAtBoot SetLaunchAtBoot;

    public XSettingsWnd_SetTopmost SetTopmost;

    public XSettingsWnd_SetLockLocation SetLockLocation;

    public XSettingsWnd_Set12HoursEnable Set12HoursEnable;

    public XSettingsWnd_SetSecondEnable SetSecondEnable;

    public XSettingsWnd_SetBackgroundColor SetBackgroundColor;

    public XSettingsWnd_SetBackgroundOpacity SetBackgroundOpacity;

    public XSettingsWnd_SetFontColor SetFontColor;

    public XSettingsWnd_SetFontSize SetFontSize;

    public XSettingsWnd_SetFontOpacity SetFontOpacity;

    public XSettingsWnd_SetFont SetFont;

    public XSettingsWnd_SetNetworkSpeed SetNetworkSpeed;

    public SettingsWindow()
    {
        InitializeComponent();
        // Subscribed here, so setting cbFonts.Text in Window_Loaded can fire it once the stored
        // name matches a list entry.
        cbFonts.SelectionChanged += cbFonts_SelectionChanged;
        foreach (System.Windows.Media.FontFamily systemFontFamily in Fonts.SystemFontFamilies)
        {
            LanguageSpecificStringDictionary familyNames = systemFontFamily.FamilyNames;
            // A family with a zh-cn name is listed under that localized name and any other family
            // under its Source name, so the stored font name must use the same form to match an
            // entry.
            if (familyNames.ContainsKey(XmlLanguage.GetLanguage("zh-cn")))
            {
                string value = null;
                if (familyNames.TryGetValue(XmlLanguage.GetLanguage("zh-cn"), out value))
                {
                    cbFonts.Items.Add(value);
                }
            }
            else
            {
                cbFonts.Items.Add(systemFontFamily.Source);
            }
        }

        // These handlers are attached in code, so the value assignments in Window_Loaded pass
        // through them and call the callbacks whenever a stored value differs from the slider's
        // current value.
        sldFontSize.ValueChanged += SldFontSize_ValueChanged;
        sldBackgroundOpacity.ValueChanged += SldBackgroundOpacity_ValueChanged;
        sldFontOpacity.ValueChanged += SldFontOpacity_ValueChanged;
    }

    /// <summary>
    /// The check boxes respond to Click, not to IsChecked changes, so assigning IsChecked here
    /// calls none of their callbacks, while the slider and font assignments can.
    /// </summary>
    private void Window_Loaded(object sender, RoutedEventArgs e)
    {
        cbLaunchAtBoot.IsChecked = XSettings.LoadLaunchAtBoot();
        cbTopmost.IsChecked = XSettings.LoadTopmost();
        cbLockLocation.IsChecked = XSettings.LoadLockLocation();
        cb12Hours.IsChecked = XSettings.Load12HoursFormat();
        cbShowSecond.IsChecked = XSettings.LoadShowSecond();
        btnBackgroundColor.Background = new System.Windows.Media.SolidColorBrush(XSettings.LoadBackgroundColor());
        btnFontColor.Background = new System.Windows.Media.SolidColorBrush(XSettings.LoadFontColor());
        sldFontSize.Value = XSettings.LoadFontSize();
        sldBackgroundOpacity.Value = XSettings.LoadBackgroundOpacity();
        sldFontOpacity.Value = XSettings.LoadFontOpacity();
        cbFonts.Text = XSettings.LoadFontName();
        cbNetworkSpeed.IsChecked = XSettings.LoadNetworkSpeed();
    }

    private void SldFontSize_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
    {
        SetFontSize(e.NewValue);
    }

    private void SldBackgroundOpacity_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
    {
        SetBackgroundOpacity(e.NewValue);
    }

    private void SldFontOpacity_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
    {
        SetFontOpacity(e.NewValue);
    }

    private void cbFonts_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Forwards the displayed list string, which is the localized or Source name chosen in the
        // constructor.
        SetFont(cbFonts.SelectedItem.ToString());
    }

    private void cbLaunchAtBoot_Click(object sender, RoutedEventArgs e)
    {
        // A two-state check box holds true or false here, which the cast to bool requires.
        SetLaunchAtBoot((bool)cbLaunchAtBoot.IsChecked);
    }

    private void cbTopmost_Click(object sender, RoutedEventArgs e)
    {
        SetTopmost((bool)cbTopmost.IsChecked);
    }

    private void cbLockLocation_Click(object sender, RoutedEventArgs e)
    {
        SetLockLocation((bool)cbLockLocation.IsChecked);
    }

    private void cb12Hours_Click(object sender, RoutedEventArgs e)
    {
        Set12HoursEnable((bool)cb12Hours.IsChecked);
    }

    private void cbShowSecond_Click(object sender, RoutedEventArgs e)
    {
        SetSecondEnable((bool)cbShowSecond.IsChecked);
    }

    private void cbNetworkSpeed_Click(object sender, RoutedEventArgs e)
    {
        SetNetworkSpeed((bool)cbNetworkSpeed.IsChecked);
    }

    private void btnBackgroundColor_Click(object sender, RoutedEventArgs e)
    {
        // Uses the WinForms color dialog; if the user cancels, nothing changes and no callback
        // runs.
        System.Windows.Forms.ColorDialog colorDialog = new System.Windows.Forms.ColorDialog();
        if (colorDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
        {
            return;
        }
        System.Drawing.Color c = colorDialog.Color;
        // Copies alpha and RGB one channel at a time into the WPF color type the callback expects,
        // e.g. A=255, R=30, G=144, B=255 keeps the same four bytes.
        System.Windows.Media.Color color = System.Windows.Media.Color.FromArgb(c.A, c.R, c.G, c.B);
        // The button's own background serves as the preview swatch and is updated before the
        // callback runs.
        btnBackgroundColor.Background = new System.Windows.Media.SolidColorBrush(color);
        SetBackgroundColor(color);
    }

    private void btnFontColor_Click(object sender, RoutedEventArgs e)
    {
        System.Windows.Forms.ColorDialog colorDialog = new System.Windows.Forms.ColorDialog();
        if (colorDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
        {
            return;
        }
        System.Drawing.Color c = colorDialog.Color;
        System.Windows.Media.Color color = System.Windows.Media.Color.FromArgb(c.A, c.R, c.G, c.B);
        btnFontColor.Background = new System.Windows.Media.SolidColorBrush(color);
        // Same flow as the background button, applied to the font color.
        SetFontColor(color);
    }
}
