/*
 * Reads spreadsheet rows into a DataTable and validates each pending row against three buffer
 * tables opened from the provider's buffer folder. Import opens the tables, runs VerwerkData and
 * closes them again. VerwerkData fills the table through ControleerData only when the column type
 * is XLS, then DataChecken resolves each row whose MSK_Return is still NOG_UITVOEREN. Rows are
 * never removed: a failed check sets MSK_Return to FOUT with a message in MSK_Error, and passing
 * rows get their ids. The record positions left by each Seek are read by later steps, so their
 * order matters.
 */
using System;
using FlexCel.XlsAdapter;
using mon2kdbe;
using System.Data;
using System.IO;
using System.Linq;

internal sealed class SpreadsheetImporter
{
    /// <summary>
    /// The three buffer tables are open only during Import; closeBufferTables sets them back to
    /// null.
    /// </summary>
    private BFTableClass tblOnderdruk;
    private BFTableClass tblGerechten;
    private BFTableClass tblSchermen;

    private string xlsFile;
    private AppSettings app;
    private DataTable dtbl;
    private ImportOptions options;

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

    public ImportOptions GetOptions()
    {
        return this.options;
    }

    public void SetOptions(ImportOptions value)
    {
        this.options = value;
    }

    public bool Import(string xlsFile)
    {
        bool bReturn = false;

        this.xlsFile = xlsFile;

        // InitBufferTables can fail after opening some of the tables, so they are closed here
        // before returning false.
        if (!InitBufferTables())
        {
            closeBufferTables();

            return bReturn;
        }

        bReturn = VerwerkData();

        closeBufferTables();

        return bReturn;
    }

    private bool VerwerkData()
    {
        bool bReturn = false;

        // When the column type is not XLS, the table is expected to be filled already, and only
        // DataChecken runs on it.
        if (GetOptions().ColumnType() == ColumnType.XLS && !ControleerData())
            return bReturn;

        if (!DataChecken())
            return bReturn;

        bReturn = true;

        return bReturn;
    }

