/*
 * Binds a view model to the tag grid and the breadcrumb path, and routes editing, saving and
 * closing through SaveChanges, which saves, asks first or refuses. Enter or a double-click on an
 * editable row saves pending changes, then sets the model's MkvPath to that row's value. Run
 * checks the first command-line argument with a timed existence test before binding and showing
 * the window. The DirectoryExists and FileExists overloads check on a worker thread and fall back
 * to a default value if the check runs out of time.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using LorsaVo.MkvTitleEdit.ViewModel;

namespace LorsaVo.MkvTitleEdit {
    sealed partial class EditMkvAttributesForm : Form {
        public EditMkvAttributesForm() {
            InitializeComponent();
        }
        EditMkvAttributesModel viewModel;

        /// <summary>
        /// Must be called before the form is shown, since every handler uses viewModel. The Path
        /// binding pushes to the model as soon as the control raises PathChanged, so a folder
        /// picked in the breadcrumb bar reaches MkvPath at once.
        /// </summary>
        public void SetViewModel(EditMkvAttributesModel viewModel) {
            if (viewModel == null)
                throw new ArgumentNullException("viewModel");

            this.viewModel = viewModel;

            MkvPath.DataBindings.Add("Path", viewModel, "MkvPath", false, DataSourceUpdateMode.OnPropertyChanged);

            entryCollection.DataBindings.Add("DataSource", viewModel, "Entries");
        }

        /// <summary>
        /// Returns true for any non-null row, even a read-only one, so the Enter handler marks the
        /// key handled and the grid does not move down a row.
        /// </summary>
        bool ListEntryEdited(DataGridViewRow row) {
            if (row == null)
                return false;

            var entry = (ListEntryViewModel)row.DataBoundItem;
            if (entry.IsEditable() && SaveChanges(true)) {
                viewModel.MkvPath = entry.GetValue();
            }

            return true;
        }

        /// <summary>
        /// True means the caller may go on: nothing to save, the user chose No, or the save
        /// returned no errors. Cancel, closing the box, or save errors give false. With needPrompt
        /// false the box is skipped.
        /// </summary>
        bool SaveChanges(bool needPrompt) {
            if (!viewModel.CanSave())
                return true;

            DialogResult result = needPrompt
                ? MessageBox.Show(this, "Вы хотите сохранить изменения?", "MkvTitleEdit", MessageBoxButtons.YesNoCancel)
                : DialogResult.Yes;

            switch (result) {
                case DialogResult.Yes:
                    var errors = viewModel.SaveData();
                    if (errors.Any())
                        DisplayErrors(errors);
                    return !errors.Any();

                case DialogResult.No:
                    return true;

                default:
                    return false;
            }
        }

        void DisplayErrors(System.Collections.Generic.IEnumerable<Exception> errors) {
            if (!errors.Any())
                return;

            // The count comes from the full error sequence and follows a line of 30 equals signs.
            string errorsText = string.Join(Environment.NewLine, errors.Select(m => m.Message).Concat(
                new[] { new string('=', 30), string.Format("Всего {0} ошибки/ок: ", errors.Count()) }).ToArray());

            MessageBox.Show(this, errorsText, "Errors Get", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        protected override void OnClosing(CancelEventArgs e) {
            base.OnClosing(e);
            // A false result cancels the close and keeps the form open.
            if (!SaveChanges(true)) {
                e.Cancel = true;
                return;
            }

            viewModel.HandleClose();
        }

        void OnEntryCollectionKeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return && entryCollection.CurrentRow != null)
                e.Handled = ListEntryEdited(entryCollection.CurrentRow);
        }

        void OnEntryCollectionDoubleClick(object sender, EventArgs e) {
            if (entryCollection.CurrentRow != null)
                ListEntryEdited(entryCollection.CurrentRow);
        }

        void OnApplyClicked(object sender, EventArgs e) {
            // Saves without asking; SetValues runs only when nothing was pending or the save had
            // no errors.
            if (SaveChanges(false)) {
                viewModel.SetValues();
            }
        }

        void OnEntryCollectionCellPainting(object sender, DataGridViewCellPaintingEventArgs e) {
            if (e.RowIndex < 0)
                return;

            var row = entryCollection.Rows[e.RowIndex];
            // Column index -1 is the row header. It is painted normally, the image is drawn over
            // it, and Handled stops the grid from repainting it.
            if (e.ColumnIndex == -1 && ((ListEntryViewModel)row.DataBoundItem).IsDirty()) {
                var image = Images.CreateDefaultBitmap();
                var imageSize = image.Size;
                e.Paint(e.ClipBounds, DataGridViewPaintParts.All);

                var cellSize = e.CellBounds.Size;
                // Moving the top-left corner by half the cell size gives the center, and inflating
                // a zero-size rectangle there by half the image size centers the image: a 28x30
                // header at (0,60) with a 16x16 image gives (6,67,16,16).
                var offset = new Size(cellSize.Width / 2, cellSize.Height / 2);
                var location = e.CellBounds.Location + offset;
                var drawRectangle = Rectangle.Inflate(new Rectangle(location, Size.Empty),
                    imageSize.Width / 2, imageSize.Height / 2);

                e.Graphics.DrawImageUnscaled(image, drawRectangle);
                image.Dispose();
                e.Handled = true;
            }
        }

        [STAThread]
        static void Run() {
            var window = new EditMkvAttributesForm();
            var viewModel = new EditMkvAttributesModel();
            viewModel.Initialize();

            // Index 0 is the program itself, so index 1 is the first argument passed; binding
            // happens after MkvPath is set, so the form opens on that file.
            var arguments = Environment.GetCommandLineArgs();
            if (arguments.Length > 1) {
                if (FileExists(arguments[1]))
                    viewModel.MkvPath = arguments[1];
                else
                    MessageBox.Show("Переданный mkv файл не найден!", "Файл не найден", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            window.SetViewModel(viewModel);
            Application.Run(window);
        }

        public static bool DirectoryExists(string path) {
            return DirectoryExists(path, false, 10);
        }

        public static bool DirectoryExists(string path, bool defaultResult) {
            return DirectoryExists(path, defaultResult, 10);
        }

        public static bool DirectoryExists(string path, int timeoutSeconds) {
            return DirectoryExists(path, false, timeoutSeconds);
        }

        /// <summary>
        /// The worker writes into the captured defaultResult, so the real answer is returned if the
        /// check ends in time and the given default otherwise. Join takes milliseconds: 10 seconds
        /// waits 10000 ms. Exceptions from Abort are swallowed.
        /// </summary>
        public static bool DirectoryExists(string path, bool defaultResult, int timeoutSeconds) {
            var thread = new Thread(() => {
                defaultResult = Directory.Exists(path);
            });
            thread.Start();
            if (!thread.Join(timeoutSeconds * 1000)) {
                try {
                    thread.Abort();
                }
                catch {
                }
            }
            return defaultResult;
        }

        public static bool FileExists(string path) {
            return FileExists(path, false, 10);
        }

        public static bool FileExists(string path, bool defaultResult) {
            return FileExists(path, defaultResult, 10);
        }

        public static bool FileExists(string path, int timeoutSeconds) {
            return FileExists(path, false, timeoutSeconds);
        }

        /// <summary>
        /// Same timed pattern with File.Exists; the one-argument overload waits 10 seconds and
        /// falls back to false.
        /// </summary>
        public static bool FileExists(string path, bool defaultResult, int timeoutSeconds) {
            var thread = new Thread(delegate() {
                defaultResult = File.Exists(path);
            });
            thread.Start();
            if (!thread.Join(timeoutSeconds * 1000)) {
                try {
                    thread.Abort();
                }
                catch {
                }
            }
            return defaultResult;
        }
    }
}
