/*
 * Shows a folder path as clickable segments separated by backslash labels, plus an optional
 * Choose... link that opens a folder browser. Setting Path splits it into directories from the
 * root down. It then adds link and label pairs when there are too few, hides the surplus, and
 * raises PathChanged so bindings see the new value. Clicking a segment sets Path to that segment's
 * directory through the same setter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace LorsaVo.MkvTitleEdit.Controls {
    public class BreadCrumbsPath : FlowLayoutPanel {
        /// <summary>
        /// Each pair is a segment link and the delimiter shown before it; the list only grows, and
        /// unused pairs are hidden.
        /// </summary>
        private readonly List<Pair<Control, Control>> items = new List<Pair<Control, Control>>();
        private readonly Font fontDelimeter;
        private readonly Control labelChoose;
        private string path = string.Empty;
        private bool displayChooseFolder = false;
        /// <summary>
        /// Steps that detach the segment click handlers, run on Dispose.
        /// </summary>
        private readonly List<Action> unbindActions = new List<Action>();

        public BreadCrumbsPath() {
            fontDelimeter = new Font("Microsoft Sans Serif", 9);
            labelChoose = new LinkLabel {
                Text = "Choose...",
                AutoSize = true
            };
            ((LinkLabel)labelChoose).LinkClicked += ChooseFolder_Clicked;

            Controls.Add(labelChoose);
        }

        protected override void Dispose(bool disposing) {
            // All is used only to run each action; the lambda always returns true, so none is
            // skipped.
            unbindActions.All(a => { a(); return true; });
            unbindActions.Clear();

            base.Dispose(disposing);
            if (disposing)
                fontDelimeter.Dispose();
        }

        [DefaultValue(false)]
        public bool DisplayChooseFolder {
            get {
                return displayChooseFolder;
            }
            set {
                displayChooseFolder = value;
                labelChoose.Visible = value;
            }
        }

        [DefaultValue("")]
        [Bindable(true)]
        public string Path {
            get {
                return path;
            }
            set {
                // Without this check a binding round-trip would rebuild the controls and raise
                // PathChanged again.
                if (path == value)
                    return;

                path = value;
                SuspendLayout();

                var splittedItems = Split(value).ToList();
                // Only the shortfall is created, so 4 segments with 2 existing pairs adds 2. Each
                // pair is added delimiter first so the backslash comes before its link.
                if (splittedItems.Count > items.Count) {
                    var createItems = Enumerable.Repeat(1, splittedItems.Count - items.Count)
                        .Select(CreatePair).ToArray();
                    unbindActions.AddRange(createItems.Select(p => p.First).Cast<LinkLabel>().Select(CreateLinkAction));
                    Controls.AddRange(createItems.SelectMany(q => new[] { q.Second, q.First }).ToArray());
                    items.AddRange(createItems);
                }

                for (int i = 0; i < items.Count; i++) {
                    var label = items[i].First;
                    label.Visible = i < splittedItems.Count;
                    // The first segment is the root marker and gets no delimiter before it; hidden
                    // links lose their directory Tag.
                    items[i].Second.Visible = label.Visible && i > 0;
                    if (label.Visible) {
                        label.Text = splittedItems[i].First;
                        label.Tag = splittedItems[i].Second;
                    }
                    else {
                        label.Tag = null;
                    }
                }

                // SendToBack moves the link to the end of the Controls collection, so the flow
                // layout places it after any segments just added.
                labelChoose.SendToBack();
                labelChoose.Visible = DisplayChooseFolder;

                ResumeLayout(true);

                if (PathChanged != null) {
                    PathChanged(this, new EventArgs());
                }
            }
        }

        private void ItemLinkCore(object sender, EventArgs e) {
            DirectoryInfo di = ((Control)sender).Tag as DirectoryInfo;
            // A null Tag, as on the leading \ segment, clears the path.
            Path = di == null ? string.Empty : di.FullName;
        }

        private void ChooseFolder_Clicked(object sender, EventArgs e) {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog() {
                ShowNewFolderButton = false,
                SelectedPath = Path,
            }) {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    Path = dlg.SelectedPath;
            }
        }

        /// <summary>
        /// For C:\Video\a the parent chain gives a, Video, C:\, which is reversed after the fixed \
        /// entry, giving \, C:\, Video, a; an empty path gives only \.
        /// </summary>
        private static IList<Pair<string, DirectoryInfo>> Split(string path) {
            List<Pair<string, DirectoryInfo>> splitResult = new List<Pair<string, DirectoryInfo>>();
            splitResult.Add(new Pair<string, DirectoryInfo> {
                First = "\\",
                Second = null
            });

            if (!string.IsNullOrEmpty(path)) {
                List<Pair<string, DirectoryInfo>> middle = new List<Pair<string, DirectoryInfo>>();
                for (var di = new DirectoryInfo(path); di != null; di = di.Parent) {
                    middle.Add(new Pair<string, DirectoryInfo> {
                        First = di.Name,
                        Second = di
                    });
                }
                splitResult.AddRange(Enumerable.Reverse(middle));
            }

            return splitResult.AsReadOnly();
        }

        struct Pair<T1, T2> {
            public T1 First;
            public T2 Second;
        }

        /// <summary>
        /// The number is not used; it only lets the method serve as a Select projection.
        /// </summary>
        private Pair<Control, Control> CreatePair(int number) {
            return new Pair<Control, Control> {
                First = new LinkLabel {
                    AutoSize = true,
                    LinkColor = Color.FromKnownColor(KnownColor.WindowText),
                    Margin = new Padding(0, 1, 0, 1),
                    LinkBehavior = LinkBehavior.HoverUnderline
                },
                Second = new Label {
                    AutoSize = true,
                    Font = fontDelimeter,
                    Text = "\\",
                    Margin = Padding.Empty,
                }
            };
        }

        private Action CreateLinkAction(LinkLabel label) {
            label.LinkClicked += ItemLinkCore;
            return () => label.LinkClicked -= ItemLinkCore;
        }

        /// <summary>
        /// Raised after each real change; the name lets WinForms binding use it as the change
        /// notice for Path.
        /// </summary>
        public event EventHandler PathChanged;
    }
}
