/*
 * Checks a list of output files and shows the result. CheckFiles sets a status message and an
 * error flag, then ShowForm passes this model to AboutForm, which reads those fields on load and
 * can open the files. ReadXml classifies each file by the text of one node under its root element.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Windows.Forms;

internal sealed class LaunchModel
{
    private AppSettings app;
    private List<string> paths;
    private List<string> fileNames;
    private string statusMessage;
    private bool hasError;

    public AppSettings GetSettings()
    {
        return this.app;
    }

    public void SetSettings(AppSettings value)
    {
        this.app = value;
    }

    public List<string> GetPaths()
    {
        return this.paths;
    }

    public void SetPaths(List<string> value)
    {
        this.paths = value;
    }

    public List<string> GetFileNames()
    {
        return this.fileNames;
    }

    public void SetFileNames(List<string> value)
    {
        this.fileNames = value;
    }

    public string GetStatusMessage()
    {
        return this.statusMessage;
    }

    public void SetStatusMessage(string value)
    {
        this.statusMessage = value;
    }

    public bool GetHasError()
    {
        return this.hasError;
    }

    public void SetHasError(bool value)
    {
        this.hasError = value;
    }

    public bool ShowForm()
    {
        bool bReturn = false;

        // CheckFiles must run before the dialog is created, because the form reads the status
        // fields during its Load event.
        CheckFiles();

        using (AboutForm dlg = new AboutForm())
        {
            dlg.SetInfo(this);

            if (dlg.ShowDialog() == DialogResult.OK)
                bReturn = true;
        }

        return bReturn;
    }

    /// <summary>
    /// controleert of de bestanden bestaan en volledig zijn; de te tonen tekst en de foutstatus worden bepaald.
    /// </summary>
    private bool CheckFiles()
    {
        SetStatusMessage(StringResources.SHOW_OUTPUT_AVAILABLE);

        SetHasError(false);

        // The loop stops at the first missing file or the first file that is not of kind EXPORT,
        // so the message names at most one problem; an empty list leaves the default message and
        // no error.
        foreach (string strFile in GetFileNames())
        {
            if (!File.Exists(strFile))
            {
                SetStatusMessage(string.Format(StringResources.ERROR_FILE_NOTFOUND, strFile));
                SetHasError(true);
                break;
            }

            if (ReadXml(strFile) != FileKind.EXPORT)
            {
                SetStatusMessage(StringResources.TEXT_MELDINGFILE_INCOMPLETE);
                SetHasError(true);
                break;
            }
        }

        // This check runs after the loop and overwrites any message the loop set, so a settings
        // method other than 2 always takes precedence over a file error.
        if (GetSettings().Method() != 2 )
        {
            SetStatusMessage(StringResources.METHODE2_CORRECT);
            SetHasError(true);
        }

        // The result is always true; callers must read GetHasError to learn the outcome.
        return true;
    }

    private FileKind ReadXml(string FileAndPath)
    {
        FileKind iReturn = FileKind.GEEN_MELDING_AANWEZIG;

        XmlDocument _Doc = new XmlDocument();
        // With no resolver, Load fetches no external DTDs or entities that the file refers to.
        _Doc.XmlResolver = null;
        try
        {
            _Doc.Load(FileAndPath);
            XmlElement _Root = _Doc.DocumentElement;
            XmlNode _Node;

            _Node = _Root.SelectSingleNode(StringResources.XML_METHOD);
            if (_Node != null)
            {
                // The node text is lowercased before comparison, so these resource strings match
                // only if they are lowercase themselves; text that matches none of them leaves the
                // default kind.
                if (_Node.InnerText.ToLower() == StringResources.XML_TYPE_EXPORT)
                {
                    iReturn = FileKind.EXPORT;
                }
                else if (_Node.InnerText.ToLower() == StringResources.XML_TYPE_IMPORT)
                {
                    iReturn = FileKind.IMPORT;
                }
                else if (_Node.InnerText.ToLower() == StringResources.XML_TYPE_NOCHANGES)
                {
                    iReturn = FileKind.NO_CHANGES;
                }
            }
        }
        catch
        {
        }

        // A load or parse failure, a missing node or a document without a root all end here with
        // GEEN_MELDING_AANWEZIG, which CheckFiles reports as incomplete.
        return iReturn;
    }
}
