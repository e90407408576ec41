/*
 * Drives the LCGrid inside EmployeeSelector on the sample employees: the search box, the full-text
 * button, Escape and the column chooser, plus the border NotesPanel draws. OnEmployeeGrid
 * registers its action before ShowDialog, so it runs from Application.Idle inside the modal loop
 * and then presses Cancel.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using syvodex;
using talterix;
using Xunit;

public class GridTests
{
    /// <summary>
    /// Runs the action on the employee list's grid, as the program shows it, then cancels the list.
    /// </summary>
    private static void OnEmployeeGrid(Action<LCGrid> action)
    {
        using (EmployeeSelector selector = new EmployeeSelector())
        {
            selector.SelectedRecord = new EmployeeSearch(TestSetup.DataFolder);
            TestSetup.WhenShown<EmployeeSelector>(form =>
            {
                action(TestSetup.Find<LCGrid>(form).Single());
                TestSetup.Click(form, "&Cancel");
            });
            selector.ShowDialog();
        }
    }

    [Fact]
    public void Typing_filters_the_rows_and_Escape_brings_them_back()
    {
        int[] shown = null;
        int changes = 0;
        bool stillOpen = false;
        OnEmployeeGrid(grid =>
        {
            // Subscribed after the data is bound, so only the searches below are counted: two
            // texts, the full-text toggle and the clearing by Escape make four.
            grid.ScrollDataChanged += (sender, e) => changes++;
            ToolStrip strip = TestSetup.Find<ToolStrip>(grid).Single();
            EscapeTextBox search = strip.Items.OfType<EscapeTextBox>().Single();

            // Each assignment raises TextChanged, which filters at once; with AllowUserToAddRows
            // off, Rows.Count is the number of matches. "2-" starts one row, "0456" starts none,
            // and with FullText one row holds it elsewhere.
            search.Text = "2-";
            int startsWith = grid.dgwMain.Rows.Count;
            search.Text = "0456";
            int prefixOnly = grid.dgwMain.Rows.Count;
            grid.FullText = true;
            int anywhere = grid.dgwMain.Rows.Count;

            search.Focus();
            // Sent through PreProcessMessage so that LCGrid.ProcessCmdKey sees Escape: it empties
            // the box, which removes the filter so all three rows return, and it consumes the key,
            // so the list stays open.
            Message escape = Message.Create(search.TextBox.Handle, 0x100, (IntPtr)Keys.Escape, IntPtr.Zero);
            search.TextBox.PreProcessMessage(ref escape);
            stillOpen = grid.FindForm().Visible;
            shown = new[] { startsWith, prefixOnly, anywhere, grid.dgwMain.Rows.Count, search.Text.Length };
        });

        Assert.Equal(new[] { 1, 0, 1, 3, 0 }, shown);
        Assert.True(changes >= 4);
        Assert.True(stillOpen);
    }

    [Fact]
    public void The_column_chooser_hides_shows_and_reverses_columns()
    {
        bool[][] visible = new bool[3][];
        OnEmployeeGrid(grid =>
        {
            Func<bool[]> columns = () => grid.dgwMain.Columns.Cast<DataGridViewColumn>().Select(c => c.Visible).ToArray();
            // Registered before the Columns click opens the chooser modally; item 1 is the second
            // column.
            TestSetup.WhenShown<ColumnSelectionForm>(chooser =>
            {
                TestSetup.Find<CheckedListBox>(chooser).Single().SetItemChecked(1, false);
                visible[0] = columns();
                TestSetup.Click(chooser, "Show all");
                visible[1] = columns();
                TestSetup.Click(chooser, "Reverse");
                visible[2] = columns();
                chooser.Close();
            });
            TestSetup.Click(grid, "Columns");
        });

        // Unchecking hides the second column, Show all shows both, and Reverse flips each one, so
        // both end hidden.
        Assert.Equal(new[] { true, false }, visible[0]);
        Assert.Equal(new[] { true, true }, visible[1]);
        Assert.Equal(new[] { false, false }, visible[2]);
    }

    [Fact]
    public void NotesPanel_draws_its_border_in_BorderColor()
    {
        using (NotesPanel panel = new NotesPanel())
        using (Bitmap bitmap = new Bitmap(60, 40))
        {
            panel.Size = bitmap.Size;
            panel.BorderColor = Color.Red;
            panel.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bitmap.Size));

            // The pixels on the left edge and in the bottom-right corner are the border; the
            // centre keeps BackColor.
            Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(0, 20).ToArgb());
            Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(59, 39).ToArgb());
            Assert.Equal(panel.BackColor.ToArgb(), bitmap.GetPixel(30, 30).ToArgb());
        }
    }
}
