/*
 * Checks that editing one row through EditForm writes the data file only when the edit is saved.
 * StoreWithTwoRows saves two rows to the test's own data file. EditAantal sets the shown row's
 * Aantal to "9" and presses a button from an Application.Idle callback while EditRow has the form
 * open, then returns EditRow's answer.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class EditTests
{
    private readonly Guid first = Guid.NewGuid();
    private readonly Guid second = Guid.NewGuid();

    private DataStore StoreWithTwoRows()
    {
        DataStore store = new DataStore();
        store.SetSettings(new TestApp(TestSetup.Settings()));
        store.SetDataTable(Program.CreateImportTable());
        store.GetDataTable().Rows.Add(first, 2, "101", null, null, null, null, null, "5");
        store.GetDataTable().Rows.Add(second, 3, "202", null, null, null, null, null, "6");
        store.SaveData();
        // After saving, the store gets an empty table, and the assertions read the rows back from
        // the data file.
        store.SetDataTable(Program.CreateImportTable());
        return store;
    }

    private static bool EditAantal(DataStore store, Guid row, string button)
    {
        // Registered before EditRow, so it runs once the form is visible; if the grid shows
        // anything but one row, Single throws and WhenShown closes the form.
        TestSetup.WhenShown<EditForm>(form =>
        {
            DataGridView grid = TestSetup.Find<DataGridView>(form).Single();
            grid.Rows.Cast<DataGridViewRow>().Single().Cells["Aantal"].Value = "9";
            TestSetup.Click(form, button);
        });
        return store.EditRow(row);
    }

    [Fact]
    public void A_saved_change_is_in_the_data_file_and_the_other_row_is_unchanged()
    {
        DataStore store = StoreWithTwoRows();

        // Saving answers true: the first row's Aantal goes from "5" to "9", and the row with
        // EXTERN "202" keeps its "6".
        Assert.True(EditAantal(store, first, "Opslaan"));

        DataTable saved = Program.CreateImportTable();
        saved.ReadXml(store.GetSettings().DataFile());
        Assert.Equal("9", saved.Select("EXTERN = '101'").Single()["Aantal"]);
        Assert.Equal("6", saved.Select("EXTERN = '202'").Single()["Aantal"]);
    }

    [Fact]
    public void A_cancelled_edit_writes_nothing()
    {
        DataStore store = StoreWithTwoRows();
        // Compared as whole text, so any rewrite that changes the file fails the test.
        string before = File.ReadAllText(store.GetSettings().DataFile());

        Assert.False(EditAantal(store, first, "Annuleren"));

        Assert.Equal(before, File.ReadAllText(store.GetSettings().DataFile()));
    }
}