    private bool DataChecken()
    {
        bool bReturn = false;

        // Bestaat onderdruk, wordt de onderdruk-id bepaald
        // Bestaan gerechten wordt gerecht-id bepaald
        DataRow[] _Rows = GetDataTable().Select(string.Format("MSK_Return = {0}", (int)RowStatus.NOG_UITVOEREN));

        // Select returns an array of the matching rows at the time of the call, so status changes
        // inside the loop do not change which rows are visited; rows already marked FOUT by
        // ControleerData are skipped.
        foreach (DataRow _r in _Rows)
        {
            int iTest;
            object oWaarde;

            // An empty external key fails the row before any lookup, so Seek is never called with
            // an empty value.
            if (string.IsNullOrEmpty(_r[StringResources.EXTERN].ToString()))
            {
                _r.BeginEdit();
                _r["MSK_Return"] = (int)RowStatus.FOUT;
                _r["MSK_Error"] = StringResources.ONDERDRUKBESTAA_EXTROL;
                _r.AcceptChanges();
                continue;
            }

            // For T5 the value must parse as an int and is passed to Seek as one; for example,
            // "042" is searched as 42 and "4a" fails the row. Other kinds search the text as it
            // is.
            if (GetOptions().SourceKind() == SourceKind.T5)
            {
                if (!int.TryParse(_r[StringResources.EXTERN].ToString(), out iTest))
                {
                    _r.BeginEdit();
                    _r["MSK_Return"] = (int)RowStatus.FOUT;
                    _r["MSK_Error"] = StringResources.ONDERDRUKKEN_INT_EXTROL;
                    _r.AcceptChanges();
                    continue;
                }
                oWaarde = iTest;
            }
            else
            {
                oWaarde = _r[StringResources.EXTERN].ToString();
            }

            // Uses the same index name that InitBufferTables set on tblOnderdruk. GEVONDEN leaves
            // tblOnderdruk positioned on the found record, which the later steps read.
            LookupStatus oReturn = SearchIndex(tblOnderdruk, Index(), oWaarde);

            switch (oReturn)
            {
                case LookupStatus.GEEN:
                    _r.BeginEdit();
                    _r["MSK_Return"] = (int)RowStatus.FOUT;
                    _r["MSK_Error"] = string.Format(StringResources.ONDERDRUKNIETGEVONDEN_EXTROL, _r[StringResources.EXTERN].ToString());
                    _r.AcceptChanges();
                    continue;
                case LookupStatus.TWIJFEL:
                    _r.BeginEdit();
                    _r["MSK_Return"] = (int)RowStatus.FOUT;
                    _r["MSK_Error"] = string.Format(StringResources.MEERDEREDFIDOORTEKST_EXTROL, _r[StringResources.EXTERN].ToString());
                    _r.AcceptChanges();
                    continue;
                default:
                    break;
            }

            // The cast requires SchermNr to hold an int; rows from ControleerData get it in
            // FindMultipleComponents. Only a Seek result of 7, the same value SearchIndex treats
            // as found, lets the row continue, and that leaves tblSchermen on this screen's
            // record.
            if (tblSchermen.Seek((int)_r["SchermNr"]) != 7)
            {
                _r.BeginEdit();
                _r["MSK_Return"] = (int)RowStatus.FOUT;
                _r["MSK_Error"] = string.Format(StringResources.SCHERMBESTAANIET_EXTROL, _r["SchermNr"].ToString());
                _r.AcceptChanges();
                continue;
            }

            // Looks up the pair made of the current screen's P5_100G and the current onderdruk
            // record's GerechtNr, so it depends on both earlier seeks having positioned their
            // tables.
            if (tblGerechten.MultiSeek2(ColumnLookup.GetValue(tblSchermen, "P5_100G"), ColumnLookup.GetValue(tblOnderdruk, "GerechtNr")) != 7)
            {
                _r.BeginEdit();
                _r["MSK_Return"] = (int)RowStatus.FOUT;
                _r["MSK_Error"] = string.Format(StringResources.GERECHTBESTAANIET_EXTROL,
                    _r[StringResources.EXTERN].ToString(),
                    ColumnLookup.GetValue(tblSchermen, "P5_100G").ToString(),
                    ColumnLookup.GetValue(tblOnderdruk, "GerechtNr").ToString());

                _r.AcceptChanges();
                continue;
            }
            // Reached only after every lookup has succeeded; the ids are copied from the current
            // records of tblSchermen and tblOnderdruk.
            _r.BeginEdit();
            _r["OnderdrukNr"] = ColumnLookup.GetValue(tblOnderdruk, "GerechtNr");
            _r[StringResources.GERECHTID] = tblSchermen.get_ValueAsGUIDStr("_sysID");
            _r["OnderdrukID"] = tblOnderdruk.get_ValueAsGUIDStr("_sysID");
            _r.AcceptChanges();

            // An id equal to GEEN_ID fails the row. The screen id is checked first, so a row with
            // both ids missing gets only the EDC_NIET_GESTART message. Rows that pass keep
            // NOG_UITVOEREN.
            if (GerechtEditieControle(_r[StringResources.GERECHTID].ToString()))
            {
                _r.BeginEdit();
                _r["MSK_Return"] = (int)RowStatus.FOUT;
                _r["MSK_Error"] = string.Format(StringResources.EDC_NIET_GESTART, _r["SchermNr"].ToString());
                _r.AcceptChanges();
            }
            else if (GerechtEditieControle(_r["OnderdrukID"].ToString()))
            {
                _r.BeginEdit();
                _r["MSK_Return"] = (int)RowStatus.FOUT;
                _r["MSK_Error"] = string.Format(StringResources.TEKST_NIET_BESCHIKBAAR, _r["OnderdrukNr"].ToString());
                _r.AcceptChanges();
            }

        }

        // Row failures are recorded in the table, not in the result, so this method always returns
        // true once the loop ends.
        bReturn = true;

        return bReturn;
    }

    private LookupStatus SearchIndex (BFTableClass tbl, string IndexName, object Soeken)
    {
        LookupStatus agReturn = LookupStatus.GEEN;

        if (tbl.Seek(Soeken) == 7)
        {
            agReturn = LookupStatus.GEVONDEN;

            // The record number is saved so the position can be restored after looking at the next
            // record.
            int iRecNo = tbl.RecNo;

            // Moves to the next record in index order. If Next does not return 1 and that record's
            // IndexName key equals the sought value as text, the value occurs more than once and
            // the result is TWIJFEL; for example, searching 42 in keys 41, 42, 42 moves from the
            // first 42 to the second and matches.
            if (tbl.Next() != 1 && Soeken.ToString() == ColumnLookup.GetKey(tbl, IndexName))
            {
                agReturn = LookupStatus.TWIJFEL;
            }

            // Restoring the position matters because DataChecken reads GerechtNr and _sysID from
            // the current record after this call.
            tbl.Go(iRecNo);
        }

        return agReturn;
    }

    private bool GerechtEditieControle (string Id)
    {
        // Ids are compared as text with GEEN_ID, so only an exact match counts.
        return Id == StringResources.GEEN_ID;
    }


