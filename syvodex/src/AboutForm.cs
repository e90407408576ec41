/*
 * Shows a modal message dialog for a LaunchModel. On load, the label receives the model's status
 * text, which turns red when the model flags an error, and a toolbar button opens each of the
 * model's files. SetInfo must be called before the form loads, because the Load handler reads the
 * model through GetInfo.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

internal sealed partial class AboutForm : Form
{
    private LaunchModel viewData;

    public AboutForm()
    {
        InitializeComponent();
    }

    public LaunchModel GetInfo()
    {
        return this.viewData;
    }

    public void SetInfo(LaunchModel viewData)
    {
        this.viewData = viewData;
    }

    private bool SetControlValues()
    {
        bool bReturn = false;

        this.lblMsg.Text = this.GetInfo().GetStatusMessage();

        if (this.GetInfo().GetHasError())
            this.lblMsg.ForeColor = Color.Red;

        bReturn = true;

        return bReturn;
    }

    private void btnSave_Click(object sender, EventArgs e)
    {
        SaveForm();
    }

    private void SaveForm()
    {
        // Setting DialogResult on a modal form closes it; LaunchModel.ShowForm returns true only
        // for OK.
        this.DialogResult = DialogResult.Cancel;

        return;
    }

    private void frmMsgDlg_Load(object sender, EventArgs e)
    {
        SetControlValues();
    }

    private void btnOpenErrorFile_Click(object sender, EventArgs e)
    {
        OpenErrorFiles();
    }

    private void OpenErrorFiles()
    {
        ProcessStartInfo Info;

        foreach (string strFile in this.GetInfo().GetFileNames())
        {
            Info = new ProcessStartInfo();
            Info.FileName = strFile;

            try
            {
                // Disposing the returned Process only releases its handle; the started program
                // keeps running and is not waited for.
                using (Process.Start(Info)) { }
            }
            catch (Exception e)
            {
                // The first file that fails to start ends the loop, so later files are not tried.
                this.GetInfo().GetSettings().ShowError(String.Format(StringResources.ERROR_OPENING_ERROR_FILE, strFile, Environment.NewLine + Environment.NewLine + e.Message));
                return;
            }
        }
    }

    private void frmMsgDlg_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Enter)
        {
            // KeyPreview is set in the designer, so Enter and Escape both reach this handler first
            // and both close the dialog through the same button.
            this.btnSave.PerformClick();
        }

        if (e.KeyCode == Keys.Escape)
        {
            this.btnSave.PerformClick();
        }
    }
}
