using System;
using System.Windows.Forms;

public sealed partial class OptionsForm : BaseForm
{
    #region EVENT HANDLERS
    private void OnSaveClicked(object sender, EventArgs e)
    {
        try
        {
            VelteVik.Common.Utils.ifq(StringTable.emz(-2124381506), ((ComboItem)comboBox6.SelectedItem).Val.ToString());
        }
        catch { }

        try
        {
            VelteVik.Common.Utils.ifq(StringTable.emz(-2124381570), ((ComboItem)comboBox7.SelectedItem).Val.ToString());
        }
        catch { }

        try
        {
            VelteVik.Common.Utils.ifq(StringTable.emz(-2124381338), ((ComboItem)comboBox12.SelectedItem).Val.ToString());
        }
        catch { }

        try
        {
            VelteVik.Common.Utils.ifq(StringTable.emz(-2124381319), ((ComboItem)comboBox11.SelectedItem).Val.ToString());
        }
        catch { }

        try
        {
            VelteVik.Common.Utils.ifq(StringTable.emz(-2124382166), ((ComboItem)comboBox10.SelectedItem).Val.ToString());
        }
        catch { }

        try
        {
            VelteVik.Common.Utils.ifq(StringTable.emz(-2124381185), ((ComboItem)comboBox9.SelectedItem).Val.ToString());
        }
        catch { }

        try
        {
            VelteVik.Common.Utils.ifq(StringTable.emz(-2124378531), ((ComboItem)comboBox8.SelectedItem).Val.ToString());
        }
        catch { }

        try
        {
            VelteVik.Common.Utils.ifq(StringTable.emz(-2124381275), ((ComboItem)comboBox23.SelectedItem).Val.ToString());
        }
        catch { }

        try
        {
            VelteVik.Common.Utils.ifq(StringTable.emz(-2124378305), ((ComboItem)comboBox25.SelectedItem).Val.ToString());
        }
        catch { }

        try
        {
            VelteVik.Common.Utils.ifq(StringTable.emz(-2124378410), ((ComboItem)comboBox24.SelectedItem).Val.ToString());
        }
        catch { }

        // Value is kept between 100 and 10000
        string intervalKey = StringTable.emz(-2124307553);
        int interval = VelteVik.Common.Utils.ffy((object)textBox37.Text);
        string intervalText;
        if (interval < 100)
        {
            intervalText = StringTable.emz(-2124312290);
        }
        else if (interval > 10000)
        {
            intervalText = StringTable.emz(-2124312222);
        }
        else
        {
            intervalText = interval.ToString();
        }
        VelteVik.Common.Utils.ifq(intervalKey, intervalText);

        VelteVik.Common.Utils.ifq(StringTable.emz(-2124196921), checkBox136.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124307570), checkBox137.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124370959), checkBox172.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124412981), checkBox35.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124196963), checkBox34.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124363468), checkBox1.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124307532), checkBox6.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124307619), checkBox9.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124159705), checkBox118.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124355663), checkBox7.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124357796), checkBox40.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124361962), checkBox41.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124307642), checkBox11.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124307601), checkBox10.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124312312), checkBox20.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124312275), textBox3.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124272395), checkBox109.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124272333), checkBox108.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124307702), checkBox176.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124307664), checkBox174.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124307674), checkBox175.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124307766), checkBox177.Checked.ToString());

        if (radioButton14.Checked)
        {
            VelteVik.Common.Utils.ifq(StringTable.emz(-2124212545), StringTable.emz(-2124272387));
        }
        if (radioButton13.Checked)
        {
            VelteVik.Common.Utils.ifq(StringTable.emz(-2124212545), StringTable.emz(-2124272481));
        }
        if (radioButton12.Checked)
        {
            VelteVik.Common.Utils.ifq(StringTable.emz(-2124212545), StringTable.emz(-2124272556));
        }

        VelteVik.Common.Utils.ifq(StringTable.emz(-2124250550), checkBox141.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124250098), checkBox143.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124250582), checkBox142.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124249770), textBox41.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124249834), textBox38.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124249734), textBox40.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124249746), textBox39.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124400254), checkBox64.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124400285), checkBox145.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124167456), checkBox165.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124167502), checkBox164.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124167204), checkBox203.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124400374), checkBox151.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124400513), checkBox182.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124168116), checkBox187.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124412942), checkBox8.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124366583), checkBox38.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124204289), checkBox37.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124276985), checkBox39.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124225265), checkBox42.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124272181), checkBox60.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124354040), checkBox61.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124379241), checkBox62.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124359860), checkBox86.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124359820), VelteVik.Common.Utils.ffy((object)textBox21.Text).ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124307813), checkBox63.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124307837), checkBox130.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124281675), checkBox135.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124204914), checkBox150.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124206107), checkBox185.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124213481), checkBox202.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124194382), checkBox77.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124194399), checkBox76.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124194480), checkBox128.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124194496), checkBox178.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124358102), checkBox66.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124337850), textBox16.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124337812), textBox15.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124363133), checkBox73.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124155023), checkBox161.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124155204), checkBox156.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124155112), checkBox160.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124155080), checkBox159.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124155142), checkBox158.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124155239), checkBox157.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124155175), checkBox186.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124158557), textBox80.Text);
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124158954), textBox79.Text);
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124158124), textBox78.Text);
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124158390), textBox77.Text);
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124157533), textBox81.Text);
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124356099), checkBox2.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124361159), comboBox1.Text);
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124359262), comboBox21.Text);
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124360488), checkBox3.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124160741), checkBox117.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124159503), checkBox4.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124356350), checkBox5.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124307841), checkBox171.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124272504), checkBox140.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124334305), checkBox139.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124358633), checkBox194.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124358614), checkBox193.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124158995), checkBox115.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124355748), checkBox70.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124358341), checkBox147.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124366864), checkBox146.Checked.ToString());

        VelteVik.PluginSerializer.Settings.hfs(((VelteVik.PluginSerializer.Settings.SettingsItem)comboBox17.SelectedItem).Name);
        VelteVik.PluginSerializer.Settings.hfo(((VelteVik.PluginSerializer.Settings.ProfileItem)comboBox20.SelectedItem).hfw);
        VelteVik.PluginSerializer.Settings.hfp(((VelteVik.PluginSerializer.Settings.SettingsItem)comboBox16.SelectedItem).Name);

        VelteVik.Common.Utils.ifq(StringTable.emz(-2124306635), checkBox13.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124381530), checkBox14.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124274174), checkBox79.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124306722), checkBox74.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124306695), checkBox75.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124360715), checkBox148.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124306716), checkBox149.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124381285), checkBox43.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124306590), textBox13.Text);
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124307941), comboBox4.Text);
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124307189), comboBox3.Text);
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124180903), comboBox5.Text);
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124306481), comboBox22.Text);

        if (textBox22.Text == string.Empty || textBox22.Text == VelteVik.Common.Utils.iel() + StringTable.emz(-2124306519))
        {
            VelteVik.Common.Utils.ifq(StringTable.emz(-2124306559), string.Empty);
        }
        else
        {
            VelteVik.Common.Utils.ifq(StringTable.emz(-2124306559), textBox22.Text);
        }

        string preProcessPath = VelteVik.Common.Utils.ifa(StringTable.emz(-2124306559));
        if (preProcessPath != string.Empty && !FileHelper.DirectoryExists(preProcessPath))
        {
            MessageBox.Show(StringTable.emz(-2124312371) + preProcessPath + StringTable.emz(-2124312418), StringTable.emz(-2124312492), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            DialogResult = System.Windows.Forms.DialogResult.None;
        }

        VelteVik.Common.Utils.ifq(StringTable.emz(-2124306623), checkBox181.Checked ? StringTable.emz(-2124312469) : StringTable.emz(-2124312463));
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124159096), textBox36.Text);
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124306805), checkBox110.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124196253), checkBox15.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124356116), checkBox16.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124361336), checkBox17.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124306773), textBox1.Text);
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124306872), textBox2.Text);
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124306840), checkBox19.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124306926), checkBox18.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124360808), checkBox85.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124306884), textBox20.Text);
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124310049), textBox19.Text);
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124310027), checkBox84.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124310123), checkBox83.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124394602), checkBox82.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124310091), textBox18.Text);
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124310197), textBox17.Text);
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124310172), checkBox81.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124310265), checkBox80.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124226025), checkBox25.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124163356), checkBox196.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124310310), comboBox18.Text);

        if (radioButton1.Checked)
        {
            VelteVik.Common.Utils.ifq(StringTable.emz(-2124310277), StringTable.emz(-2124272137));
        }
        if (radioButton3.Checked)
        {
            VelteVik.Common.Utils.ifq(StringTable.emz(-2124310277), StringTable.emz(-2124272145));
        }
        if (radioButton2.Checked)
        {
            VelteVik.Common.Utils.ifq(StringTable.emz(-2124310277), StringTable.emz(-2124272153));
        }
        if (radioButton4.Checked)
        {
            VelteVik.Common.Utils.ifq(StringTable.emz(-2124310277), StringTable.emz(-2124272314));
        }
        if (radioButton5.Checked)
        {
            VelteVik.Common.Utils.ifq(StringTable.emz(-2124310277), StringTable.emz(-2124272273));
        }
        if (radioButton9.Checked)
        {
            VelteVik.Common.Utils.ifq(StringTable.emz(-2124310277), StringTable.emz(-2124272381));
        }

        VelteVik.Common.Utils.ifq(StringTable.emz(-2124310297), textBox4.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124272281), checkBox21.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124274841), checkBox23.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124310396), VelteVik.Common.Utils.ffy((object)textBox5.Text).ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124274941), comboBox2.Text);
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124405303), checkBox22.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124405912), checkBox24.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124310439), checkBox189.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124403197), checkBox114.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124173207), checkBox29.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124310422), checkBox26.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124378555), checkBox28.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124310499), checkBox27.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124381885), checkBox59.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124381958), textBox14.Text);
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124310473), checkBox184.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124309550), checkBox183.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124378526), checkBox197.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124169610), textBox9.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124169704), textBox8.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124169706), textBox7.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124169672), textBox6.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124353786), checkBox192.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124190010), textBox86.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124189975), textBox85.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124190056), textBox84.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124190069), textBox83.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124242218), textBox11.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124169514), checkBox72.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124236567), checkBox163.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124272225), checkBox92.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124309508), checkBox173.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124272208), checkBox91.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124265087), checkBox99.Checked.ToString());
        VelteVik.PluginSerializer.Settings.FeatureFlags.hgc(checkBox132.Checked);
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124309608), checkBox195.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124382196), checkBox129.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124154035), checkBox198.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124309671), checkBox180.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124309636), checkBox179.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124309753), checkBox206.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124309732), checkBox205.Checked.ToString());

        VelteVik.Common.Utils.ifq(StringTable.emz(-2124175869), textBox74.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124179000), textBox73.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124179085), textBox72.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124179181), textBox71.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124179373), textBox49.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124179351), textBox48.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124179297), textBox47.Text.Trim().Replace(StringTable.emz(-2124273509), string.Empty));
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124179279), textBox70.Text.Trim().Replace(StringTable.emz(-2124273509), string.Empty));
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124178672), textBox69.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124178652), textBox68.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124178522), textBox67.Text.Trim().Replace(StringTable.emz(-2124273509), string.Empty));
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124178565), textBox66.Text.Trim().Replace(StringTable.emz(-2124273509), string.Empty));
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124178321), textBox65.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124178379), textBox64.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124178253), textBox63.Text.Trim().Replace(StringTable.emz(-2124273509), string.Empty));
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124178359), textBox62.Text.Trim().Replace(StringTable.emz(-2124273509), string.Empty));
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124177748), textBox97.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124177794), textBox96.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124177688), textBox95.Text.Trim().Replace(StringTable.emz(-2124273509), string.Empty));
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124177782), textBox94.Text.Trim().Replace(StringTable.emz(-2124273509), string.Empty));
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124178464), textBox61.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124178557), textBox60.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124179422), textBox59.Text.Trim().Replace(StringTable.emz(-2124273509), string.Empty));
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124178495), textBox58.Text.Trim().Replace(StringTable.emz(-2124273509), string.Empty));
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124178009), textBox57.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124178051), textBox56.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124177949), textBox55.Text.Trim().Replace(StringTable.emz(-2124273509), string.Empty));
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124178043), textBox54.Text.Trim().Replace(StringTable.emz(-2124273509), string.Empty));
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124181285), textBox53.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124181262), textBox52.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124181147), textBox51.Text.Trim().Replace(StringTable.emz(-2124273509), string.Empty));
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124181192), textBox50.Text.Trim().Replace(StringTable.emz(-2124273509), string.Empty));
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124180501), textBox93.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124180594), textBox92.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124181459), textBox91.Text.Trim().Replace(StringTable.emz(-2124273509), string.Empty));
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124180532), textBox90.Text.Trim().Replace(StringTable.emz(-2124273509), string.Empty));
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124178820), textBox99.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124178887), textBox103.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124178806), textBox105.Text.Trim().Replace(StringTable.emz(-2124273509), string.Empty));
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124178781), textBox107.Text.Trim().Replace(StringTable.emz(-2124273509), string.Empty));
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124177585), textBox108.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124177650), textBox109.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124177509), textBox100.Text.Trim().Replace(StringTable.emz(-2124273509), string.Empty));
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124177483), textBox101.Text.Trim().Replace(StringTable.emz(-2124273509), string.Empty));
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124181024), textBox106.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124181077), textBox104.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124177868), textBox102.Text.Trim().Replace(StringTable.emz(-2124273509), string.Empty));
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124181046), textBox98.Text.Trim().Replace(StringTable.emz(-2124273509), string.Empty));
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124178225), textBox114.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124178279), textBox115.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124178157), textBox117.Text.Trim().Replace(StringTable.emz(-2124273509), string.Empty));
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124178135), textBox119.Text.Trim().Replace(StringTable.emz(-2124273509), string.Empty));
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124181433), textBox121.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124181486), textBox120.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124181367), textBox118.Text.Trim().Replace(StringTable.emz(-2124273509), string.Empty));
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124181344), textBox116.Text.Trim().Replace(StringTable.emz(-2124273509), string.Empty));
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124180633), textBox113.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124180674), textBox112.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124180575), textBox111.Text.Trim().Replace(StringTable.emz(-2124273509), string.Empty));
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124180668), textBox110.Text.Trim().Replace(StringTable.emz(-2124273509), string.Empty));

        VelteVik.Common.Utils.ifq(StringTable.emz(-2124382285), comboBox14.SelectedIndex.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124309570), comboBox13.SelectedIndex.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124309724), checkBox98.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124266996), checkBox162.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124309933), checkBox94.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124309847), checkBox95.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124309873), checkBox96.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124309787), checkBox97.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124309913), checkBox134.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124309891), checkBox190.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124310015), checkBox111.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124309972), checkBox112.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124309043), checkBox113.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124259672), textBox32.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124259703), textBox31.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124309016), comboBox15.SelectedItem.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124266869), textBox10.Text);
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124381240), checkBox33.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124240315), checkBox32.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124234812), checkBox31.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124266725), checkBox201.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124239844), checkBox30.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124309095), checkBox100.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124309120), checkBox133.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124309085), checkBox200.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124309231), textBox42.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124184503), textBox75.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124309186), textBox82.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124309209), trackBar2.Value.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124309308), textBox89.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124154723), textBox88.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124154035), checkBox199.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124309173), checkBox207.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124309143), checkBox191.Checked.ToString());

        if (dateTimePicker1.Checked)
        {
            VelteVik.Common.Utils.ifq(StringTable.emz(-2124309275), dateTimePicker1.Value.ToString());
        }
        else
        {
            VelteVik.Common.Utils.ifq(StringTable.emz(-2124309275), string.Empty);
        }

        if (radioButton6.Checked)
        {
            VelteVik.Common.Utils.ifq(StringTable.emz(-2124237426), StringTable.emz(-2124309376));
        }
        else if (radioButton7.Checked)
        {
            VelteVik.Common.Utils.ifq(StringTable.emz(-2124237426), StringTable.emz(-2124236919));
        }
        else
        {
            VelteVik.Common.Utils.ifq(StringTable.emz(-2124237426), StringTable.emz(-2124237404));
        }

        VelteVik.Common.Utils.ifq(StringTable.emz(-2124234984), checkBox88.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124236144), checkBox87.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124309325), textBox30.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124309420), textBox29.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124309390), (!checkBox90.Checked).ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124309473), checkBox102.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124241581), checkBox103.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124309820), textBox76.Text.Trim());

        string saveDirectories = string.Empty;
        foreach (object item in listBox1.Items)
        {
            saveDirectories = saveDirectories + (string)item + StringTable.emz(-2124273312);
        }
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124236463), saveDirectories.Trim(';'));

        VelteVik.Common.Utils.ifq(StringTable.emz(-2124206772), checkBox104.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124217061), checkBox167.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124217207), textBox45.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124217154), textBox44.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124217228), textBox43.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124217065), checkBox166.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124217032), checkBox169.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124217117), checkBox168.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124217181), textBox46.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124217055), checkBox170.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124217146), trackBar1.Value.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124356326), checkBox131.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124363018), checkBox116.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124272440), checkBox126.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124272570), checkBox138.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124307726), checkBox188.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124378337), checkBox204.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124272467), checkBox69.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124247622), checkBox68.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124247861), checkBox67.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124247819), checkBox71.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124247758), checkBox78.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124251068), checkBox144.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124250793), comboBox19.SelectedText);
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124363119), checkBox36.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124225485), textBox12.Text.Trim());

        string mappings = string.Empty;
        try
        {
            for (int i = 0; i < listView1.Items.Count; i++)
            {
                mappings += listView1.Items[i].SubItems[0].Text;
                mappings += StringTable.emz(-2124225478);
                mappings += listView1.Items[i].SubItems[1].Text;
                mappings += StringTable.emz(-2124269351);
            }
        }
        catch { }
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124225515), mappings);

        VelteVik.Common.Utils.ifq(StringTable.emz(-2124309452), checkBox44.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124308525), textBox26.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124308539), textBox25.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124308511), textBox24.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124308585), textBox23.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124308547), textBox34.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124272258), checkBox89.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124308570), checkBox154.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124308649), checkBox152.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124308610), checkBox155.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124272290), (!checkBox93.Checked).ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124308639), textBox27.Text.Trim());

        if (radioButton10.Checked)
        {
            VelteVik.Common.Utils.ifq(StringTable.emz(-2124308780), StringTable.emz(-2124196934));
            VelteVik.Common.Utils.ifq(StringTable.emz(-2124308750), StringTable.emz(-2124196934));
        }
        else if (radioButton92.Checked)
        {
            VelteVik.Common.Utils.ifq(StringTable.emz(-2124308780), StringTable.emz(-2124196934));
            VelteVik.Common.Utils.ifq(StringTable.emz(-2124308750), StringTable.emz(-2124225997));
        }
        else
        {
            VelteVik.Common.Utils.ifq(StringTable.emz(-2124308780), StringTable.emz(-2124225997));
            VelteVik.Common.Utils.ifq(StringTable.emz(-2124308750), StringTable.emz(-2124196934));
        }

        VelteVik.Common.Utils.ifq(StringTable.emz(-2124308723), textBox28.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124378909), checkBox101.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124378996), textBox33.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124308695), textBox35.Text.Trim());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124361229), checkBox125.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124308837), checkBox124.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124308803), checkBox123.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124308907), checkBox122.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124308890), checkBox121.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124308930), checkBox120.Checked.ToString());
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124312105), checkBox119.Checked.ToString());

        if (radioButton17.Checked)
        {
            VelteVik.PluginSerializer.Settings.ims(StringTable.emz(-2124312475));
        }
        else if (radioButton16.Checked)
        {
            VelteVik.PluginSerializer.Settings.ims(StringTable.emz(-2124312096));
        }
        else
        {
            VelteVik.PluginSerializer.Settings.ims(StringTable.emz(-2124312076));
        }

        string languages = string.Empty;
        foreach (object item in checkedListBox1.CheckedItems)
        {
            try
            {
                string language = VelteVik.Common.Utils.ffy(item.ToString(), StringTable.emz(-2124272649), StringTable.emz(-2124272649), 0, true);
                languages = languages + language + StringTable.emz(-2124273509);
            }
            catch { }
        }
        languages = languages + VelteVik.PluginSerializer.SerializeToXml(VelteVik.PluginSerializer.ToLanguageCode()) + StringTable.emz(-2124273509);
        languages = languages.Trim(',');
        VelteVik.Common.Utils.ifq(StringTable.emz(-2124208005), languages);
    }
    #endregion
}
