/*
 * Imports voorbeeld.xlsx from the sample data and checks the rows that come out. Import wires
 * SpreadsheetImporter to the settings, an empty import table and the options, and asserts what
 * Import returns. Row picks the single row for a sheet row and a screen number.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Linq;
using Xunit;

public class ImportTests
{
    private static DataTable Import(TestApp app, bool expected = true)
    {
        SpreadsheetImporter importer = new SpreadsheetImporter();
        importer.SetSettings(app);
        importer.SetDataTable(Program.CreateImportTable());
        importer.SetOptions(new ImportOptions(TestSetup.Settings()));
        Assert.Equal(expected, importer.Import(Path.Combine(TestSetup.DataFolder, "voorbeeld.xlsx")));
        return importer.GetDataTable();
    }

    private static DataRow Row(DataTable table, int sheetRow, int screen)
    {
        // Single fails the test if a sheet row and screen pair gives no row or more than one.
        return table.Rows.Cast<DataRow>().Single(r => (int)r[StringResources.MSK_ROWENDING] == sheetRow && (int)r["SchermNr"] == screen);
    }

    [Fact]
    public void A_row_that_passes_gets_its_ids_and_each_screen_its_own_row()
    {
        DataTable table = Import(new TestApp(TestSetup.Settings()));

        DataRow passed = Row(table, 2, 3);
        // A passing row keeps status NOG_UITVOEREN and gets its OnderdrukNr, both ids and its
        // quantity.
        Assert.Equal((int)RowStatus.NOG_UITVOEREN, passed["MSK_Return"]);
        Assert.Equal("101", passed["OnderdrukNr"]);
        Assert.Equal("{00000000-0000-0000-0000-000000000031}", passed[StringResources.GERECHTID]);
        Assert.Equal("{00000000-0000-0000-0000-0000000000A1}", passed["OnderdrukID"]);
        Assert.Equal("5", passed["Aantal"]);

        // Sheet row 2 also yields a row for screen 8: it shares EXTERN "101" but gets its own
        // EXPORTID.
        DataRow copy = Row(table, 2, 8);
        Assert.NotEqual(passed[StringResources.EXPORTID], copy[StringResources.EXPORTID]);
        Assert.Equal("101", copy[StringResources.EXTERN]);
    }

    [Fact]
    public void Each_failed_check_marks_its_row_with_its_own_message()
    {
        DataTable table = Import(new TestApp(TestSetup.Settings()));

        // Sheet rows 3 to 7 and 9 each fail one check. Screen 8 of row 2 fails while screen 3 of
        // the same row passes, so each screen is judged on its own.
        Assert.Equal(StringResources.ONDERDRUKBESTAA_EXTROL, Row(table, 3, 3)["MSK_Error"]);
        Assert.Equal(StringResources.ONDERDRUKKEN_INT_EXTROL, Row(table, 4, 3)["MSK_Error"]);
        Assert.Equal(string.Format(StringResources.ONDERDRUKNIETGEVONDEN_EXTROL, "999"), Row(table, 5, 3)["MSK_Error"]);
        Assert.Equal(string.Format(StringResources.MEERDEREDFIDOORTEKST_EXTROL, "202"), Row(table, 6, 3)["MSK_Error"]);
        Assert.Equal(string.Format(StringResources.SCHERMBESTAANIET_EXTROL, "8"), Row(table, 2, 8)["MSK_Error"]);
        Assert.Equal(string.Format(StringResources.GERECHTBESTAANIET_EXTROL, "303", "3", "303"), Row(table, 7, 3)["MSK_Error"]);
        Assert.Equal(string.Format(StringResources.TEKST_NIET_BESCHIKBAAR, "404"), Row(table, 9, 3)["MSK_Error"]);

        // A quantity that is no number fails the row before it is split or looked up.
        DataRow noNumber = table.Rows.Cast<DataRow>().Single(r => (int)r[StringResources.MSK_ROWENDING] == 8);
        // The row is found by sheet row alone, so exactly one row came out for it.
        Assert.Equal(StringResources.NUMERIC_VALUE_INVALID, noNumber["MSK_Error"]);
        Assert.Equal(DBNull.Value, noNumber["Aantal"]);

        // Any row with a non-empty message must have status FOUT; passing rows are not checked
        // here.
        Assert.True(table.Rows.Cast<DataRow>().Where(r => r["MSK_Error"].ToString().Length > 0).All(r => (int)r["MSK_Return"] == (int)RowStatus.FOUT));
    }

    [Fact]
    public void A_buffer_table_that_cant_be_opened_stops_the_import_with_a_message()
    {
        NameValueCollection settings = TestSetup.Settings();
        // A folder name that is never created, so the buffer table in it can't be opened.
        settings["BufferFolder"] = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        TestApp app = new TestApp(settings);

        Import(app, false);

        // Import answers false, and exactly one message was shown, naming SPOnderdruk.bff after
        // BufferFolder().
        Assert.Equal(string.Format(StringResources.ERROR_OPENING_TABLE, app.Provider().BufferFolder() + "SPOnderdruk.bff"), Assert.Single(app.Messages));
    }
}
