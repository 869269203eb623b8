/*
 * Fills a duration combo box with a fixed ascending list of ComboItem values and selects the entry
 * matching a stored setting, falling back to a default. The stored string is turned into an
 * integer through Utils helpers, and the first item whose Val equals it becomes selected.
 */
using System.Windows.Forms;
using VelteVik.Common;

public sealed partial class OptionsForm : BaseForm
{
    private void PopulateDurations(ref ComboBox comboBox, string storedValue, int defaultValue, bool includeNone)
    {
        int selectedSeconds = 0;
        comboBox.DisplayMember = "Name";
        comboBox.ValueMember = "Val";
        // Clearing first keeps repeated calls from stacking duplicate entries.
        comboBox.Items.Clear();
        if (includeNone)
            comboBox.Items.Add(new ComboItem(-1));
        comboBox.Items.Add(new ComboItem(5));
        comboBox.Items.Add(new ComboItem(10));
        comboBox.Items.Add(new ComboItem(15));
        comboBox.Items.Add(new ComboItem(30));
        comboBox.Items.Add(new ComboItem(60));
        comboBox.Items.Add(new ComboItem(120));
        comboBox.Items.Add(new ComboItem(180));
        comboBox.Items.Add(new ComboItem(300));
        comboBox.Items.Add(new ComboItem(600));
        comboBox.Items.Add(new ComboItem(900));
        comboBox.Items.Add(new ComboItem(1800));
        comboBox.Items.Add(new ComboItem(3600));
        comboBox.Items.Add(new ComboItem(7200));
        comboBox.Items.Add(new ComboItem(10800));
        comboBox.Items.Add(new ComboItem(14400));
        comboBox.Items.Add(new ComboItem(21600));
        comboBox.Items.Add(new ComboItem(28800));
        comboBox.Items.Add(new ComboItem(43200));
        comboBox.Items.Add(new ComboItem(86400));
        comboBox.Items.Add(new ComboItem(172800));
        comboBox.Items.Add(new ComboItem(259200));
        comboBox.Items.Add(new ComboItem(432000));
        comboBox.Items.Add(new ComboItem(604800));
        comboBox.Items.Add(new ComboItem(864000));
        comboBox.Items.Add(new ComboItem(1296000));
        // Index 0 is the fallback when no item matches, so a stored 45 leaves the first entry
        // selected.
        comboBox.SelectedIndex = 0;
        selectedSeconds = Utils.EIntTryParse(Utils.ETrim(Utils.ifa(storedValue)));
        // A parsed 0 is replaced by defaultValue, so a stored 0 never selects an entry by itself.
        if (selectedSeconds == 0) selectedSeconds = defaultValue;
        for (int index = 0; index < comboBox.Items.Count; index++)
            if (((ComboItem)comboBox.Items[index]).Val == selectedSeconds)
            {
                comboBox.SelectedIndex = index;
                break;
            }
    }
}
