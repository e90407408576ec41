using System;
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
        Assert.True(expected == importer.Import(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "voorbeeld.xlsx")), string.Join(" ", app.Messages));
        return importer.GetDataTable();
    }

    private static DataRow Row(DataTable table, int sheetRow, int screen)
    {
        return table.Rows.Cast<DataRow>().Single(r => (int)r[StringResources.MSK_ROWENDING] == sheetRow && (int)r["SchermNr"] == screen);
    }

    [Fact]
    public void A_row_that_passes_gets_its_ids_and_each_screen_its_own_row()
    {
        DataTable table = Import(new TestApp(TestSetup.Settings()));

        DataRow passed = Row(table, 2, 3);
        Assert.Equal((int)RowStatus.NOG_UITVOEREN, passed["MSK_Return"]);
        Assert.Equal("101", passed["OnderdrukNr"]);
        Assert.Equal("{00000000-0000-0000-0000-000000000031}", passed[StringResources.GERECHTID]);
        Assert.Equal("{00000000-0000-0000-0000-0000000000A1}", passed["OnderdrukID"]);
        Assert.Equal("5", passed["Aantal"]);

        DataRow copy = Row(table, 2, 8);
        Assert.NotEqual(passed[StringResources.EXPORTID], copy[StringResources.EXPORTID]);
        Assert.Equal("101", copy[StringResources.EXTERN]);
    }
}
