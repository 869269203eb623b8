/*
 * Fills the options form's controls from stored values when this handler runs, then decides which
 * controls are enabled, visible or present, and finally marks the form as loaded. Nearly every
 * line reads a value through Utils (ifa, ier, iez, ffy, ifl) or PluginSerializer with a
 * StringTable.emz entry as argument, and writes it into a check box, text box, combo box, radio
 * button, list, track bar or date picker. Several controls are gated on others, so each gating
 * line comes after the lines that load its controlling box. Other handlers of the form (drd, dop,
 * dsh, dpv, drk, drl, dro, drp, drt) run at fixed points. isLoaded is set to true only as the last
 * statement, so it reads false for as long as the controls are being filled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VelteVik;
using VelteVik.Common;
using Sublight.Plugins.SubtitleProvider.Types;

// This class specifies the settings form

public sealed partial class OptionsForm : BaseForm
{
    #region Form events

    /// <summary>
    /// Has the standard event-handler signature. sender and e are passed on only to drd; the other
    /// handler calls in this method pass null for both. The method has no early return, and
    /// exceptions from assignments outside the try blocks are not caught here.
    /// </summary>
    private void PopulateOptions(object sender, EventArgs e)
    {
        // Setup runs before any control is filled. Its argument is the same StringTable entry that
        // one of the language items below looks for in list l.
        Setup(StringTable.emz(-2124158792));
        // tabControl2 is taken off tabPage16 but remains a field of the form, so its Visible
        // property is still set further down from checkBox206.
        tabPage16.Controls.Remove(tabControl2);

        // Update intervals

        PopulateDurations(ref comboBox6, StringTable.emz(-2124381506), 60, true);
        // Each of these calls hands PopulateDurations a combo box field by reference, a
        // StringTable entry and a number, with true as the last argument. The numbers are written
        // as products of 60, for example 60 * 15 = 900 and 60 * 60 * 2 = 7200.
        PopulateDurations(ref comboBox7, StringTable.emz(-2124381570), 600, true);
        PopulateDurations(ref comboBox12, StringTable.emz(-2124381338), 60 * 60 * 24, true);
        PopulateDurations(ref comboBox11, StringTable.emz(-2124381319), 60 * 60 * 2, true);
        PopulateDurations(ref comboBox10, StringTable.emz(-2124382166), 60 * 30, true);
        PopulateDurations(ref comboBox9, StringTable.emz(-2124381185), 60 * 60 * 2, true);
        PopulateDurations(ref comboBox8, StringTable.emz(-2124378531), 60 * 15, true);
        PopulateDurations(ref comboBox23, StringTable.emz(-2124381275), 60 * 60, true);
        // 60 * 60 * 24 * 3 = 259200 is the largest number in this group, three times the 86400
        // given to comboBox12 and comboBox24.
        PopulateDurations(ref comboBox25, StringTable.emz(-2124378305), 60 * 60 * 24 * 3, true);
        PopulateDurations(ref comboBox24, StringTable.emz(-2124378410), 60 * 60 * 24, true);

        // Subtitle languages

        List<string> l = new List<string>(Utils.ifr(Utils.ifa(StringTable.emz(-2124208005)), StringTable.emz(-2124273509)));

        // l holds the strings Utils.ifr returns for the stored value and a second entry.
        // List<string>.Contains then matches whole strings exactly and case-sensitively, so a
        // string that differs only in case or surrounding spaces does not tick its item. Clearing
        // first means a repeated call rebuilds the 35 items instead of appending a second set.
        checkedListBox1.Items.Clear();
        // Each item is added with a display entry. It is ticked when l holds a different, matching
        // entry, or when PluginSerializer.ToSublightLanguage() equals the Language value cast from
        // the item's number. ToSublightLanguage runs only when the Contains test fails, since ||
        // stops at the first true operand. All 35 numbers are distinct, so with an empty l at most
        // one item is ticked: a return of (Language)9 ticks only the third item.
        checkedListBox1.Items.Add(StringTable.emz(-2124305161), l.Contains(StringTable.emz(-2124305261)) || PluginSerializer.ToSublightLanguage() == (Language)15);
        checkedListBox1.Items.Add(StringTable.emz(-2124305268), l.Contains(StringTable.emz(-2124305237)) || PluginSerializer.ToSublightLanguage() == (Language)29);
        checkedListBox1.Items.Add(StringTable.emz(-2124305244), l.Contains(StringTable.emz(-2124305343)) || PluginSerializer.ToSublightLanguage() == (Language)9);
        checkedListBox1.Items.Add(StringTable.emz(-2124305286), l.Contains(StringTable.emz(-2124305384)) || PluginSerializer.ToSublightLanguage() == (Language)1);
        checkedListBox1.Items.Add(StringTable.emz(-2124305391), l.Contains(StringTable.emz(-2124305348)) || PluginSerializer.ToSublightLanguage() == (Language)14);
        checkedListBox1.Items.Add(StringTable.emz(-2124305355), l.Contains(StringTable.emz(-2124304431)) || PluginSerializer.ToSublightLanguage() == (Language)22);
        checkedListBox1.Items.Add(StringTable.emz(-2124304438), l.Contains(StringTable.emz(-2124304395)) || PluginSerializer.ToSublightLanguage() == (Language)11);
        // This item's l test uses the same StringTable entry that was passed to Setup at the start
        // of the method.
        checkedListBox1.Items.Add(StringTable.emz(-2124304402), l.Contains(StringTable.emz(-2124158792)) || PluginSerializer.ToSublightLanguage() == (Language)3);
        checkedListBox1.Items.Add(StringTable.emz(-2124304501), l.Contains(StringTable.emz(-2124304472)) || PluginSerializer.ToSublightLanguage() == (Language)19);
        checkedListBox1.Items.Add(StringTable.emz(-2124304479), l.Contains(StringTable.emz(-2124304563)) || PluginSerializer.ToSublightLanguage() == (Language)5);
        checkedListBox1.Items.Add(StringTable.emz(-2124304570), l.Contains(StringTable.emz(-2124304542)) || PluginSerializer.ToSublightLanguage() == (Language)7);
        checkedListBox1.Items.Add(StringTable.emz(-2124304613), l.Contains(StringTable.emz(-2124304634)) || PluginSerializer.ToSublightLanguage() == (Language)6);
        checkedListBox1.Items.Add(StringTable.emz(-2124304577), l.Contains(StringTable.emz(-2124304677)) || PluginSerializer.ToSublightLanguage() == (Language)23);
        checkedListBox1.Items.Add(StringTable.emz(-2124304684), l.Contains(StringTable.emz(-2124304641)) || PluginSerializer.ToSublightLanguage() == (Language)34);
        checkedListBox1.Items.Add(StringTable.emz(-2124304664), l.Contains(StringTable.emz(-2124304745)) || PluginSerializer.ToSublightLanguage() == (Language)20);
        checkedListBox1.Items.Add(StringTable.emz(-2124304768), l.Contains(StringTable.emz(-2124273612)) || PluginSerializer.ToSublightLanguage() == (Language)27);
        checkedListBox1.Items.Add(StringTable.emz(-2124304736), l.Contains(StringTable.emz(-2124304819)) || PluginSerializer.ToSublightLanguage() == (Language)12);
        checkedListBox1.Items.Add(StringTable.emz(-2124304826), l.Contains(StringTable.emz(-2124304796)) || PluginSerializer.ToSublightLanguage() == (Language)30);
        checkedListBox1.Items.Add(StringTable.emz(-2124304867), l.Contains(StringTable.emz(-2124304839)) || PluginSerializer.ToSublightLanguage() == (Language)38);
        checkedListBox1.Items.Add(StringTable.emz(-2124304846), l.Contains(StringTable.emz(-2124308001)) || PluginSerializer.ToSublightLanguage() == (Language)39);
        checkedListBox1.Items.Add(StringTable.emz(-2124308024), l.Contains(StringTable.emz(-2124307992)) || PluginSerializer.ToSublightLanguage() == (Language)40);
        checkedListBox1.Items.Add(StringTable.emz(-2124307999), l.Contains(StringTable.emz(-2124308095)) || PluginSerializer.ToSublightLanguage() == (Language)41);
        checkedListBox1.Items.Add(StringTable.emz(-2124308038), l.Contains(StringTable.emz(-2124263702)) || PluginSerializer.ToSublightLanguage() == (Language)42);
        checkedListBox1.Items.Add(StringTable.emz(-2124308135), l.Contains(StringTable.emz(-2124308154)) || PluginSerializer.ToSublightLanguage() == (Language)28);
        checkedListBox1.Items.Add(StringTable.emz(-2124308097), l.Contains(StringTable.emz(-2124308197)) || PluginSerializer.ToSublightLanguage() == (Language)16);
        checkedListBox1.Items.Add(StringTable.emz(-2124308204), l.Contains(StringTable.emz(-2124308172)) || PluginSerializer.ToSublightLanguage() == (Language)10);
        checkedListBox1.Items.Add(StringTable.emz(-2124308179), l.Contains(StringTable.emz(-2124308277)) || PluginSerializer.ToSublightLanguage() == (Language)13);
        checkedListBox1.Items.Add(StringTable.emz(-2124308284), l.Contains(StringTable.emz(-2124308255)) || PluginSerializer.ToSublightLanguage() == (Language)8);
        // This item is ticked when ToSublightLanguage returns the enum's zero value, which is also
        // default(Language).
        checkedListBox1.Items.Add(StringTable.emz(-2124308326), l.Contains(StringTable.emz(-2124161746)) || PluginSerializer.ToSublightLanguage() == (Language)0);
        checkedListBox1.Items.Add(StringTable.emz(-2124308295), l.Contains(StringTable.emz(-2124308314)) || PluginSerializer.ToSublightLanguage() == (Language)4);
        checkedListBox1.Items.Add(StringTable.emz(-2124308385), l.Contains(StringTable.emz(-2124308356)) || PluginSerializer.ToSublightLanguage() == (Language)18);
        checkedListBox1.Items.Add(StringTable.emz(-2124308363), l.Contains(StringTable.emz(-2124308462)) || PluginSerializer.ToSublightLanguage() == (Language)17);
        checkedListBox1.Items.Add(StringTable.emz(-2124308469), l.Contains(StringTable.emz(-2124308427)) || PluginSerializer.ToSublightLanguage() == (Language)43);
        checkedListBox1.Items.Add(StringTable.emz(-2124308434), l.Contains(StringTable.emz(-2124307507)) || PluginSerializer.ToSublightLanguage() == (Language)44);
        checkedListBox1.Items.Add(StringTable.emz(-2124307514), l.Contains(StringTable.emz(-2124307482)) || PluginSerializer.ToSublightLanguage() == (Language)45);

        // Utils.ffy is used here with several argument shapes. With a string and an int, long or
        // string it yields a value of that type; with a single object it yields an int that the
        // code compares or assigns as one.
        textBox37.Text = Utils.ffy(StringTable.emz(-2124307553), 100).ToString();
        checkBox136.Checked = Utils.ier(StringTable.emz(-2124196921));
        checkBox137.Checked = Utils.ier(StringTable.emz(-2124307570));
        checkBox172.Checked = Utils.iez(StringTable.emz(-2124370959));
        // Boxes compared with == to entry -2124225997 are ticked only when the stored value is
        // exactly that entry. Boxes compared with != to entry -2124196934, such as checkBox34, are
        // ticked for every stored value except that one, including an empty string.
        checkBox35.Checked = Utils.ifa(StringTable.emz(-2124412981)) == StringTable.emz(-2124225997);
        checkBox34.Checked = Utils.ifa(StringTable.emz(-2124196963)) != StringTable.emz(-2124196934);
        checkBox1.Checked = Utils.ifa(StringTable.emz(-2124363468)) == StringTable.emz(-2124225997);
        checkBox6.Checked = Utils.ifa(StringTable.emz(-2124307532)) != StringTable.emz(-2124196934);
        checkBox9.Checked = Utils.iez(StringTable.emz(-2124307619));
        checkBox118.Checked = Utils.ifa(StringTable.emz(-2124159705)) != StringTable.emz(-2124196934);
        checkBox7.Checked = Utils.ifa(StringTable.emz(-2124355663)) == StringTable.emz(-2124225997);
        checkBox40.Checked = Utils.iez(StringTable.emz(-2124357796));
        // checkBox41 is usable only when checkBox40 is ticked. This is set once from the loaded
        // value, before checkBox41 gets its own state, and is not changed again in this method.
        checkBox41.Enabled = checkBox40.Checked;
        checkBox41.Checked = Utils.ier(StringTable.emz(-2124361962));
        checkBox11.Checked = Utils.ier(StringTable.emz(-2124307642));
        checkBox10.Checked = Utils.ier(StringTable.emz(-2124307601));
        // checkBox20's state comes from PluginSerializer.hce() rather than Utils. textBox3 is
        // enabled to match it and shows PluginSerializer.ils() converted with ToString.
        // checkBox20's own Enabled state is set later from checkBox11.
        checkBox20.Checked = PluginSerializer.hce();
        textBox3.Enabled = checkBox20.Checked;
        textBox3.Text = PluginSerializer.ils().ToString();

        checkBox109.Checked = Utils.ifa(StringTable.emz(-2124272395)) == StringTable.emz(-2124225997);
        checkBox176.Checked = Utils.iez(StringTable.emz(-2124307702));
        checkBox174.Checked = Utils.iez(StringTable.emz(-2124307664));
        checkBox175.Checked = Utils.iez(StringTable.emz(-2124307674));
        checkBox177.Checked = Utils.iez(StringTable.emz(-2124307766));
        checkBox188.Checked = Utils.iez(StringTable.emz(-2124307726));
        checkBox204.Checked = Utils.ier(StringTable.emz(-2124378337));
        checkBox65.Checked = Utils.iez(StringTable.emz(-2124272333));
        // checkBox108 copies checkBox65, so both show the value read with one entry. That entry is
        // read again near the end to decide whether tabPage12 is added.
        checkBox108.Checked = checkBox65.Checked;
        checkBox64.Checked = Utils.iez(StringTable.emz(-2124400254));
        checkBox145.Checked = Utils.iez(StringTable.emz(-2124400285));
        checkBox151.Checked = Utils.ier(StringTable.emz(-2124400374));
        checkBox165.Checked = Utils.ier(StringTable.emz(-2124167456));
        checkBox164.Checked = Utils.ier(StringTable.emz(-2124167502));
        checkBox203.Checked = Utils.iez(StringTable.emz(-2124167204));
        checkBox182.Checked = Utils.ier(StringTable.emz(-2124400513));
        checkBox187.Checked = Utils.iez(StringTable.emz(-2124168116));

        // Utils.ffy runs up to twice with the same entry and 12. A result of 9 selects
        // radioButton14 and 10 selects radioButton13; any other result, 12 included, selects
        // radioButton12.
        if (Utils.ffy(StringTable.emz(-2124212545), 12) == 9)
            radioButton14.Checked = true;
        else if (Utils.ffy(StringTable.emz(-2124212545), 12) == 10)
            radioButton13.Checked = true;
        else
            radioButton12.Checked = true;

        checkBox141.Checked = Utils.iez(StringTable.emz(-2124250550));
        checkBox143.Checked = Utils.iez(StringTable.emz(-2124250098));
        checkBox142.Checked = Utils.iez(StringTable.emz(-2124250582));
        textBox41.Text = Utils.ifa(StringTable.emz(-2124249770));
        textBox38.Text = Utils.ifa(StringTable.emz(-2124249834));
        textBox40.Text = Utils.ifa(StringTable.emz(-2124249734));
        textBox39.Text = Utils.ifa(StringTable.emz(-2124249746));

        checkBox8.Checked = Utils.ifa(StringTable.emz(-2124412942)) == StringTable.emz(-2124225997);
        checkBox38.Checked = Utils.ifa(StringTable.emz(-2124366583)) != StringTable.emz(-2124196934);
        checkBox37.Checked = Utils.ifa(StringTable.emz(-2124204289)) != StringTable.emz(-2124196934);
        checkBox39.Checked = Utils.ier(StringTable.emz(-2124276985));
        checkBox42.Checked = Utils.ier(StringTable.emz(-2124225265));
        checkBox60.Checked = Utils.iez(StringTable.emz(-2124272181));
        checkBox61.Checked = Utils.iez(StringTable.emz(-2124354040));
        checkBox62.Checked = Utils.iez(StringTable.emz(-2124379241));
        checkBox86.Checked = Utils.ier(StringTable.emz(-2124359860));
        textBox21.Enabled = checkBox86.Checked;

        // The stored string goes through Utils.ffy(object). Any result below 1, such as 0 or -2,
        // is replaced by 4, so textBox21 always shows a number of at least 1.
        int backupCount = Utils.ffy((object)Utils.ifa(StringTable.emz(-2124359820)));
        if (backupCount < 1)
        {
            backupCount = 4;
        }
        textBox21.Text = backupCount.ToString();

        checkBox63.Checked = Utils.iez(StringTable.emz(-2124307813));
        checkBox130.Checked = Utils.ier(StringTable.emz(-2124307837));
        checkBox135.Checked = Utils.ier(StringTable.emz(-2124281675));
        checkBox150.Checked = Utils.iez(StringTable.emz(-2124204914));
        checkBox185.Checked = Utils.iez(StringTable.emz(-2124206107));
        checkBox202.Checked = Utils.iez(StringTable.emz(-2124213481));
        checkBox66.Checked = Utils.iez(StringTable.emz(-2124358102));

        textBox16.Text = Utils.ifa(StringTable.emz(-2124337850));
        // textBox16 first receives the stored string unchanged. It is replaced by a fixed entry
        // only when Utils.ffy of that text returns 0. Text for which ffy returns a nonzero value
        // is shown as stored, not as the number ffy computed.
        if (Utils.ffy((object)textBox16.Text) == 0)
        {
            textBox16.Text = StringTable.emz(-2124405429);
        }
        textBox15.Text = Utils.ifa(StringTable.emz(-2124337812));
        // textBox15 follows the same rule as textBox16, with its own fixed entry.
        if (Utils.ffy((object)textBox15.Text) == 0)
        {
            textBox15.Text = StringTable.emz(-2124307795);
        }

        checkBox73.Checked = Utils.iez(StringTable.emz(-2124363133));
        checkBox161.Checked = Utils.iez(StringTable.emz(-2124155023));
        checkBox156.Checked = Utils.ier(StringTable.emz(-2124155204));
        checkBox160.Checked = Utils.ier(StringTable.emz(-2124155112));
        checkBox159.Checked = Utils.ier(StringTable.emz(-2124155080));
        checkBox158.Checked = Utils.ier(StringTable.emz(-2124155142));
        checkBox157.Checked = Utils.ier(StringTable.emz(-2124155239));
        checkBox186.Checked = Utils.ier(StringTable.emz(-2124155175));

        // These five boxes use the string overload of Utils.ffy, each with its own second
        // argument, and trim the result so that outer spaces are not shown.
        textBox80.Text = Utils.ffy(StringTable.emz(-2124158557), StringTable.emz(-2124158598)).Trim();
        textBox79.Text = Utils.ffy(StringTable.emz(-2124158954), StringTable.emz(-2124158935)).Trim();
        textBox78.Text = Utils.ffy(StringTable.emz(-2124158124), StringTable.emz(-2124158102)).Trim();
        textBox77.Text = Utils.ffy(StringTable.emz(-2124158390), StringTable.emz(-2124158364)).Trim();
        textBox81.Text = Utils.ffy(StringTable.emz(-2124157533), StringTable.emz(-2124221012)).Trim();

        // drd runs here, after the settings above are already in their controls. It is the only
        // helper here that receives this handler's own sender and e.
        drd(sender, e);

        checkBox2.Checked = Utils.ifa(StringTable.emz(-2124356099)) != StringTable.emz(-2124196934);
        checkBox147.Checked = Utils.ier(StringTable.emz(-2124358341));
        checkBox146.Checked = Utils.iez(StringTable.emz(-2124366864));

        // choice is matched against nine entries. Two different entries both select index 3 and
        // two others both select index 5. A value matching none of them also falls to index 3.
        // comboBox1 must hold at least 7 items for index 6 to be assignable.
        string choice = Utils.ifa(StringTable.emz(-2124361159));
        if (choice == StringTable.emz(-2124307880))
            comboBox1.SelectedIndex = 0;
        else if (choice == StringTable.emz(-2124360253))
            comboBox1.SelectedIndex = 1;
        else if (choice == StringTable.emz(-2124361173))
            comboBox1.SelectedIndex = 2;
        else if (choice == StringTable.emz(-2124360696))
            comboBox1.SelectedIndex = 3;
        else if (choice == StringTable.emz(-2124360580))
            comboBox1.SelectedIndex = 3;
        else if (choice == StringTable.emz(-2124360278))
            comboBox1.SelectedIndex = 4;
        else if (choice == StringTable.emz(-2124359696))
            comboBox1.SelectedIndex = 5;
        else if (choice == StringTable.emz(-2124360670))
            comboBox1.SelectedIndex = 5;
        else if (choice == StringTable.emz(-2124360440))
            comboBox1.SelectedIndex = 6;
        else
            comboBox1.SelectedIndex = 3;

        checkBox3.Checked = Utils.ier(StringTable.emz(-2124360488));
        checkBox117.Checked = Utils.ifa(StringTable.emz(-2124160741)) != StringTable.emz(-2124196934);
        checkBox4.Checked = Utils.ifa(StringTable.emz(-2124159503)) != StringTable.emz(-2124196934);
        checkBox5.Checked = Utils.ifa(StringTable.emz(-2124356350)) == StringTable.emz(-2124225997);
        checkBox171.Checked = Utils.ier(StringTable.emz(-2124307841));

        // comboBox21 starts at index 0. The four checks are separate ifs, so each one runs and the
        // last match wins. Three entries lead to 1, one leads to 2, and any other value leaves 0.
        comboBox21.SelectedIndex = 0;
        choice = Utils.ifa(StringTable.emz(-2124359262));
        if (choice == StringTable.emz(-2124215815)) comboBox21.SelectedIndex = 1;
        if (choice == StringTable.emz(-2124359302)) comboBox21.SelectedIndex = 2;
        if (choice == StringTable.emz(-2124359313)) comboBox21.SelectedIndex = 1;
        if (choice == StringTable.emz(-2124359416)) comboBox21.SelectedIndex = 1;

        checkBox140.Checked = Utils.ifa(StringTable.emz(-2124272504)) == StringTable.emz(-2124225997);
        checkBox139.Checked = Utils.ifa(StringTable.emz(-2124334305)) == StringTable.emz(-2124225997);
        checkBox194.Checked = Utils.iez(StringTable.emz(-2124358633));
        checkBox193.Checked = Utils.iez(StringTable.emz(-2124358614));
        checkBox115.Checked = Utils.ifa(StringTable.emz(-2124158995)) != StringTable.emz(-2124196934);
        // textBox36 is usable only while checkBox115 is unticked, the reverse of the other gating
        // pairs in this method.
        textBox36.Enabled = !checkBox115.Checked;

        // An empty stored value shows a fixed entry, the same entry that selects radioButton5
        // further down. Otherwise the text is rebuilt from the int Utils.ffy returns, so textBox36
        // shows that number's ToString form rather than the stored text.
        if (Utils.ifa(StringTable.emz(-2124159096)) == string.Empty)
        {
            textBox36.Text = StringTable.emz(-2124272273);
        }
        else
        {
            textBox36.Text = Utils.ffy((object)Utils.ifa(StringTable.emz(-2124159096))).ToString();
        }

        // The current value is added as the first item and also set as Text. The loop then adds
        // the fixed candidates, skipping any that match the current value after Trim and ToLower;
        // for example, a current value of " Abc" keeps "abc" from appearing a second time. Because
        // ffy's second argument is also the first candidate, it is listed only once when ffy
        // returns it.
        comboBox4.Items.Add(Utils.ffy(StringTable.emz(-2124307941), StringTable.emz(-2124307953)));
        comboBox4.Text = Utils.ffy(StringTable.emz(-2124307941), StringTable.emz(-2124307953));
        foreach (string entry in new string[] { StringTable.emz(-2124307953), StringTable.emz(-2124307907), StringTable.emz(-2124307935), StringTable.emz(-2124307008), StringTable.emz(-2124306972), StringTable.emz(-2124307072), StringTable.emz(-2124307038), StringTable.emz(-2124307093) })
        {
            if (comboBox4.Text.Trim().ToLower() != entry.Trim().ToLower())
                comboBox4.Items.Add(entry);
        }

        // comboBox3 repeats the pattern with five candidates. One of them is the entry that seeds
        // comboBox4, so both boxes can offer it.
        comboBox3.Items.Add(Utils.ffy(StringTable.emz(-2124307189), StringTable.emz(-2124307163)));
        comboBox3.Text = Utils.ffy(StringTable.emz(-2124307189), StringTable.emz(-2124307163));
        foreach (string entry in new string[] { StringTable.emz(-2124307163), StringTable.emz(-2124307233), StringTable.emz(-2124307953), StringTable.emz(-2124307254), StringTable.emz(-2124307207) })
        {
            if (comboBox3.Text.Trim().ToLower() != entry.Trim().ToLower())
                comboBox3.Items.Add(entry);
        }

        // comboBox5 repeats the pattern with nine candidates. Here ffy's second argument is the
        // second candidate rather than the first.
        comboBox5.Items.Add(Utils.ffy(StringTable.emz(-2124180903), StringTable.emz(-2124307152)));
        comboBox5.Text = Utils.ffy(StringTable.emz(-2124180903), StringTable.emz(-2124307152));
        foreach (string entry in new string[] { StringTable.emz(-2124307232), StringTable.emz(-2124307152), StringTable.emz(-2124307309), StringTable.emz(-2124307278), StringTable.emz(-2124307388), StringTable.emz(-2124307341), StringTable.emz(-2124307356), StringTable.emz(-2124307438), StringTable.emz(-2124307393) })
        {
            if (comboBox5.Text.Trim().ToLower() != entry.Trim().ToLower())
                comboBox5.Items.Add(entry);
        }

        // comboBox22 repeats the pattern with only two candidates.
        comboBox22.Items.Add(Utils.ffy(StringTable.emz(-2124306481), StringTable.emz(-2124306450)));
        comboBox22.Text = Utils.ffy(StringTable.emz(-2124306481), StringTable.emz(-2124306450));
        foreach (string entry in new string[] { StringTable.emz(-2124306450), StringTable.emz(-2124306529) })
        {
            if (comboBox22.Text.Trim().ToLower() != entry.Trim().ToLower())
                comboBox22.Items.Add(entry);
        }

        // dop takes no arguments, unlike the other helper calls here. It runs after the four combo
        // boxes above are filled.
        dop();

        checkBox77.Checked = Utils.iez(StringTable.emz(-2124194382));
        checkBox76.Checked = Utils.iez(StringTable.emz(-2124194399));
        checkBox128.Checked = Utils.iez(StringTable.emz(-2124194480));
        checkBox178.Checked = Utils.iez(StringTable.emz(-2124194496));

        // When nothing is stored, textBox22 is filled only if Utils.iel() returns a non-empty
        // string; it then gets that string plus a fixed suffix. When iel() is empty too, textBox22
        // keeps whatever text it already had. iel() is called twice on that path.
        if (Utils.ifa(StringTable.emz(-2124306559)) == string.Empty)
        {
            if (Utils.iel() != string.Empty)
            {
                textBox22.Text = Utils.iel() + StringTable.emz(-2124306519);
            }
        }
        else
        {
            textBox22.Text = Utils.ifa(StringTable.emz(-2124306559));
        }

        // The stored value is lower-cased and trimmed before the comparison. It can equal the
        // entry only if that entry has no uppercase letters and no outer spaces.
        checkBox181.Checked = Utils.ifa(StringTable.emz(-2124306623)).ToLower().Trim() != StringTable.emz(-2124306584);

        // These lines come after checkBox11 and checkBox140 are loaded, so the dependents follow
        // the stored state. checkBox10 and checkBox20 depend on checkBox11; checkBox139,
        // checkBox194 and checkBox193 depend on checkBox140. Because textBox3 follows checkBox20's
        // tick state, textBox3 can be enabled while checkBox20 itself is disabled.
        checkBox10.Enabled = checkBox11.Checked;
        checkBox20.Enabled = checkBox11.Checked;
        checkBox139.Enabled = checkBox140.Checked;
        checkBox194.Enabled = checkBox140.Checked;
        checkBox193.Enabled = checkBox140.Checked;

        checkBox43.Checked = Utils.ifa(StringTable.emz(-2124381285)) == StringTable.emz(-2124225997);
        // A zero result from Utils.ffy shows a fixed entry in textBox13. Any other result is shown
        // as the number ffy returned, read a second time for the display.
        if (Utils.ffy((object)Utils.ifa(StringTable.emz(-2124306590))) == 0)
        {
            textBox13.Text = StringTable.emz(-2124272325);
        }
        else
        {
            textBox13.Text = Utils.ffy((object)Utils.ifa(StringTable.emz(-2124306590))).ToString();
        }

        int pos;

        // The items are cleared and the display and value member names are set before filling.
        // foreach has no index, so pos counts the added items and equals each item's index. The
        // item whose ID equals hfu() is selected, the last one if several match. When none match,
        // SelectedIndex stays at -1 after Clear. hfu() is called once per item.
        comboBox17.Items.Clear();
        comboBox17.DisplayMember = StringTable.emz(-2124388281); comboBox17.ValueMember = StringTable.emz(-2124306679);
        pos = 0;
        foreach (PluginSerializer.Settings.SettingsItem s in PluginSerializer.Settings.imr())
        {
            comboBox17.Items.Add(s);
            if (s.ID == PluginSerializer.Settings.hfu()) comboBox17.SelectedIndex = pos;
            pos++;
        }

        // comboBox20 lists the profile items from imp() and compares each item's hfw with hfo().
        // pos must be reset before each loop, or the indexes would carry over from the previous
        // list.
        comboBox20.Items.Clear();
        comboBox20.DisplayMember = StringTable.emz(-2124388281); comboBox20.ValueMember = StringTable.emz(-2124306686);
        pos = 0;
        foreach (PluginSerializer.Settings.ProfileItem profile in PluginSerializer.Settings.imp())
        {
            comboBox20.Items.Add(profile);
            if (profile.hfw == PluginSerializer.Settings.hfo()) comboBox20.SelectedIndex = pos;
            pos++;
        }

        // comboBox16 gets the same imr() list as comboBox17 but selects by hfr() instead of hfu(),
        // so the two boxes can show different items from one list.
        comboBox16.Items.Clear();
        comboBox16.DisplayMember = StringTable.emz(-2124388281); comboBox16.ValueMember = StringTable.emz(-2124306679);
        pos = 0;
        foreach (PluginSerializer.Settings.SettingsItem s in PluginSerializer.Settings.imr())
        {
            comboBox16.Items.Add(s);
            if (s.ID == PluginSerializer.Settings.hfr()) comboBox16.SelectedIndex = pos;
            pos++;
        }

        checkBox13.Checked = Utils.ifa(StringTable.emz(-2124306635)) != StringTable.emz(-2124196934);
        checkBox14.Checked = Utils.iez(StringTable.emz(-2124381530));
        checkBox79.Checked = Utils.ier(StringTable.emz(-2124274174));
        checkBox74.Checked = Utils.ier(StringTable.emz(-2124306722));
        checkBox75.Checked = Utils.ier(StringTable.emz(-2124306695));
        checkBox148.Checked = Utils.iez(StringTable.emz(-2124360715));
        checkBox149.Checked = Utils.iez(StringTable.emz(-2124306716));
        checkBox110.Checked = Utils.ifa(StringTable.emz(-2124306805)) != StringTable.emz(-2124196934);
        checkBox15.Checked = Utils.ifa(StringTable.emz(-2124196253)) != StringTable.emz(-2124196934);
        checkBox16.Checked = Utils.ifa(StringTable.emz(-2124356116)) != StringTable.emz(-2124196934);
        checkBox70.Checked = Utils.iez(StringTable.emz(-2124355748));

        // Three blocks share one layout. Each reads a master box with ==, two text boxes and two
        // boxes with !=, then enables all four dependents from the master box once its value is
        // loaded.
        checkBox17.Checked = Utils.ifa(StringTable.emz(-2124361336)) == StringTable.emz(-2124225997);
        textBox1.Text = Utils.ifa(StringTable.emz(-2124306773));
        textBox2.Text = Utils.ifa(StringTable.emz(-2124306872));
        checkBox19.Checked = Utils.ifa(StringTable.emz(-2124306840)) != StringTable.emz(-2124196934);
        checkBox18.Checked = Utils.ifa(StringTable.emz(-2124306926)) != StringTable.emz(-2124196934);
        textBox1.Enabled = checkBox17.Checked;
        textBox2.Enabled = checkBox17.Checked;
        checkBox18.Enabled = checkBox17.Checked;
        checkBox19.Enabled = checkBox17.Checked;

        checkBox85.Checked = Utils.ifa(StringTable.emz(-2124360808)) == StringTable.emz(-2124225997);
        textBox20.Text = Utils.ifa(StringTable.emz(-2124306884));
        textBox19.Text = Utils.ifa(StringTable.emz(-2124310049));
        checkBox84.Checked = Utils.ifa(StringTable.emz(-2124310027)) != StringTable.emz(-2124196934);
        checkBox83.Checked = Utils.ifa(StringTable.emz(-2124310123)) != StringTable.emz(-2124196934);
        textBox20.Enabled = checkBox85.Checked;
        textBox19.Enabled = checkBox85.Checked;
        checkBox83.Enabled = checkBox85.Checked;
        checkBox84.Enabled = checkBox85.Checked;

        checkBox82.Checked = Utils.ifa(StringTable.emz(-2124394602)) == StringTable.emz(-2124225997);
        textBox18.Text = Utils.ifa(StringTable.emz(-2124310091));
        textBox17.Text = Utils.ifa(StringTable.emz(-2124310197));
        checkBox81.Checked = Utils.ifa(StringTable.emz(-2124310172)) != StringTable.emz(-2124196934);
        checkBox80.Checked = Utils.ifa(StringTable.emz(-2124310265)) != StringTable.emz(-2124196934);
        textBox18.Enabled = checkBox82.Checked;
        textBox17.Enabled = checkBox82.Checked;
        checkBox80.Enabled = checkBox82.Checked;
        checkBox81.Enabled = checkBox82.Checked;

        checkBox25.Checked = Utils.ifa(StringTable.emz(-2124226025)) == StringTable.emz(-2124225997);
        checkBox196.Checked = Utils.ier(StringTable.emz(-2124163356));

        // If the stored text matches no item, SelectedIndex reads -1 and item 11 is chosen
        // instead. The box therefore needs at least 12 items, or the assignment throws
        // ArgumentOutOfRangeException.
        comboBox18.Text = Utils.ifa(StringTable.emz(-2124310310));
        if (comboBox18.SelectedIndex == -1)
        {
            comboBox18.SelectedIndex = 11;
        }

        // Five entries select radioButton1, radioButton3, radioButton2, radioButton4 and
        // radioButton5 in that order. Any other stored value, empty included, selects
        // radioButton9.
        choice = Utils.ifa(StringTable.emz(-2124310277));
        if (choice == StringTable.emz(-2124272137))
            radioButton1.Checked = true;
        else if (choice == StringTable.emz(-2124272145))
            radioButton3.Checked = true;
        else if (choice == StringTable.emz(-2124272153))
            radioButton2.Checked = true;
        else if (choice == StringTable.emz(-2124272314))
            radioButton4.Checked = true;
        else if (choice == StringTable.emz(-2124272273))
            radioButton5.Checked = true;
        else
            radioButton9.Checked = true;

        // textBox4 and button3 are usable only when radioButton5 was selected, but textBox4's text
        // is loaded either way.
        textBox4.Enabled = radioButton5.Checked;
        button3.Enabled = radioButton5.Checked;
        textBox4.Text = Utils.ifa(StringTable.emz(-2124310297));

        checkBox21.Checked = Utils.ifa(StringTable.emz(-2124272281)) == StringTable.emz(-2124225997);
        checkBox23.Checked = Utils.ifa(StringTable.emz(-2124274841)) == StringTable.emz(-2124225997);

        // textBox5 keeps the stored text unless Utils.ffy of it returns 0, in which case a fixed
        // entry is shown.
        textBox5.Text = Utils.ifa(StringTable.emz(-2124310396));
        if (Utils.ffy((object)textBox5.Text) == 0)
        {
            textBox5.Text = StringTable.emz(-2124310354);
        }

        // comboBox2 falls back to item 2 when the stored text matches no item. This needs at least
        // three items.
        comboBox2.Text = Utils.ifa(StringTable.emz(-2124274941));
        if (comboBox2.SelectedIndex == -1)
        {
            comboBox2.SelectedIndex = 2;
        }

        checkBox114.Checked = Utils.iez(StringTable.emz(-2124403197));
        checkBox22.Checked = Utils.ifa(StringTable.emz(-2124405303)) != StringTable.emz(-2124196934);
        checkBox24.Checked = Utils.ifa(StringTable.emz(-2124405912)) == StringTable.emz(-2124225997);
        checkBox189.Checked = Utils.iez(StringTable.emz(-2124310439));
        // textBox5, comboBox2 and checkBox22 depend on checkBox23, which was loaded a few lines
        // earlier.
        textBox5.Enabled = checkBox23.Checked;
        comboBox2.Enabled = checkBox23.Checked;
        checkBox22.Enabled = checkBox23.Checked;

        checkBox29.Checked = Utils.iez(StringTable.emz(-2124173207));
        checkBox26.Checked = Utils.iez(StringTable.emz(-2124310422));
        checkBox28.Checked = Utils.iez(StringTable.emz(-2124378555));
        checkBox27.Checked = Utils.iez(StringTable.emz(-2124310499));
        checkBox59.Checked = Utils.iez(StringTable.emz(-2124381885));
        // Utils.ifl converts the stored string, and the result is formatted with a format entry.
        // textBox14 therefore shows the converted value in that format, not the stored text.
        textBox14.Text = Utils.ifl((object)Utils.ifa(StringTable.emz(-2124381958))).ToString(StringTable.emz(-2124310469));
        checkBox184.Checked = Utils.ier(StringTable.emz(-2124310473));
        checkBox183.Checked = Utils.ier(StringTable.emz(-2124309550));
        checkBox197.Checked = Utils.ier(StringTable.emz(-2124378526));

        textBox9.Text = Utils.ifa(StringTable.emz(-2124169610));
        textBox8.Text = Utils.ifa(StringTable.emz(-2124169704));
        textBox7.Text = Utils.ifa(StringTable.emz(-2124169706));
        textBox6.Text = Utils.ifa(StringTable.emz(-2124169672));

        checkBox192.Checked = Utils.iez(StringTable.emz(-2124353786));
        textBox86.Text = Utils.ifa(StringTable.emz(-2124190010));
        textBox85.Text = Utils.ifa(StringTable.emz(-2124189975));
        textBox84.Text = Utils.ifa(StringTable.emz(-2124190056));
        textBox83.Text = Utils.ifa(StringTable.emz(-2124190069));
        textBox11.Text = Utils.ifa(StringTable.emz(-2124242218)).Trim();

        checkBox72.Checked = Utils.ier(StringTable.emz(-2124169514));
        checkBox163.Checked = Utils.iez(StringTable.emz(-2124236567));
        checkBox92.Checked = Utils.ifa(StringTable.emz(-2124272225)) == StringTable.emz(-2124225997);
        // checkBox173 can be ticked only when checkBox92 is. Because && stops at a false left
        // side, ier for its own entry is not called when checkBox92 is unticked.
        checkBox173.Checked = checkBox92.Checked && Utils.ier(StringTable.emz(-2124309508));
        checkBox91.Checked = Utils.ifa(StringTable.emz(-2124272208)) == StringTable.emz(-2124225997);
        checkBox99.Checked = Utils.ifa(StringTable.emz(-2124265087)) == StringTable.emz(-2124225997);
        checkBox132.Checked = PluginSerializer.Settings.FeatureFlags.hgc();
        checkBox195.Checked = Utils.iez(StringTable.emz(-2124309608));

        // When an index is stored for comboBox14, both combo boxes take their stored indexes. An
        // out-of-range index makes the SelectedIndex setter throw ArgumentOutOfRangeException, and
        // the catch turns that, or any exception from Utils.ffy, into index 0. comboBox13's own
        // entry is read only in this branch.
        if (!string.IsNullOrEmpty(Utils.ifa(StringTable.emz(-2124382285))))
        {
            try
            {
                comboBox14.SelectedIndex = Utils.ffy((object)Utils.ifa(StringTable.emz(-2124382285)));
            }
            catch
            {
                comboBox14.SelectedIndex = 0;
            }
            try
            {
                comboBox13.SelectedIndex = Utils.ffy((object)Utils.ifa(StringTable.emz(-2124309570)));
            }
            catch
            {
                comboBox13.SelectedIndex = 0;
            }
        }
        else if (Utils.iez(StringTable.emz(-2124382383)))
        {
            // When nothing is stored for comboBox14, the first of three iez flags that is set
            // gives both boxes the same index: 2, then 1, then 5, or else 0. Both boxes therefore
            // need at least six items.
            comboBox13.SelectedIndex = 2;
            comboBox14.SelectedIndex = 2;
        }
        else if (Utils.iez(StringTable.emz(-2124382343)))
        {
            comboBox13.SelectedIndex = 1;
            comboBox14.SelectedIndex = 1;
        }
        else if (Utils.iez(StringTable.emz(-2124382367)))
        {
            comboBox13.SelectedIndex = 5;
            comboBox14.SelectedIndex = 5;
        }
        else
        {
            comboBox13.SelectedIndex = 0;
            comboBox14.SelectedIndex = 0;
        }

        checkBox129.Checked = Utils.iez(StringTable.emz(-2124382196));
        checkBox198.Checked = Utils.ier(StringTable.emz(-2124154035));
        checkBox180.Checked = Utils.iez(StringTable.emz(-2124309671));
        checkBox179.Checked = Utils.iez(StringTable.emz(-2124309636));

        // Each string returned by Utils.ifr is trimmed before being appended to listBox1. The list
        // is not cleared here, so these entries follow any items it already holds.
        foreach (string entry in Utils.ifr(Utils.ifa(StringTable.emz(-2124236463)), StringTable.emz(-2124273312)))
        {
            listBox1.Items.Add(entry.Trim());
        }

        checkBox205.Checked = Utils.ier(StringTable.emz(-2124309732));
        checkBox206.Checked = Utils.iez(StringTable.emz(-2124309753));
        // tabControl2 and button17 are shown only when checkBox206 is ticked. dsh then runs with
        // null arguments, after that state is set.
        tabControl2.Visible = checkBox206.Checked;
        button17.Visible = checkBox206.Checked;
        dsh(null, null);

        // The first four boxes take string second arguments, two of them string.Empty. From
        // textBox49 on, the values come in groups of four: two strings, then two longs formatted
        // with one shared format entry.
        textBox74.Text = Utils.ffy(StringTable.emz(-2124175869), string.Empty);
        textBox73.Text = Utils.ffy(StringTable.emz(-2124179000), StringTable.emz(-2124178965));
        textBox72.Text = Utils.ffy(StringTable.emz(-2124179085), string.Empty);
        textBox71.Text = Utils.ffy(StringTable.emz(-2124179181), StringTable.emz(-2124179149));
        textBox49.Text = Utils.ffy(StringTable.emz(-2124179373), string.Empty);
        textBox48.Text = Utils.ffy(StringTable.emz(-2124179351), StringTable.emz(-2124179441));
        // The long overload is needed because several second arguments exceed int.MaxValue
        // (2,147,483,647); for example, 10000000000 is about 4.66 times that. In every group, the
        // first long argument is smaller than the second, as 400000000 and 1500000000 here.
        textBox47.Text = Utils.ffy(StringTable.emz(-2124179297), 400000000L).ToString(StringTable.emz(-2124267636));
        textBox70.Text = Utils.ffy(StringTable.emz(-2124179279), 1500000000L).ToString(StringTable.emz(-2124267636));
        textBox69.Text = Utils.ffy(StringTable.emz(-2124178672), StringTable.emz(-2124178647));
        textBox68.Text = Utils.ffy(StringTable.emz(-2124178652), StringTable.emz(-2124178691));
        textBox67.Text = Utils.ffy(StringTable.emz(-2124178522), 1750000000L).ToString(StringTable.emz(-2124267636));
        textBox66.Text = Utils.ffy(StringTable.emz(-2124178565), 10000000000L).ToString(StringTable.emz(-2124267636));
        textBox65.Text = Utils.ffy(StringTable.emz(-2124178321), StringTable.emz(-2124178375));
        textBox64.Text = Utils.ffy(StringTable.emz(-2124178379), StringTable.emz(-2124177457));
        textBox63.Text = Utils.ffy(StringTable.emz(-2124178253), 3000000000L).ToString(StringTable.emz(-2124267636));
        textBox62.Text = Utils.ffy(StringTable.emz(-2124178359), 15000000000L).ToString(StringTable.emz(-2124267636));
        textBox97.Text = Utils.ffy(StringTable.emz(-2124177748), StringTable.emz(-2124177854));
        textBox96.Text = Utils.ffy(StringTable.emz(-2124177794), StringTable.emz(-2124177900));
        textBox95.Text = Utils.ffy(StringTable.emz(-2124177688), 8000000000L).ToString(StringTable.emz(-2124267636));
        textBox94.Text = Utils.ffy(StringTable.emz(-2124177782), 100000000000L).ToString(StringTable.emz(-2124267636));
        textBox61.Text = Utils.ffy(StringTable.emz(-2124178464), string.Empty);
        // Some string second arguments are shared between groups. textBox60 uses the same entry as
        // textBox48, and textBox57 and textBox56 reuse those of textBox69 and textBox68.
        textBox60.Text = Utils.ffy(StringTable.emz(-2124178557), StringTable.emz(-2124179441));
        textBox59.Text = Utils.ffy(StringTable.emz(-2124179422), 70000000L).ToString(StringTable.emz(-2124267636));
        textBox58.Text = Utils.ffy(StringTable.emz(-2124178495), 1250000000L).ToString(StringTable.emz(-2124267636));
        textBox57.Text = Utils.ffy(StringTable.emz(-2124178009), StringTable.emz(-2124178647));
        textBox56.Text = Utils.ffy(StringTable.emz(-2124178051), StringTable.emz(-2124178691));
        textBox55.Text = Utils.ffy(StringTable.emz(-2124177949), 200000000L).ToString(StringTable.emz(-2124267636));
        textBox54.Text = Utils.ffy(StringTable.emz(-2124178043), 4000000000L).ToString(StringTable.emz(-2124267636));
        textBox53.Text = Utils.ffy(StringTable.emz(-2124181285), StringTable.emz(-2124178375));
        textBox52.Text = Utils.ffy(StringTable.emz(-2124181262), StringTable.emz(-2124177457));
        textBox51.Text = Utils.ffy(StringTable.emz(-2124181147), 500000000L).ToString(StringTable.emz(-2124267636));
        textBox50.Text = Utils.ffy(StringTable.emz(-2124181192), 8000000000L).ToString(StringTable.emz(-2124267636));
        textBox93.Text = Utils.ffy(StringTable.emz(-2124180501), StringTable.emz(-2124177854));
        textBox92.Text = Utils.ffy(StringTable.emz(-2124180594), StringTable.emz(-2124177900));
        textBox91.Text = Utils.ffy(StringTable.emz(-2124181459), 2500000000L).ToString(StringTable.emz(-2124267636));
        textBox90.Text = Utils.ffy(StringTable.emz(-2124180532), 10000000000L).ToString(StringTable.emz(-2124267636));
        textBox99.Text = Utils.ffy(StringTable.emz(-2124178820), StringTable.emz(-2124178935));
        textBox103.Text = Utils.ffy(StringTable.emz(-2124178887), StringTable.emz(-2124177962));
        textBox105.Text = Utils.ffy(StringTable.emz(-2124178806), 400000000L).ToString(StringTable.emz(-2124267636));
        textBox107.Text = Utils.ffy(StringTable.emz(-2124178781), 2500000000L).ToString(StringTable.emz(-2124267636));
        textBox108.Text = Utils.ffy(StringTable.emz(-2124177585), StringTable.emz(-2124177635));
        textBox109.Text = Utils.ffy(StringTable.emz(-2124177650), StringTable.emz(-2124177700));
        textBox100.Text = Utils.ffy(StringTable.emz(-2124177509), 750000000L).ToString(StringTable.emz(-2124267636));
        textBox101.Text = Utils.ffy(StringTable.emz(-2124177483), 5000000000L).ToString(StringTable.emz(-2124267636));
        textBox106.Text = Utils.ffy(StringTable.emz(-2124181024), StringTable.emz(-2124181062));
        textBox104.Text = Utils.ffy(StringTable.emz(-2124181077), StringTable.emz(-2124181179));
        textBox102.Text = Utils.ffy(StringTable.emz(-2124177868), 5000000000L).ToString(StringTable.emz(-2124267636));
        textBox98.Text = Utils.ffy(StringTable.emz(-2124181046), 100000000000L).ToString(StringTable.emz(-2124267636));
        textBox114.Text = Utils.ffy(StringTable.emz(-2124178225), StringTable.emz(-2124178935));
        textBox115.Text = Utils.ffy(StringTable.emz(-2124178279), StringTable.emz(-2124177962));
        textBox117.Text = Utils.ffy(StringTable.emz(-2124178157), 50000000L).ToString(StringTable.emz(-2124267636));
        textBox119.Text = Utils.ffy(StringTable.emz(-2124178135), 1000000000L).ToString(StringTable.emz(-2124267636));
        textBox121.Text = Utils.ffy(StringTable.emz(-2124181433), StringTable.emz(-2124177635));
        textBox120.Text = Utils.ffy(StringTable.emz(-2124181486), StringTable.emz(-2124177700));
        textBox118.Text = Utils.ffy(StringTable.emz(-2124181367), 100000000L).ToString(StringTable.emz(-2124267636));
        textBox116.Text = Utils.ffy(StringTable.emz(-2124181344), 2000000000L).ToString(StringTable.emz(-2124267636));
        textBox113.Text = Utils.ffy(StringTable.emz(-2124180633), StringTable.emz(-2124181062));
        textBox112.Text = Utils.ffy(StringTable.emz(-2124180674), StringTable.emz(-2124181179));
        textBox111.Text = Utils.ffy(StringTable.emz(-2124180575), 1000000000L).ToString(StringTable.emz(-2124267636));
        textBox110.Text = Utils.ffy(StringTable.emz(-2124180668), 15000000000L).ToString(StringTable.emz(-2124267636));

        checkBox98.Checked = Utils.iez(StringTable.emz(-2124309724));
        checkBox162.Checked = Utils.ier(StringTable.emz(-2124266996));
        textBox76.Text = Utils.ifa(StringTable.emz(-2124309820));
        checkBox97.Checked = Utils.iez(StringTable.emz(-2124309787));
        checkBox96.Checked = Utils.ier(StringTable.emz(-2124309873));
        checkBox95.Checked = Utils.iez(StringTable.emz(-2124309847));
        checkBox94.Checked = Utils.iez(StringTable.emz(-2124309933));
        checkBox190.Checked = Utils.ier(StringTable.emz(-2124309891));
        checkBox134.Checked = Utils.ier(StringTable.emz(-2124309913));
        checkBox111.Checked = Utils.iez(StringTable.emz(-2124310015));
        checkBox112.Checked = Utils.iez(StringTable.emz(-2124309972));
        checkBox113.Checked = Utils.ier(StringTable.emz(-2124309043));
        checkBox88.Checked = Utils.iez(StringTable.emz(-2124234984));
        checkBox87.Checked = Utils.iez(StringTable.emz(-2124236144));

        textBox32.Text = Utils.ifa(StringTable.emz(-2124259672));
        textBox31.Text = Utils.ifa(StringTable.emz(-2124259703));
        // textBox31 copies textBox32 when its own stored value is empty, so the two boxes start
        // out equal in that case.
        if (textBox31.Text.Length == 0)
        {
            textBox31.Text = textBox32.Text;
        }

        // comboBox15 starts at index 0, and the loop selects each item whose ToString equals the
        // stored value, so the last equal item wins and no match leaves index 0. Utils.ifa is
        // called once per item. Any exception inside the loop is discarded, leaving whatever index
        // was reached.
        comboBox15.SelectedIndex = 0;
        try
        {
            for (int i = 0; i < comboBox15.Items.Count; i++)
            {
                if (comboBox15.Items[i].ToString() == Utils.ifa(StringTable.emz(-2124309016)))
                    comboBox15.SelectedIndex = i;
            }
        }
        catch
        {
        }

        textBox10.Text = Utils.ifa(StringTable.emz(-2124266869));
        checkBox33.Checked = Utils.ifa(StringTable.emz(-2124381240)) == StringTable.emz(-2124225997);
        checkBox32.Checked = Utils.ifa(StringTable.emz(-2124240315)) == StringTable.emz(-2124225997);
        checkBox31.Checked = Utils.ifa(StringTable.emz(-2124234812)) == StringTable.emz(-2124225997);
        checkBox201.Checked = Utils.ifa(StringTable.emz(-2124266725)) == StringTable.emz(-2124225997);
        checkBox30.Checked = Utils.ifa(StringTable.emz(-2124239844)) == StringTable.emz(-2124225997);
        checkBox100.Checked = Utils.ifa(StringTable.emz(-2124309095)) == StringTable.emz(-2124225997);
        checkBox133.Checked = Utils.ifa(StringTable.emz(-2124309120)) == StringTable.emz(-2124225997);
        // This comparison lower-cases the stored value first. A stored value in any letter case
        // can match, as long as the entry itself has no uppercase letters.
        checkBox200.Checked = Utils.ifa(StringTable.emz(-2124309085)).ToLower() == StringTable.emz(-2124209807);
        checkBox207.Checked = Utils.ifa(StringTable.emz(-2124309173)) == StringTable.emz(-2124225997);
        checkBox191.Checked = Utils.ifa(StringTable.emz(-2124309143)) == StringTable.emz(-2124225997);
        textBox42.Text = Utils.ifa(StringTable.emz(-2124309231));
        textBox75.Text = Utils.ifa(StringTable.emz(-2124184503));
        textBox82.Text = Utils.ifa(StringTable.emz(-2124309186));
        // A TrackBar's Value must lie between Minimum and Maximum, or the setter throws
        // ArgumentOutOfRangeException. Nothing here catches that, whether the value is 8 or a
        // stored value.
        trackBar2.Value = Utils.ffy(StringTable.emz(-2124309209), 8);
        textBox89.Text = Utils.ffy(StringTable.emz(-2124309308), 15).ToString();
        textBox88.Text = Utils.ffy(StringTable.emz(-2124154723), 3).ToString();
        checkBox199.Checked = Utils.ier(StringTable.emz(-2124154035));

        try
        {
            // DateTime.Parse uses the current culture and throws for null or unparseable text. The
            // catch leaves the picker's Value as it was and only clears Checked, so Checked shows
            // whether a stored date could be read.
            dateTimePicker1.Value = DateTime.Parse(Utils.ifa(StringTable.emz(-2124309275)));
            dateTimePicker1.Checked = true;
        }
        catch
        {
            dateTimePicker1.Checked = false;
        }

        // Two entries select radioButton7 or radioButton6. Any other value, including an empty
        // one, selects radioButton8.
        choice = Utils.ifa(StringTable.emz(-2124237426));
        if (choice == StringTable.emz(-2124236919))
            radioButton7.Checked = true;
        else if (choice == StringTable.emz(-2124309376))
            radioButton6.Checked = true;
        else
            radioButton8.Checked = true;

        // If parsing fails, 4.5 and 4 are kept. double.Parse and int.Parse use the current
        // culture, so a stored "4.5" can fail where the decimal separator is a comma, and
        // textBox30 then shows 4.5 in its format entry.
        double decimalSetting = 4.5;
        int wholeSetting = 4;
        try
        {
            decimalSetting = double.Parse(Utils.ifa(StringTable.emz(-2124309325)));
        }
        catch
        {
        }
        try
        {
            wholeSetting = int.Parse(Utils.ifa(StringTable.emz(-2124309420)));
        }
        catch
        {
        }
        textBox30.Text = decimalSetting.ToString(StringTable.emz(-2124257643));
        textBox29.Text = wholeSetting.ToString();

        // checkBox90 shows the negation of its iez value, unlike its neighbours.
        checkBox90.Checked = !Utils.iez(StringTable.emz(-2124309390));
        checkBox102.Checked = Utils.iez(StringTable.emz(-2124309473));
        checkBox103.Checked = Utils.iez(StringTable.emz(-2124241581));
        checkBox104.Checked = Utils.iez(StringTable.emz(-2124206772));
        checkBox167.Checked = Utils.iez(StringTable.emz(-2124217061));
        textBox45.Text = Utils.ifa(StringTable.emz(-2124217207));
        textBox44.Text = Utils.ifa(StringTable.emz(-2124217154));
        textBox43.Text = Utils.ifa(StringTable.emz(-2124217228));
        checkBox166.Checked = Utils.iez(StringTable.emz(-2124217065));
        checkBox169.Checked = Utils.iez(StringTable.emz(-2124217032));
        checkBox168.Checked = Utils.iez(StringTable.emz(-2124217117));
        textBox46.Text = Utils.ifa(StringTable.emz(-2124217181));
        checkBox170.Checked = Utils.ier(StringTable.emz(-2124217055));
        // trackBar1 takes 0 as ffy's second argument and has the same range rule as trackBar2.
        trackBar1.Value = Utils.ffy(StringTable.emz(-2124217146), 0);

        checkBox131.Checked = Utils.iez(StringTable.emz(-2124356326));
        checkBox116.Checked = Utils.iez(StringTable.emz(-2124363018));
        checkBox126.Checked = Utils.iez(StringTable.emz(-2124272440));
        checkBox138.Checked = Utils.iez(StringTable.emz(-2124272570));
        checkBox69.Checked = Utils.iez(StringTable.emz(-2124272467));
        // checkBox107 mirrors checkBox69. The same entry later decides whether tabPage13 is added.
        checkBox107.Checked = checkBox69.Checked;
        checkBox68.Checked = Utils.iez(StringTable.emz(-2124247622));
        checkBox67.Checked = Utils.ier(StringTable.emz(-2124247861));
        checkBox71.Checked = Utils.ier(StringTable.emz(-2124247819));
        checkBox78.Checked = Utils.ier(StringTable.emz(-2124247758));
        // checkBox144 is ticked when either of two entries reads as set. The second ier call is
        // skipped when the first returns true.
        checkBox144.Checked = Utils.ier(StringTable.emz(-2124251045)) || Utils.ier(StringTable.emz(-2124251068));

        // comboBox19 falls back to item 2 when the stored text matches no item.
        comboBox19.Text = Utils.ifa(StringTable.emz(-2124250793));
        if (comboBox19.SelectedIndex == -1)
        {
            comboBox19.SelectedIndex = 2;
        }

        checkBox36.Checked = Utils.iez(StringTable.emz(-2124363119));
        // day mirrors checkBox36, whose entry later decides whether tabPage10 is added.
        day.Checked = checkBox36.Checked;
        textBox12.Text = Utils.ifa(StringTable.emz(-2124225485));

        try
        {
            // listView1 is rebuilt only when the stored string contains this entry; otherwise it
            // is neither cleared nor filled and keeps its rows. Each string is passed to Utils.ifr
            // again with another entry, and the first two parts form a row. A string with fewer
            // than two parts throws IndexOutOfRangeException and is skipped by the inner catch,
            // and parts past the second are dropped. For example, three strings whose middle one
            // yields one part give two rows.
            if (Utils.ifa(StringTable.emz(-2124225515)).Contains(StringTable.emz(-2124269351)))
            {
                listView1.Items.Clear();
                foreach (string entry in Utils.ifr(Utils.ifa(StringTable.emz(-2124225515)), StringTable.emz(-2124269351)))
                {
                    try
                    {
                        string[] parts = Utils.ifr(entry, StringTable.emz(-2124225478));
                        listView1.Items.Add(new ListViewItem(new string[] { parts[0], parts[1] }));
                    }
                    catch
                    {
                    }
                }
            }
        }
        catch
        {
        }

        // dpv runs with null arguments once listView1 holds its rows.
        dpv(null, null);

        checkBox44.Checked = Utils.ier(StringTable.emz(-2124309452));
        textBox26.Text = Utils.ifa(StringTable.emz(-2124308525)).Trim();
        textBox25.Text = Utils.ifa(StringTable.emz(-2124308539)).Trim();
        // textBox25, textBox27 and textBox35 fall back to fixed values when the trimmed stored
        // value is empty. The same values are given as hints for these boxes in the block further
        // down.
        if (textBox25.Text == string.Empty)
        {
            textBox25.Text = StringTable.emz(-2124308489);
        }
        textBox24.Text = Utils.ifa(StringTable.emz(-2124308511)).Trim();
        textBox23.Text = Utils.ifa(StringTable.emz(-2124308585)).Trim();
        textBox34.Text = Utils.ifa(StringTable.emz(-2124308547)).Trim();

        checkBox89.Checked = Utils.iez(StringTable.emz(-2124272258));
        checkBox154.Checked = Utils.iez(StringTable.emz(-2124308570));
        checkBox152.Checked = Utils.ier(StringTable.emz(-2124308649));
        checkBox155.Checked = Utils.iez(StringTable.emz(-2124308610));
        checkBox93.Checked = !Utils.ier(StringTable.emz(-2124272290));

        textBox27.Text = Utils.ifa(StringTable.emz(-2124308639)).Trim();
        if (textBox27.Text == string.Empty)
        {
            textBox27.Text = StringTable.emz(-2124199509);
        }
        textBox28.Text = Utils.ifa(StringTable.emz(-2124308723)).Trim();
        textBox35.Text = Utils.ifa(StringTable.emz(-2124308695)).Trim();
        if (textBox35.Text == string.Empty)
        {
            textBox35.Text = DefaultValues.huk();
        }

        // Each of the three radio buttons is ticked and then all three are cleared. After these
        // six lines none is checked, whatever state they started in, and the if chain below then
        // ticks exactly one.
        radioButton11.Checked = true;
        radioButton10.Checked = true;
        radioButton92.Checked = true;
        radioButton11.Checked = false;
        radioButton10.Checked = false;
        radioButton92.Checked = false;
        // A set first entry selects radioButton11 and a set second entry selects radioButton92;
        // otherwise radioButton10 is selected.
        if (Utils.ier(StringTable.emz(-2124308780)))
            radioButton11.Checked = true;
        else if (Utils.ier(StringTable.emz(-2124308750)))
            radioButton92.Checked = true;
        else
            radioButton10.Checked = true;

        checkBox101.Checked = Utils.iez(StringTable.emz(-2124378909));
        textBox33.Text = Utils.ifa(StringTable.emz(-2124378996));
        checkBox125.Checked = Utils.iez(StringTable.emz(-2124361229));
        checkBox124.Checked = Utils.ier(StringTable.emz(-2124308837));
        checkBox123.Checked = Utils.ier(StringTable.emz(-2124308803));
        checkBox122.Checked = Utils.ier(StringTable.emz(-2124308907));
        checkBox121.Checked = Utils.ier(StringTable.emz(-2124308890));
        checkBox120.Checked = Utils.ier(StringTable.emz(-2124308930));
        checkBox119.Checked = Utils.iez(StringTable.emz(-2124312105));

        // Settings.imq() is called up to twice. Two entries select radioButton15 or radioButton16,
        // and any other result selects radioButton17.
        if (PluginSerializer.Settings.imq() == StringTable.emz(-2124312076))
            radioButton15.Checked = true;
        else if (PluginSerializer.Settings.imq() == StringTable.emz(-2124312096))
            radioButton16.Checked = true;
        else
            radioButton17.Checked = true;

        // When PluginSerializer.imb() returns false, these controls get ApplyHintToCheckBox,
        // ApplyHintToButton or ApplyHintToTextBox with the values shown. Most values are false or
        // string.Empty, with true for checkBox44. checkBox129, checkBox198, checkBox180 and
        // checkBox179 get their stored values, read again with the entries that loaded them.
        // textBox25, textBox27 and textBox35 get the same fallback strings used above.
        if (!PluginSerializer.imb())
        {
            ApplyHintToCheckBox(checkBox131, false);
            ApplyHintToCheckBox(checkBox169, false);
            ApplyHintToCheckBox(checkBox42, false);
            ApplyHintToCheckBox(checkBox140, false);
            ApplyHintToCheckBox(checkBox21, false);
            ApplyHintToCheckBox(checkBox17, false);
            ApplyHintToCheckBox(checkBox85, false);
            ApplyHintToCheckBox(checkBox82, false);
            ApplyHintToCheckBox(checkBox92, false);
            ApplyHintToCheckBox(checkBox173, false);
            ApplyHintToCheckBox(checkBox91, false);
            ApplyHintToCheckBox(checkBox33, false);
            ApplyHintToCheckBox(checkBox44, true);
            ApplyHintToCheckBox(checkBox29, false);
            ApplyHintToCheckBox(checkBox192, false);
            ApplyHintToCheckBox(checkBox86, false);
            ApplyHintToCheckBox(checkBox102, false);
            ApplyHintToCheckBox(checkBox103, false);
            ApplyHintToCheckBox(checkBox86, false);
            ApplyHintToCheckBox(checkBox129, Utils.iez(StringTable.emz(-2124382196)));
            ApplyHintToCheckBox(checkBox198, Utils.ier(StringTable.emz(-2124154035)));
            ApplyHintToCheckBox(checkBox180, Utils.iez(StringTable.emz(-2124309671)));
            ApplyHintToCheckBox(checkBox179, Utils.iez(StringTable.emz(-2124309636)));
            ApplyHintToButton(button14);
            ApplyHintToTextBox(textBox26, string.Empty);
            ApplyHintToTextBox(textBox25, StringTable.emz(-2124308489));
            ApplyHintToTextBox(textBox24, string.Empty);
            ApplyHintToTextBox(textBox23, string.Empty);
            ApplyHintToTextBox(textBox27, StringTable.emz(-2124199509));
            ApplyHintToTextBox(textBox35, DefaultValues.huk());
            ApplyHintToCheckBox(checkBox147, false);
            ApplyHintToCheckBox(checkBox89, false);
            ApplyHintToCheckBox(checkBox152, false);
            ApplyHintToCheckBox(checkBox155, false);
            ApplyHintToCheckBox(checkBox93, false);
            // In this branch the three radio buttons just chosen from are all unchecked and
            // disabled, so none of them stays selected. button8 and button12 are disabled as well.
            radioButton11.Checked = false;
            radioButton10.Checked = false;
            radioButton92.Checked = false;
            radioButton11.Enabled = false;
            radioButton10.Enabled = false;
            radioButton92.Enabled = false;
            button8.Enabled = false;
            button12.Enabled = false;
            ApplyHintToTextBox(textBox34, string.Empty);
            ApplyHintToTextBox(textBox28, string.Empty);
            ApplyHintToCheckBox(checkBox101, false);
            ApplyHintToTextBox(textBox33, string.Empty);
            ApplyHintToCheckBox(checkBox148, false);
            ApplyHintToCheckBox(checkBox149, false);
            ApplyHintToCheckBox(checkBox171, false);
        }

        // groupBox1 is hidden, and three tab pages are removed before being conditionally
        // re-added, so none can appear twice after this method. Each page that returns goes to the
        // end of the tab order, in the order 13, 10, 12. A page returns only when Utils.iez is
        // true for the entry that loaded checkBox69, checkBox36 or checkBox65. The stored values
        // decide this, not the current state of those boxes.
        groupBox1.Visible = false;
        tabControl1.TabPages.Remove(tabPage13);
        tabControl1.TabPages.Remove(tabPage10);
        tabControl1.TabPages.Remove(tabPage12);
        if (Utils.iez(StringTable.emz(-2124272467)))
        {
            tabControl1.TabPages.Add(tabPage13);
        }
        if (Utils.iez(StringTable.emz(-2124363119)))
        {
            tabControl1.TabPages.Add(tabPage10);
        }
        if (Utils.iez(StringTable.emz(-2124272333)))
        {
            tabControl1.TabPages.Add(tabPage12);
        }

        // These five helpers run with null arguments after the tab pages are settled and before
        // tabPage7 is removed.
        drk(null, null);
        drl(null, null);
        dro(null, null);
        drp(null, null);
        drt(null, null);

        // tabPage7 is removed every time, whatever the stored values.
        tabControl1.TabPages.Remove(tabPage7);
        // The ToolTip is created and attached to label191 without being kept in a field.
        // ShowAlways lets the tip appear even when the form is not the active window.
        new ToolTip { ShowAlways = true, IsBalloon = false }.SetToolTip(label191, StringTable.emz(-2124312164));

        // isLoaded becomes true only here, after every control above has been filled and every
        // helper has run.
        isLoaded = true;
    }
    #endregion
}
