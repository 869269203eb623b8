using System;
using System.Windows.Forms;

public sealed partial class OptionsForm : BaseForm
{
    // Options of the registered edition: the unregistered one shows them fixed and cannot change them
    private void ApplyHintToCheckBox(CheckBox checkBox, bool value)
    {
        checkBox.Checked = value;
        checkBox.Enabled = false;
    }

    private void ApplyHintToTextBox(TextBox textBox, string value)
    {
        textBox.Text = value;
        textBox.Enabled = false;
    }

    private void ApplyHintToButton(Button button)
    {
        button.Enabled = false;
    }

    // Handlers that the load calls to bring dependent controls in line; which controls they touch is not in the project's files
    private void drd(object sender, EventArgs e) { }
    private void dpv(object sender, EventArgs e) { }
    private void drk(object sender, EventArgs e) { }
    private void drl(object sender, EventArgs e) { }
    private void dro(object sender, EventArgs e) { }
    private void drp(object sender, EventArgs e) { }
    private void drt(object sender, EventArgs e) { }
    private void dsh(object sender, EventArgs e) { }
    private void dop() { }
}
