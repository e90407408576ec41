/*
 * Checks the sending of message files through ToolRunner, and the outcome LaunchModel shows in
 * AboutForm. The control file sits in the program's folder under the common application data path,
 * and its last write time decides whether anything is sent; both send tests rewrite it first.
 * MessageFile writes a temp file whose Melding header names the method.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using syvodex;
using Xunit;

public class SendTests
{
    private static readonly string ControlFile = AppPaths.Current.ProgramFolder(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)) + StringResources.CONTROLEBESTAND;

    private static string MessageFile(string method)
    {
        string file = Path.GetTempFileName();
        File.WriteAllText(file, "<Melding><Kop><Methode>" + method + "</Methode></Kop></Melding>");
        return file;
    }

    private static ToolRunner Run(TestApp app, params string[] files)
    {
        ToolRunner runner = new ToolRunner();
        runner.SetSettings(app);
        runner.SetFiles(files.ToList());
        // Outputs start empty; RunTools must answer true in both send tests, even when nothing is
        // sent.
        runner.SetOutputs(new List<string>());
        using (SendProgressForm progress = new SendProgressForm())
        {
            runner.SetProgress(progress);
            Assert.True(runner.RunTools());
        }
        return runner;
    }

    [Fact]
    public void With_a_fresh_control_file_each_file_is_sent_and_recorded()
    {
        Directory.CreateDirectory(Path.GetDirectoryName(ControlFile));
        // Rewriting the file sets its write time to now, so it counts as fresh.
        File.WriteAllText(ControlFile, string.Empty);
        TestApp app = new TestApp(TestSetup.Settings());
        string[] files = { MessageFile("Export"), MessageFile("Export") };

        ToolRunner runner = Run(app, files);

        Assert.Empty(app.Messages);
        // Both files come back as outputs and as sent, in their order, and no error is shown.
        Assert.Equal(files, runner.GetOutputs());
        Assert.Equal(files, app.SentFiles());
    }

    [Fact]
    public void With_a_stale_control_file_nothing_is_sent()
    {
        Directory.CreateDirectory(Path.GetDirectoryName(ControlFile));
        File.WriteAllText(ControlFile, string.Empty);
        // Twenty-one minutes old counts as stale: no file is output or sent.
        File.SetLastWriteTime(ControlFile, DateTime.Now.AddMinutes(-21));
        TestApp app = new TestApp(TestSetup.Settings());

        ToolRunner runner = Run(app, MessageFile("Export"));

        Assert.Empty(runner.GetOutputs());
        Assert.Empty(app.SentFiles());
    }

    /// <summary>
    /// Shows AboutForm for the given Method setting and files and reads the ForeColor of the label
    /// that holds the status message. The colour must be red exactly when HasError is set.
    /// </summary>
    private static LaunchModel ShowOutcome(string method, params string[] files)
    {
        NameValueCollection settings = TestSetup.Settings();
        settings["Method"] = method;
        LaunchModel model = new LaunchModel();
        model.SetSettings(new TestApp(settings));
        model.SetFileNames(files.ToList());
        Color shown = Color.Empty;
        TestSetup.WhenShown<AboutForm>(form =>
        {
            shown = TestSetup.Find<Label>(form).Single(l => l.Text == model.GetStatusMessage()).ForeColor;
            TestSetup.Click(form, "Opslaan");
        });
        model.ShowForm();
        Assert.Equal(model.GetHasError(), shown == Color.Red);
        return model;
    }

    [Fact]
    public void The_outcome_tells_what_is_wrong_with_the_files_sent()
    {
        // With Method 2, files naming Export are accepted with no error, whatever the case of the
        // name.
        LaunchModel sent = ShowOutcome("2", MessageFile("Export"), MessageFile("EXPORT"));
        Assert.Equal(StringResources.SHOW_OUTPUT_AVAILABLE, sent.GetStatusMessage());
        Assert.False(sent.GetHasError());

        // A path that is never created, so the file is not found and its name appears in the
        // message.
        string missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
        LaunchModel notFound = ShowOutcome("2", MessageFile("Export"), missing);
        Assert.Equal(string.Format(StringResources.ERROR_FILE_NOTFOUND, missing), notFound.GetStatusMessage());
        Assert.True(notFound.GetHasError());

        // A file naming Import gives the incomplete-file error; Method 1 with an Export file gives
        // its own error.
        LaunchModel incomplete = ShowOutcome("2", MessageFile("Import"));
        Assert.Equal(StringResources.TEXT_MELDINGFILE_INCOMPLETE, incomplete.GetStatusMessage());
        Assert.True(incomplete.GetHasError());

        LaunchModel otherMethod = ShowOutcome("1", MessageFile("Export"));
        Assert.Equal(StringResources.METHODE2_CORRECT, otherMethod.GetStatusMessage());
        Assert.True(otherMethod.GetHasError());
    }
}
