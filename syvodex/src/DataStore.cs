/*
 * Holds the settings, a DataTable and a row id for editing. EditRow reloads the table from the
 * settings' data file and opens EditForm on this store, and SaveData writes the whole table back
 * to the same file.
 */
using System;
using System.Data;
using System.Windows.Forms;

internal sealed class DataStore
{
    private AppSettings app;
    private DataTable dtbl;
    private Guid exportId;

    public AppSettings GetSettings()
    {
        return this.app;
    }

    public void SetSettings(AppSettings value)
    {
        this.app = value;
    }

    public DataTable GetDataTable()
    {
        return this.dtbl;
    }

    public void SetDataTable(DataTable value)
    {
        this.dtbl = value;
    }

    public Guid GetRowId()
    {
        return this.exportId;
    }

    public void SetRowId(Guid value)
    {
        this.exportId = value;
    }

    /// <summary>
    /// opstartmethode bij opstart van form.
    /// </summary>
    public bool EditRow(Guid guid)
    {
        bool bReturn = false;

        SetRowId(guid);

        // LoadData has no failure path of its own; a read error surfaces as an exception rather
        // than as a false result.
        if (!LoadData())
            return bReturn;

        using (EditForm dlg = new EditForm())
        {
            dlg.SetStore(this);

            // Returns true only when the dialog closes with OK; any other result, including
            // Cancel, returns false.
            if (dlg.ShowDialog() == DialogResult.OK)
                bReturn = true;
        }
        
        return bReturn;
    }

    /// <summary>
    /// inhoud van xml-file wordt in tabel geladen t.b.v. weergave in tabelscherm (bulkscherm)
    /// </summary>
    public bool LoadData()
    {
        bool bReturn = false;

        // Clearing first keeps ReadXml from adding the file's rows to rows already loaded.
        this.GetDataTable().Clear();

        this.GetDataTable().ReadXml(this.GetSettings().DataFile());

        bReturn = true;

        return bReturn;
    }

    public bool SaveData()
    {
        bool bReturn = false;

        this.GetDataTable().WriteXml(this.GetSettings().DataFile());

        bReturn = true;

        return bReturn;
    }
}
