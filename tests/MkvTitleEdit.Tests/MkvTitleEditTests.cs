// Tests of MkvTitleEdit's jobs through EditMkvAttributesForm and its model, on .mkv files that
// ffmpeg makes; run under Xvfb; prints "N passed, N failed".
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LorsaVo.MkvTitleEdit.ViewModel;

static class MkvTitleEditTests
{
    static int passed, failed;
    static readonly string Dir = Path.Combine(Path.GetTempPath(), "mkvtitleedit-tests-" + Process.GetCurrentProcess().Id);
    static readonly Assembly App = typeof(EditMkvAttributesModel).Assembly;

    static void Check(string name, bool ok)
    {
        if (ok) passed++; else failed++;
        Console.WriteLine((ok ? "PASS " : "FAIL ") + name);
    }

    static string Tool(string name, string args)
    {
        using (var p = Process.Start(new ProcessStartInfo(name, args) { UseShellExecute = false, RedirectStandardOutput = true }))
        {
            var output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output;
        }
    }

    static string MakeMkv(string name)
    {
        var path = Path.Combine(Dir, name);
        Tool("ffmpeg", "-y -v error -f lavfi -i testsrc=d=1:s=64x48 -f lavfi -i sine=d=1 -shortest -c:v mpeg4 -c:a mp2 -metadata title=\"Old title\" \"" + path + "\"");
        return path;
    }

    static string Probe(string path)
    {
        return Tool("ffprobe", "-v error -show_entries format_tags=title:stream_tags=title,language:stream_disposition=default -of compact \"" + path + "\"");
    }

    // The form as Run joins it: model initialized, MkvPath set, then bound and shown.
    static Form Open(string path, out EditMkvAttributesModel model)
    {
        var form = (Form)Activator.CreateInstance(App.GetType("LorsaVo.MkvTitleEdit.EditMkvAttributesForm"));
        model = new EditMkvAttributesModel();
        model.Initialize();
        model.MkvPath = path;
        form.GetType().GetMethod("SetViewModel").Invoke(form, new object[] { model });
        form.Show();
        Application.DoEvents();
        return form;
    }

    static DataGridView Grid(Form form)
    {
        return form.Controls.OfType<DataGridView>().Single();
    }

    static DataGridViewRow Row(Form form, string displayName)
    {
        return Grid(form).Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["colDescription"].Value == displayName);
    }

    static void Handler(Form form, string name, params object[] args)
    {
        form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
    }

    // Closes the message box with the given caption when it opens and returns its text.
    static string CloseMessageBox(string caption, Action action)
    {
        string text = null;
        var timer = new System.Windows.Forms.Timer { Interval = 100 };
        timer.Tick += delegate {
            var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == caption);
            if (box == null)
                return;
            // Mono's message box draws its text, so it is read from the box's fields.
            text = string.Join("\n", box.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Select(f => f.GetValue(box) as string));
            box.Close();
        };
        timer.Start();
        action();
        timer.Stop();
        return text;
    }

    // Starts the program itself and looks for the error box's window.
    static bool StartShowsNotFound(string path)
    {
        using (var p = Process.Start(new ProcessStartInfo("mono", "\"" + App.Location + "\" \"" + path + "\"") { UseShellExecute = false }))
        {
            bool shown = false;
            for (int i = 0; i < 120 && !shown; i++, Thread.Sleep(500))
                shown = Tool("xdotool", "search --name . getwindowname %@").Contains("Файл не найден");
            p.Kill();
            return shown;
        }
    }

    static void Close(Form form)
    {
        form.Close();
        form.Dispose();
    }

    static int Main()
    {
        Directory.CreateDirectory(Dir);

        EditMkvAttributesModel model;
        var file = MakeMkv("open.mkv");
        var form = Open(file, out model);
        Check("opening an .mkv shows its title and each track's attributes",
            (string)Row(form, "Title").Cells["colType"].Value == "Old title" && (string)Row(form, "Track 2: Language").Cells["colType"].Value == "und"
            && (string)Row(form, "Track 1: FlagDefault").Cells["colType"].Value == "0" && Grid(form).Rows.Count == 7);
        Close(form);

        file = MakeMkv("title.mkv");
        form = Open(file, out model);
        Row(form, "Title").Cells["colType"].Value = "Новое название";
        bool dirty = model.CanSave();
        Handler(form, "OnApplyClicked", form, EventArgs.Empty);
        Check("editing the title and saving writes it into the file", dirty && Probe(file).Contains("tag:title=Новое название") && !model.CanSave()
            && (string)Row(form, "Title").Cells["colType"].Value == "Новое название");
        Close(form);

        file = MakeMkv("tracks.mkv");
        form = Open(file, out model);
        Row(form, "Track 1: Name").Cells["colType"].Value = "Picture";
        Row(form, "Track 2: Language").Cells["colType"].Value = "rus";
        Row(form, "Track 2: FlagDefault").Cells["colType"].Value = "1";
        Handler(form, "OnApplyClicked", form, EventArgs.Empty);
        var probe = Probe(file);
        Check("editing track name, language and default flag and saving writes them", probe.Contains("stream|disposition:default=0|tag:title=Picture")
            && probe.Contains("stream|disposition:default=1|tag:language=rus"));
        Close(form);

        file = MakeMkv("rules.mkv");
        form = Open(file, out model);
        Row(form, "Track 1: FlagDefault").Cells["colType"].Value = "2";
        Row(form, "Track 2: FlagDefault").Cells["colType"].Value = "yes";
        Row(form, "Title").Cells["colType"].Value = "";
        var errors = CloseMessageBox("Errors Get", () => Handler(form, "OnApplyClicked", form, EventArgs.Empty));
        Check("values against the doc type's rules are listed as errors and nothing is saved", errors != null && errors.Contains("Track 1: FlagDefault")
            && errors.Contains("Track 2: FlagDefault") && errors.Contains("Title") && errors.Contains("Всего 3") && model.CanSave() && Probe(file).Contains("tag:title=Old title"));
        form.Dispose();

        form = Open(Dir, out model);
        var grid = Grid(form);
        grid.CurrentCell = Row(form, "open.mkv").Cells["colDescription"];
        var key = new KeyEventArgs(Keys.Return);
        Handler(form, "OnEntryCollectionKeyDown", grid, key);
        Check("Enter on a file of the opened folder opens that file", key.Handled && model.MkvPath == Path.Combine(Dir, "open.mkv")
            && (string)Row(form, "Title").Cells["colType"].Value == "Old title");
        Close(form);

        Check("the program started with a missing or empty path shows its file-not-found error", StartShowsNotFound(Path.Combine(Dir, "missing.mkv")) && StartShowsNotFound(""));

        Console.WriteLine(passed + " passed, " + failed + " failed");
        Directory.Delete(Dir, true);
        return failed == 0 ? 0 : 1;
    }
}