    /// <summary>
    /// Openen van tabellen die in returnvelden dienen te worden bijgewerkt
    /// </summary>
    private bool InitBufferTables()
    {
        bool bReturn = false;

        string strFile;

        // Closing first lets Import run repeatedly without leaving tables from an earlier run
        // open.
        closeBufferTables();

        tblOnderdruk = new BFTableClass();
        strFile = GetSettings().Provider().BufferFolder() + @"SPOnderdruk.bff";
        if (tblOnderdruk.Open(strFile) != 0)
        {
            GetSettings().ShowError(string.Format(StringResources.ERROR_OPENING_TABLE, strFile));
            // Setting the field to null when Open fails keeps closeBufferTables from calling Close
            // on a table that never opened; when SetIndex fails, the field stays set, so the
            // opened table is still closed.
            tblOnderdruk = null;
            return bReturn;
        }
        // Index() chooses the index, so the SourceKind option must be set before Import; for a
        // kind that Index() does not list, the name is empty.
        if (tblOnderdruk.SetIndex(Index() ) != 0)
        {
            GetSettings().ShowError(string.Format(StringResources.ERROR_OPENING_INDEX, strFile));
            return bReturn;
        }

        tblGerechten = new BFTableClass();
        strFile = GetSettings().Provider().BufferFolder() + @"SPGerechten.bff";
        if (tblGerechten.Open(strFile) != 0)
        {
            GetSettings().ShowError(string.Format(StringResources.ERROR_OPENING_TABLE, strFile));
            tblGerechten = null;
            return bReturn;
        }
        if (tblGerechten.SetIndex("GerechtonderdruktekstNr") != 0)
        {
            GetSettings().ShowError(string.Format(StringResources.ERROR_OPENING_INDEX, strFile));
            return bReturn;
        }

        tblSchermen = new BFTableClass();
        strFile = GetSettings().Provider().BufferFolder() + @"SPSchermen.bff";
        if (tblSchermen.Open(strFile) != 0)
        {
            GetSettings().ShowError(string.Format(StringResources.ERROR_OPENING_TABLE, strFile));
            tblSchermen = null;
            return bReturn;
        }
        // tblSchermen is indexed on P5_100G, which is the index DataChecken seeks with each row's
        // SchermNr.
        if (tblSchermen.SetIndex("P5_100G") != 0)
        {
            GetSettings().ShowError(string.Format(StringResources.ERROR_OPENING_INDEX, strFile));
            return bReturn;
        }

        bReturn = true;

        return bReturn;
    }

    /// <summary>
    /// uit de exceldocumenten wordt het aantal rijen bepaald en wordt door deze rijen geloopt, hierbij wordt (mits van toepassing) gecontroleerd of het veld aanwezig is conform het bepaalde formaat en type.
    /// </summary>
    private bool ControleerData()
    {
        bool bReturn = false;

        // Only the path is checked here; a file that exists but cannot be read is caught by the
        // Open call below.
        if (!File.Exists(xlsFile))
        {
            GetSettings().ShowError(string.Format(StringResources.ERROR_XLSFILENOTCHECKED, xlsFile));
            return bReturn;
        }

        XlsFile _xlsFile = new XlsFile();

        try
        {
            _xlsFile.Open(xlsFile);
        }
        catch
        {
            GetSettings().ShowError(string.Format(StringResources.ERROR_XLSFILENOTOPEN, xlsFile));
            return bReturn;
        }

        // Spreadsheet rows are 1-based: with a header row and a RowCount of 10, rows 2 to 10 are
        // read, which gives 9 table rows before screen expansion.
        int iStartsAtRow = GetOptions().HeaderRow() ? 2 : 1;

        for (int i = iStartsAtRow; i <= _xlsFile.RowCount; i++)
        {
            RowStatus status = RowStatus.NOG_UITVOEREN;
            string strError = string.Empty;

            DataRow _Row = GetDataTable().NewRow();
            
            // Each row gets its own EXPORTID, and MSK_ROWENDING stores the spreadsheet row number
            // i.
            _Row[StringResources.EXPORTID] = Guid.NewGuid();
            
            _Row[StringResources.MSK_ROWENDING] = i;

            _Row[StringResources.EXTERN] = ValueConverter.GetValue(_xlsFile, i, Convert.ToInt32(GetOptions().ColumnExtern()));

            // Each optional column is read only when its option is on; otherwise the table column
            // keeps its default.
            if ( GetOptions().ReadDag1() )
                _Row["1e Dag"] = ValueConverter.GetValue(_xlsFile, i, Convert.ToInt32(GetOptions().ColumnDag1()));

            if (GetOptions().ReadDag2() )
                _Row["2e Dag"] = ValueConverter.GetValue(_xlsFile, i, Convert.ToInt32(GetOptions().ColumnDag2()));

            if ( GetOptions().ReadDag3() )
                _Row["3e Dag"] = ValueConverter.GetValue(_xlsFile, i, Convert.ToInt32(GetOptions().ColumnDag3()));

            if ( GetOptions().ReadOnderdruk() )
                _Row["Onderdruk"] = ValueConverter.GetValue(_xlsFile, i, Convert.ToInt32(GetOptions().ColumnOnderdruk()));

            if (GetOptions().ReadNoodnr())
                _Row["Noodnr"] = ValueConverter.GetValue(_xlsFile, i, Convert.ToInt32(GetOptions().ColumnNoodnr()));
            
            decimal decChangeToNumber;
            // The number is only validated: the parsed decimal is not stored, and Aantal receives
            // the raw cell value. A failed parse marks the row FOUT, but the row is still added.
            if ( GetOptions().ReadAantal() )
            {
                if (!ValueConverter.TryGetNumber(_xlsFile, i, Convert.ToInt32(GetOptions().ColumnAantal()), out decChangeToNumber))
                {
                    status = RowStatus.FOUT;
                    strError = StringResources.NUMERIC_VALUE_INVALID;
                }
                else
                    _Row["Aantal"] = ValueConverter.GetValue(_xlsFile, i, Convert.ToInt32(GetOptions().ColumnAantal()));
            }

            _Row["MSK_Return"] = (int)status;
            
            _Row["MSK_Error"] = strError;
            
            // The row is added before expansion, because FindMultipleComponents copies it and adds
            // the copies to the same table.
            GetDataTable().Rows.Add(_Row);

            // Failed rows are not expanded per screen and get no SchermNr.
            if (status == RowStatus.NOG_UITVOEREN)
            {
                FindMultipleComponents(_Row);
            }

        }
        bReturn = true;

        return bReturn;
    }

