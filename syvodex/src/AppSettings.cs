using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// The program object that every part is handed: its settings (App.config appSettings) and its
/// message boxes. A relative path in the settings is taken from the program's folder.
/// </summary>
internal class AppSettings
{
    private readonly NameValueCollection settings;
    private readonly List<string> sentFiles = new List<string>();

    public AppSettings(NameValueCollection settings)
    {
        this.settings = settings;
    }

    /// <summary>
    /// Shows an error message.
    /// </summary>
    public virtual void ShowError(string message)
    {
        MessageBox.Show(message, "Let op", MessageBoxButtons.OK, MessageBoxIcon.Error);
    }

    /// <summary>
    /// The data file that the import table is saved to and edited in.
    /// </summary>
    public string DataFile()
    {
        return FullPath("DataFile");
    }

    /// <summary>
    /// The sending method; 2 is the one that sends.
    /// </summary>
    public int Method()
    {
        return Convert.ToInt32(settings["Method"]);
    }

    /// <summary>
    /// The moment the control-file check measures from: now.
    /// </summary>
    public DateTime CheckTime()
    {
        return DateTime.Now;
    }

    public ProviderSettings Provider()
    {
        return new ProviderSettings(this);
    }

    /// <summary>
    /// The files sent.
    /// </summary>
    public List<string> SentFiles()
    {
        return sentFiles;
    }

    /// <summary>
    /// The folder that holds empleado.dbf and relevo.dbf.
    /// </summary>
    public string EmployeeFolder()
    {
        return FullPath("EmployeeFolder");
    }

    /// <summary>
    /// Shows the outcome of the files sent, when asked to.
    /// </summary>
    public void ShowDetails(bool show)
    {
        if (!show)
            return;

        LaunchModel model = new LaunchModel();
        model.SetSettings(this);
        model.SetFileNames(SentFiles());
        model.ShowForm();
    }

    private string FullPath(string key)
    {
        return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, settings[key]);
    }

    /// <summary>
    /// The buffer-table folder and the sending tool's folder and arguments.
    /// </summary>
    internal sealed class ProviderSettings
    {
        private readonly AppSettings app;

        public ProviderSettings(AppSettings app)
        {
            this.app = app;
        }

        /// <summary>
        /// The folder of the buffer tables, ending in a separator.
        /// </summary>
        public string BufferFolder()
        {
            return app.FullPath("BufferFolder").TrimEnd('/', '\\') + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// The folder of the sending tool.
        /// </summary>
        public string ToolFolder()
        {
            return app.FullPath("ToolFolder");
        }

        public string ToolArgument2()
        {
            return app.settings["ToolArgument2"];
        }

        public string ToolArgument3()
        {
            return app.settings["ToolArgument3"];
        }

        public string ToolArgument4()
        {
            return app.settings["ToolArgument4"];
        }
    }
}
