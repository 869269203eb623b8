public sealed partial class OptionsForm : BaseForm {
    /// <summary>
    /// Holds a check box next to a separately stored checked flag. Nothing here keeps the two in
    /// sync.
    /// </summary>
    private sealed class CheckBoxState {
        public System.Windows.Forms.CheckBox Toggle;
        public bool IsChecked;
    }
    private sealed class ButtonHolder {
        public System.Windows.Forms.Button Confirm;
    }
    /// <summary>
    /// Holds a text box next to a separately stored string. Nothing here keeps the two in sync.
    /// </summary>
    private sealed class InputHolder {
        public System.Windows.Forms.TextBox Input;
        public string Text;
    }
    /// <summary>
    /// Entry that holds a duration in seconds, where -1 means no end. Its display label is built
    /// once, in the constructor.
    /// </summary>
    private sealed class ComboItem {
        private int duj;
        private string dui = string.Empty;
        public ComboItem(int @as) {
            this.duj = @as;
            // -1 is handled first, so it never falls into the negative "under 60" seconds branch.
            if (@as == -1) {
                this.dui = "Forever (No End)";
                return;
            }
            // Ranges choose the unit: values under 60 are shown in seconds, under 3600 in minutes,
            // under 86400 in hours, and anything larger in days. A value exactly equal to one unit
            // gets a spelled-out "One" label.
            if (@as < 60) {
                if (@as == 1) {
                    this.dui = "One Second";
                } else {
                    this.dui = @as.ToString("## $$") + " Seconds";
                }
            } else if (@as < 3600) {
                if (@as == 60) {
                    this.dui = "One Minute";
                } else {
                    // The int cast drops the fraction, so 90 seconds gives 1.5 and then a count of
                    // 1.
                    this.dui = ((int)((System.Double)@as / (System.Double)60)).ToString("## $$") + " Minutes";
                }
            } else if (@as < 86400) {
                if (@as == 3600) {
                    this.dui = "One Hour";
                } else {
                    // 5400 seconds divides to 1.5, which is truncated to 1.
                    this.dui = ((int)((System.Double)@as / (System.Double)3600)).ToString("## $$") + " Hours";
                }
            } else if (@as == 86400) {
                this.dui = "One Day";
            } else {
                this.dui = ((int)((System.Double)@as / (System.Double)86400)).ToString("## $$") + " Days";
            }
        }
        public string Name {
            get {
                return this.dui;
            }
        }
        /// <summary>
        /// Returns the seconds value exactly as passed in, including -1.
        /// </summary>
        public int Val {
            get {
                return this.duj;
            }
        }
    }
}
