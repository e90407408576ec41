/*
 * Runs an external provider tool once per file, one file at a time. Each file is recorded in the
 * outputs list and in the settings' sent files, and a progress form shows how far the run has got.
 * With method 2, the whole run is skipped when a control file is not recent enough. The first tool
 * that fails to start stops the run and reports an error.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using syvodex;

internal sealed class ToolRunner
{
    private AppSettings app;
    private List<string> files;
    private List<string> outputs;
    private SendProgressForm progress;


    public AppSettings GetSettings()
    {
        return this.app;
    }

    public void SetSettings(AppSettings value)
    {
        this.app = value;
    }

    public List<string> GetFiles()
    {
        return this.files;
    }

    public void SetFiles(List<string> value)
    {
        this.files = value;
    }

    public List<string> GetOutputs()
    {
        return this.outputs;
    }

    public void SetOutputs(List<string> value)
    {
        this.outputs = value;
    }

    public SendProgressForm GetProgress()
    {
        return this.progress;
    }

    public void SetProgress(SendProgressForm value)
    {
        this.progress = value;
    }

    /// <summary>
    /// door alle bestanden wordt middels een loop gegaan. 
    /// </summary>
    public bool RunTools()
    {
        bool bReturn = false;

        // When FileFreshness.IsRecent returns false, the file list is emptied, so the loop does
        // nothing and the method still returns true; other methods skip this check. The list
        // object is the caller's, so the caller also sees it cleared.
        if ( this.GetSettings().Method() == 2 )
        {
            if ( !FileFreshness.IsRecent(this.GetSettings().CheckTime(), AppPaths.Current.ProgramFolder(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)) + StringResources.CONTROLEBESTAND, 20))
            {
                this.GetFiles().Clear();
            }
        }

        int iTeller = 1;

        Process _process;
        ProcessStartInfo _pstartinfo;

        foreach (string str in this.GetFiles())
        {
            // Shows the 1-based counter against the total, for example 2 of 5; DoEvents lets the
            // progress form repaint while this loop blocks the UI thread.
            this.GetProgress().Message = string.Format(StringResources.PROGRESS_PROCES, iTeller.ToString(), this.GetFiles().Count.ToString());

            Application.DoEvents();

            // Files are recorded as output and as sent before the tool starts, so a file whose
            // tool fails to start is still listed.
            this.GetOutputs().Add(str);

            this.GetSettings().SentFiles().Add(str);

            _pstartinfo = new ProcessStartInfo();
            _pstartinfo.FileName = GetSettings().Provider().ToolFolder() + @"\VerstuurProviderGereedschap.exe";
            // Passes five quoted arguments, with the file path both first and last, so paths
            // containing spaces stay single arguments.
            _pstartinfo.Arguments = string.Format(@"""{0}"" ""{1}"" ""{2}"" ""{3}"" ""{4}""", str, GetSettings().Provider().ToolArgument2(), GetSettings().Provider().ToolArgument3(), GetSettings().Provider().ToolArgument4(), str);
            try
            {
                using (_process = Process.Start(_pstartinfo))
                {
                    _process.WaitForInputIdle();
                    // Waiting for exit makes the tools run strictly one after another.
                    _process.WaitForExit();
                }
            }
            catch (Exception e)
            {
                GetSettings().ShowError(string.Format(StringResources.ERROR_EXERUN, _pstartinfo.FileName, Environment.NewLine + Environment.NewLine + e.Message));
                // The remaining files are not processed, and the method returns false.
                return bReturn;
            }
            iTeller++;
        }

        bReturn = true;

        return bReturn;
    }
}
