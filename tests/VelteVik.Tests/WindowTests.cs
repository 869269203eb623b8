// Tests of the main window and the options through the handlers that the windows wire (under Xvfb).
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BrightIdeasSoftware;
using VelteVik;
using VelteVik.Common;
using VelteVik.Forms;

static partial class VelteVikTests
{
    const BindingFlags Own = BindingFlags.NonPublic | BindingFlags.Instance;

    static T Field<T>(object form, string name)
    {
        return (T)form.GetType().GetField(name, Own).GetValue(form);
    }

    static void Handler(object form, string name)
    {
        form.GetType().GetMethod(name, Own).Invoke(form, new object[] { form, EventArgs.Empty });
    }

    // Runs a handler that opens a modal window, and acts on that window once it shows
    static void WithDialog(object form, string handler, Action<Form> act)
    {
        var timer = new Timer { Interval = 200 };
        timer.Tick += (sender, e) =>
        {
            foreach (Form open in Application.OpenForms)
                if (open.Modal)
                {
                    timer.Stop();
                    act(open);
                    return;
                }
        };
        timer.Start();
        Handler(form, handler);
        timer.Stop();
    }

    static int Seconds(ComboBox durations)
    {
        return (int)durations.SelectedItem.GetType().GetProperty("Val").GetValue(durations.SelectedItem);
    }

    static void Restart()
    {
        typeof(Utils).GetField("_settings", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
    }

    static void WindowTests()
    {
        Put("shelf/Alien/folder.mcm", "<metadata><title>Alien</title><year>1979</year><type>Movie</type><description>In space.</description></metadata>");
        Put("shelf/Alien/Alien.mkv", "video");
        Put("shelf/Heat.avi", "video");
        Put("shelf/notes.txt", "text");
        var main = new frmMain();
        main.Show();
        Utils.ifq(StringTable.Get(-2124266869), Path.Combine(Dir, "shelf"));
        var titles = Field<TreeListView>(main, "fte");

        // File, Ctrl+O: the chosen folder (the dialog starts at the shelf) and its titles are listed, each folder and media file, by its record's title
        WithDialog(main, "gea", dialog => dialog.DialogResult = DialogResult.OK);
        Check("opening a media folder lists its titles", titles.Items.Count == 2 && titles.Items[0].Text == "Alien" && titles.Items[1].Text == "Heat.avi");

        // Choosing a title shows its details; Ctrl+S writes its .nfo
        titles.Items[0].Selected = true;
        string details = Field<LinkTextBox>(main, "fpi").Text;
        Check("a chosen title shows its details", details.Contains("Alien (1979)") && details.Contains("In space."));
        Handler(main, "gce");
        string nfo = Path.Combine(Dir, "shelf", "Alien", "Alien.mkv.nfo");
        Check("the chosen title's .nfo is written", File.Exists(nfo) && File.ReadAllText(nfo).Contains("<title>Alien</title>"));

        // Options: a change saved is kept after a restart; an option of the registered edition stays off unregistered
        string option = StringTable.emz(-2124307570), registered = StringTable.emz(-2124356326);
        Utils.ifq(registered, "True");
        Utils.ifq(StringTable.emz(-2124381506), "300");
        int stored = 0, standard = 0;
        string label = null;
        bool named = false;
        WithDialog(main, "gde", options =>
        {
            named = Field<TabPage>(options, "tabPage1").Text == LocalizedStrings.anb() && Field<TabPage>(options, "tabPage6").Text == "tabPage6" && Field<CheckBox>(options, "checkBox2").Text == "checkBox2";
            stored = Seconds(Field<ComboBox>(options, "comboBox6"));
            label = Field<ComboBox>(options, "comboBox6").Text;
            standard = Seconds(Field<ComboBox>(options, "comboBox7"));
            Field<CheckBox>(options, "checkBox137").Checked = true;
            Field<TextBox>(options, "textBox9").Text = "kept";
            Field<Button>(options, "button1").PerformClick();
        });
        Restart();
        bool shown = false;
        WithDialog(main, "gde", options =>
        {
            shown = Field<CheckBox>(options, "checkBox137").Checked && Field<TextBox>(options, "textBox9").Text == "kept";
            Field<Button>(options, "button2").PerformClick();
        });
        Check("a duration shows its setting, else its default, by its label", stored == 300 && standard == 600 && label.StartsWith("5") && label.EndsWith(" Minutes"));
        Check("an option saved is kept after a restart", Utils.ier(option) && shown);
        Check("unregistered, an option of the registered edition is saved off", Utils.ifa(registered) == "False");
        Check("the options show their texts: each control its name, the tabs their own", named);

        // Ctrl+S on a series that is one file writes its own episode's .nfo, none beside another title's video
        Put("shelf/Harbour.S01E02.mkv", "video");
        Put("shelf/Harbour.S01E02.mkv.mcm", "<metadata><title>Night Harbour</title><type>TV</type></metadata>");
        Handler(main, "gcj");
        foreach (ListViewItem item in titles.Items)
            item.Selected = item.Text == "Night Harbour";
        Handler(main, "gce");
        string episode = Path.Combine(Dir, "shelf", "Harbour.S01E02.mkv.nfo");
        Check("a series that is one file writes only its own .nfo", File.Exists(episode) && File.ReadAllText(episode).Contains("<episode>02</episode>") && !File.Exists(Path.Combine(Dir, "shelf", "Heat.avi.nfo")));
        main.Dispose();
    }
}