    private void FindMultipleComponents(DataRow _Row)
    {
        // Screens is a list separated by ';'. For example, "3;5;8" gives the original row SchermNr
        // 3 and adds two copies with SchermNr 5 and 8, each with a new EXPORTID. An entry that is
        // not an integer, such as the empty part of "3;", makes Convert.ToInt32 throw.
        string[] strarArray = GetOptions().Screens().Split(';');
        int iNr = 1;
        foreach (string strSchermNr in strarArray)
        {
            if (iNr == 1)
            {
                _Row.BeginEdit();
                _Row["SchermNr"] = Convert.ToInt32(strSchermNr);
                _Row.AcceptChanges();
            }
            else
            {
                DataRow _NewRow = _Row.Table.NewRow();

                // Copies every column, including MSK_Return, so the copies are still NOG_UITVOEREN
                // and DataChecken checks them too.
                for (int i = 0; i < _Row.Table.Columns.Count; i++)
                    _NewRow[i] = _Row[i];

                _NewRow[StringResources.EXPORTID] = Guid.NewGuid();
                _NewRow["SchermNr"] = Convert.ToInt32(strSchermNr);

                _Row.Table.Rows.Add(_NewRow);
            }
            iNr++;
        }
    }

    private void closeBufferTables()
    {
        //close
        if (tblOnderdruk != null)
        {
            // Close errors are ignored so the remaining tables are still released; the field is
            // set to null either way, so a second call does nothing.
            try
            {
                tblOnderdruk.Close();
            }
            catch
            {
            }
            tblOnderdruk = null;
        }
        if (tblGerechten != null)
        {
            try
            {
                tblGerechten.Close();
            }
            catch
            {
            }
            tblGerechten = null;
        }
        if (tblSchermen != null)
        {
            try
            {
                tblSchermen.Close();
            }
            catch
            {
            }
            tblSchermen = null;
        }
    }

    /// <summary>
    /// bepaalt op basis van het gekozen zoekveld het gebruik van index van de bufferfile
    /// </summary>
    private string Index()
    {
        // Maps SourceKind to the index name used both for SetIndex on tblOnderdruk and for reading
        // keys in SearchIndex; a kind that is not listed returns an empty string.
        string strReturn = string.Empty;

        switch (GetOptions().SourceKind())
        {
            case SourceKind.T4:
                strReturn = "Index4"; 
                break;
            case SourceKind.T5:
                strReturn = "GerechtNr";
                break;
            case SourceKind.T1:
                strReturn = "3e Dag";
                break;
            case SourceKind.T3:
                strReturn = "Index3";
                break;
            case SourceKind.T2:
                strReturn = "Index2";
                break;
        }

        return strReturn;
    }
}
