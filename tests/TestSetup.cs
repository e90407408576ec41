using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// An AppSettings that keeps its error messages instead of showing them.
/// </summary>
internal sealed class TestApp : AppSettings
{
    public readonly List<string> Messages = new List<string>();

    public TestApp(NameValueCollection settings) : base(settings)
    {
    }

    public override void ShowError(string message)
    {
        Messages.Add(message);
    }
}

internal static class TestSetup
{
    /// <summary>
    /// The sample data that the build copies next to the program.
    /// </summary>
    public static readonly string DataFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");

    /// <summary>
    /// The program's shipped settings, with a data file of the test's own.
    /// </summary>
    public static NameValueCollection Settings()
    {
        Configuration config = ConfigurationManager.OpenExeConfiguration(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "syvodex.exe"));
        NameValueCollection settings = new NameValueCollection();
        foreach (KeyValueConfigurationElement setting in config.AppSettings.Settings)
            settings[setting.Key] = setting.Value;
        settings["DataFile"] = Path.GetTempFileName();
        return settings;
    }

    /// <summary>
    /// Hands the first form of type T to the action once it is shown.
    /// </summary>
    public static void WhenShown<T>(Action<T> action) where T : Form
    {
        EventHandler idle = null;
        idle = (sender, e) =>
        {
            T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
            if (form == null)
                return;
            Application.Idle -= idle;
            try
            {
                action(form);
            }
            catch (Exception failure)
            {
                // Closed, so that the test goes on and fails on what the action did not do.
                Console.Error.WriteLine(failure);
                form.Close();
            }
        };
        Application.Idle += idle;
    }

    /// <summary>
    /// Clicks the tool strip button with that text, as the user would.
    /// </summary>
    public static void Click(Control parent, string text)
    {
        Find<ToolStrip>(parent).SelectMany(s => s.Items.OfType<ToolStripItem>()).First(i => i.Text == text).PerformClick();
    }

    public static IEnumerable<T> Find<T>(Control parent) where T : Control
    {
        foreach (Control control in parent.Controls)
        {
            if (control is T)
                yield return (T)control;
            foreach (T inner in Find<T>(control))
                yield return inner;
        }
    }
}
