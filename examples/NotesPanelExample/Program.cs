// Example: a form that holds a NotesPanel with a label inside it and a border colour of its own.
using System;
using System.Drawing;
using System.Windows.Forms;
using syvodex;

internal static class Program
{
    [STAThread]
    private static void Main()
    {
        Application.EnableVisualStyles();

        Label nota = new Label();
        nota.AutoSize = true;
        nota.Location = new Point(24, 4);
        nota.Text = "Nota: el empleado debe figurar también en relevo.dbf.";

        NotesPanel panel = new NotesPanel();
        panel.BorderColor = Color.DarkOrange;
        panel.Dock = DockStyle.Fill;
        panel.Controls.Add(nota);

        Form form = new Form();
        form.ClientSize = new Size(380, 60);
        form.Padding = new Padding(10);
        form.Text = "NotesPanel";
        form.Controls.Add(panel);
        Application.Run(form);
    }
}
