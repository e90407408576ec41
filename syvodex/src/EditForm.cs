using System;
using System.Windows.Forms;

/// <summary>
/// Shows the fields of one imported row for editing and saves them through the store.
/// </summary>
internal sealed partial class EditForm : Form
{
    /// <summary>
    /// Set through SetStore before the dialog is shown; the save button writes through it.
    /// </summary>
    private DataStore store;

    public EditForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Hands the form the store; the grid then shows the row whose EXPORTID is the store's row id.
    /// </summary>
    public void SetStore(DataStore store)
    {
        this.store = store;
        this.bsRow.DataSource = store.GetDataTable();
        this.bsRow.Filter = string.Format("{0} = '{1}'", StringResources.EXPORTID, store.GetRowId());
    }

    private void btnSave_Click(object sender, EventArgs e)
    {
        // A cell still being edited is committed to the row before the table is written.
        this.dgvRow.EndEdit();
        this.bsRow.EndEdit();

        if (this.store.SaveData())
            this.DialogResult = DialogResult.OK;
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
        this.DialogResult = DialogResult.Cancel;
    }

    private void frmEdit_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Escape)
        {
            this.btnCancel.PerformClick();
        }
    }
}
