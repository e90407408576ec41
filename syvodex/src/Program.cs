/*
 * Parses the command line and runs one of four commands on the App.config settings: import, edit,
 * send or employee. Main turns a command's success into exit code 0 and its failure into 1. It
 * prints the usage text and returns 2 when the command or its argument count doesn't match.
 * CreateImportTable gives the one column layout that both the importer and the data store are
 * handed.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using syvodex;

/// <summary>
/// The start: reads the settings and runs the command typed after the program's name.
/// </summary>
internal static class Program
{
    [STAThread]
    private static int Main(string[] args)
    {
        Application.EnableVisualStyles();

        AppSettings app = new AppSettings(ConfigurationManager.AppSettings);
        // With no arguments the command is empty, so it matches none of the branches below and
        // falls through to the usage text.
        string command = args.Length > 0 ? args[0] : string.Empty;

        if (command == "import" && args.Length == 2)
            return Import(app, args[1]) ? 0 : 1;
        if (command == "edit" && args.Length == 2)
            return Edit(app, args[1]) ? 0 : 1;
        if (command == "send" && args.Length > 1)
            return Send(app, args.Skip(1).ToList()) ? 0 : 1;
        // The identificación is optional: with only the command given, null is passed and the user
        // picks the employee in a dialog.
        if (command == "employee" && args.Length <= 2)
            return Employee(app, args.Length == 2 ? args[1] : null) ? 0 : 1;

        Console.Error.WriteLine("Commands: import <spreadsheet> | edit <EXPORTID> | send <file>... | employee [identificación]");
        return 2;
    }

    /// <summary>
    /// The table that the import fills and the data file holds.
    /// </summary>
    internal static DataTable CreateImportTable()
    {
        DataTable table = new DataTable("Import");
        // EXPORTID holds a Guid, and EditForm finds its row by filtering on this column; columns
        // added without a type hold strings.
        table.Columns.Add(StringResources.EXPORTID, typeof(Guid));
        table.Columns.Add(StringResources.MSK_ROWENDING, typeof(int));
        foreach (string name in new[] { StringResources.EXTERN, "1e Dag", "2e Dag", "3e Dag", "Onderdruk", "Noodnr", "Aantal" })
            table.Columns.Add(name);
        table.Columns.Add("MSK_Return", typeof(int));
        table.Columns.Add("MSK_Error");
        table.Columns.Add("SchermNr", typeof(int));
        foreach (string name in new[] { "OnderdrukNr", StringResources.GERECHTID, "OnderdrukID" })
            table.Columns.Add(name);
        return table;
    }

    private static DataStore CreateStore(AppSettings app, DataTable table)
    {
        DataStore store = new DataStore();
        store.SetSettings(app);
        store.SetDataTable(table);
        return store;
    }

    private static bool Import(AppSettings app, string spreadsheet)
    {
        SpreadsheetImporter importer = new SpreadsheetImporter();
        importer.SetSettings(app);
        importer.SetDataTable(CreateImportTable());
        importer.SetOptions(new ImportOptions(ConfigurationManager.AppSettings));

        // Because of the &&, the data file is written only when the import succeeds, and it is
        // written from the importer's own filled table.
        return importer.Import(spreadsheet) && CreateStore(app, importer.GetDataTable()).SaveData();
    }

    private static bool Edit(AppSettings app, string exportId)
    {
        Guid guid;
        if (!Guid.TryParse(exportId, out guid))
        {
            Console.Error.WriteLine("Geen geldig EXPORTID: " + exportId);
            return false;
        }
        return CreateStore(app, CreateImportTable()).EditRow(guid);
    }

    private static bool Send(AppSettings app, List<string> files)
    {
        bool sent;
        using (SendProgressForm progress = new SendProgressForm())
        {
            progress.ParentHost = app;
            progress.Show();

            ToolRunner runner = new ToolRunner();
            runner.SetSettings(app);
            runner.SetFiles(files);
            runner.SetOutputs(new List<string>());
            runner.SetProgress(progress);
            sent = runner.RunTools();
        }
        // The progress form is disposed before the outcome is shown, and the outcome is shown
        // whether or not sending succeeded.
        app.ShowDetails(true);
        return sent;
    }

    /// <summary>
    /// Prints the employee's data; without an identificación the user picks the employee first.
    /// </summary>
    private static bool Employee(AppSettings app, string identificacion)
    {
        if (identificacion == null)
        {
            EmployeeSearch search = new EmployeeSearch(app.EmployeeFolder());
            using (EmployeeSelector selector = new EmployeeSelector())
            {
                selector.SelectedRecord = search;
                // Cancelling the picker counts as success, so the exit code is 0 and nothing is
                // printed.
                if (selector.ShowDialog() != DialogResult.OK)
                    return true;
            }
            identificacion = search.Identificacion;
        }

        EmployeeData employee = new EmployeeData(app.EmployeeFolder(), identificacion, 0);
        bool loaded = employee.TryLoad();
        foreach (PropertyInfo property in typeof(EmployeeData).GetProperties())
        {
            // Each public property of EmployeeData is printed by reflection, except Title when it
            // is empty; the data is printed even when TryLoad failed, but the exit code then
            // reports the failure.
            if (property.Name != "Title" || employee.Title.Length > 0)
                Console.WriteLine("{0}: {1}", property.Name, property.GetValue(employee));
        }
        return loaded;
    }
}
