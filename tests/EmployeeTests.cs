/*
 * Checks EmployeeData lookups against the sample dbf tables, and the choice made in
 * EmployeeSelector. Each EmployeeData gets a data folder and an identificación in plain form.
 * TryLoad then fills Found, Title, Label and the marks.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using syvodex;
using talterix;
using Xunit;

public class EmployeeTests
{
    [Fact]
    public void An_employee_in_both_tables_is_found_with_its_marks()
    {
        EmployeeData employee = new EmployeeData(TestSetup.DataFolder, "1-0234-0567", 0);

        Assert.True(employee.TryLoad());

        Assert.True(employee.Found);
        Assert.Equal("Ana Mora", employee.Code);
        Assert.Equal("L01", employee.Label);
        Assert.Equal(CheckMark.Checked, employee.Inssp);
        Assert.Equal(CheckMark.Partial, employee.Embar);
        Assert.Equal(CheckMark.Unchecked, employee.Coleg);
        Assert.True(employee.Enfer);
        // These two come from relevo.dbf.
        Assert.Equal(CheckMark.Checked, employee.Inva);
        Assert.Equal(CheckMark.Partial, employee.Tia5j);
    }

    [Fact]
    public void A_missing_employee_an_empty_table_and_a_missing_table_each_say_so()
    {
        // An identificación that is not in the table makes TryLoad and Found false, and Title
        // carries the message.
        EmployeeData missing = new EmployeeData(TestSetup.DataFolder, "9-9999-9990", 0);
        Assert.False(missing.TryLoad());
        Assert.False(missing.Found);
        Assert.Equal("No existe el empleado con esa identificación.", missing.Title);

        // The empty subfolder holds a table with no employees: TryLoad still answers true, Label
        // carries the message and the marks checked come out Checked.
        EmployeeData empty = new EmployeeData(Path.Combine(TestSetup.DataFolder, "empty"), "1-0234-0567", 0);
        Assert.True(empty.TryLoad());
        Assert.Equal("No hay empleados registrados.", empty.Label);
        Assert.Equal(CheckMark.Checked, empty.Inssp);
        Assert.Equal(CheckMark.Checked, empty.Dobla);

        // A fresh folder name under the temp path that is never created, so empleado.dbf can't be
        // opened and Title names it.
        string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        EmployeeData noTable = new EmployeeData(folder, "1-0234-0567", 0);
        Assert.False(noTable.TryLoad());
        Assert.Contains("empleado.dbf", noTable.Title);
    }

    [Fact]
    public void The_employee_chosen_with_OK_is_handed_to_the_search()
    {
        EmployeeSearch search = new EmployeeSearch(TestSetup.DataFolder);
        DialogResult result;
        using (EmployeeSelector selector = new EmployeeSelector())
        {
            // The selector shows the rows that EmployeeSearch read from the sample folder.
            selector.SelectedRecord = search;
            TestSetup.WhenShown<EmployeeSelector>(form =>
            {
                WheelKeyGridView grid = TestSetup.Find<LCGrid>(form).Single().dgwMain;
                // Row 1 is the second employee; after OK, its ZID in plain form is expected as
                // Identificacion.
                grid.CurrentCell = grid.Rows[1].Cells[0];
                TestSetup.Click(form, "&OK");
            });
            result = selector.ShowDialog();
        }

        Assert.Equal(DialogResult.OK, result);
        Assert.Equal("2-0345-0671", search.Identificacion);
    }
}
