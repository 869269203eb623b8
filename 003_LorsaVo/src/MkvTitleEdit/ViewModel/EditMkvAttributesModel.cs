using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using LorsaVo.CSEBML;
using LorsaVo.CSEBML.DocTypes.Matroska;
using NEbml.Core;

namespace LorsaVo.MkvTitleEdit.ViewModel {
    /// <summary>
    /// Reads the segment title and the track names, languages and default flags of the .mkv at
    /// MkvPath through the Matroska doc type, and saves the edited ones with mkvpropedit. A folder
    /// path lists its subfolders and .mkv files instead.
    /// </summary>
    public class EditMkvAttributesModel : INotifyPropertyChanged {
        readonly MatroskaDocType docType = new MatroskaDocType(MatroskaVersion.V4);
        string mkvPath = string.Empty;

        public event PropertyChangedEventHandler PropertyChanged;

        public BindingList<ListEntryViewModel> Entries { get; private set; }

        public void Initialize() {
            Entries = new BindingList<ListEntryViewModel>();
        }

        public string MkvPath {
            get { return mkvPath; }
            set {
                if (mkvPath == value)
                    return;
                mkvPath = value;
                SetValues();
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("MkvPath"));
            }
        }

        public bool CanSave() {
            return Entries.Any(e => e.IsDirty());
        }

        /// <summary>
        /// Checks each edited value against its type and the doc type's rule, then writes them all
        /// with one mkvpropedit run; returns the errors, none when saved.
        /// </summary>
        public IEnumerable<Exception> SaveData() {
            var errors = new List<Exception>();
            var arguments = new StringBuilder("\"" + MkvPath + "\"");
            foreach (var entry in Entries.Where(e => e.IsDirty())) {
                object value = entry.Value;
                MatroskaDocMetaElement meta;
                try {
                    if (entry.Element.Type == EBMLElementType.UInteger)
                        value = ulong.Parse(entry.Value);
                }
                catch (Exception ex) {
                    errors.Add(new FormatException(entry.DisplayName + ": " + ex.Message));
                    continue;
                }
                if (MatroskaDocType.metaList.TryGetValue(entry.Element.Id, out meta) && !meta.RangeCheck(value))
                    errors.Add(new ArgumentOutOfRangeException(entry.DisplayName, value, entry.DisplayName + ": недопустимое значение " + value));
                else
                    arguments.AppendFormat(" --edit {0} --set \"{1}={2}\"", entry.MkvToolName, entry.NameId, value.ToString().Replace("\"", "\\\""));
            }
            if (errors.Count > 0)
                return errors;

            var info = new ProcessStartInfo("mkvpropedit", arguments.ToString()) {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            using (var process = Process.Start(info)) {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode > 1)
                    errors.Add(new IOException(output));
            }
            return errors;
        }

        /// <summary>
        /// The model holds no file open between reads, so closing has nothing to release.
        /// </summary>
        public void HandleClose() {
        }

        /// <summary>
        /// Fills Entries from MkvPath as it is on disk now.
        /// </summary>
        public void SetValues() {
            Entries.RaiseListChangedEvents = false;
            Entries.Clear();
            if (Directory.Exists(MkvPath)) {
                foreach (var path in Directory.GetDirectories(MkvPath).Concat(Directory.GetFiles(MkvPath, "*.mkv")))
                    Entries.Add(new ListEntryViewModel(Path.GetFileName(path), null, null, null, path));
            }
            else if (File.Exists(MkvPath)) {
                ReadFile();
            }
            Entries.RaiseListChangedEvents = true;
            Entries.ResetBindings();
        }

        void ReadFile() {
            using (var stream = File.OpenRead(MkvPath)) {
                var reader = new EbmlReader(stream);
                while (reader.ReadNext() && !EBMLDocType.IsElement(reader, MatroskaDocType.Segment)) {
                }
                reader.EnterContainer();
                string title = string.Empty;
                var tracks = new List<Dictionary<int, object>>();
                while (reader.ReadNext() && !EBMLDocType.IsElement(reader, MatroskaDocType.Cluster)) {
                    if (EBMLDocType.IsElement(reader, MatroskaDocType.Info)) {
                        object value;
                        if (ReadChildren(reader, MatroskaDocType.Title).TryGetValue(MatroskaDocType.Title.Id, out value))
                            title = (string)value;
                    }
                    else if (EBMLDocType.IsElement(reader, MatroskaDocType.Tracks)) {
                        reader.EnterContainer();
                        while (reader.ReadNext())
                            if (EBMLDocType.IsElement(reader, MatroskaDocType.TrackEntry))
                                tracks.Add(ReadChildren(reader, MatroskaDocType.TrackNumber, MatroskaDocType.Name, MatroskaDocType.Language, MatroskaDocType.FlagDefault));
                        reader.LeaveContainer();
                    }
                }
                Entries.Add(new ListEntryViewModel("Title", MatroskaDocType.Title, "info", "title", title));
                foreach (var track in tracks) {
                    string section = "track:@" + track[MatroskaDocType.TrackNumber.Id];
                    string label = "Track " + track[MatroskaDocType.TrackNumber.Id] + ": ";
                    Entries.Add(new ListEntryViewModel(label + "Name", MatroskaDocType.Name, section, "name", Find(track, MatroskaDocType.Name, "")));
                    Entries.Add(new ListEntryViewModel(label + "Language", MatroskaDocType.Language, section, "language", Find(track, MatroskaDocType.Language, "eng")));
                    Entries.Add(new ListEntryViewModel(label + "FlagDefault", MatroskaDocType.FlagDefault, section, "flag-default", Find(track, MatroskaDocType.FlagDefault, 1UL)) {
                        Min = 0UL,
                        Max = 1UL
                    });
                }
            }
        }

        Dictionary<int, object> ReadChildren(EbmlReader reader, params EBMLDocElement[] wanted) {
            var values = new Dictionary<int, object>();
            reader.EnterContainer();
            while (reader.ReadNext()) {
                var element = wanted.FirstOrDefault(w => EBMLDocType.IsElement(reader, w));
                if (element != null)
                    values[element.Id] = docType.ReadValue(reader, element);
            }
            reader.LeaveContainer();
            return values;
        }

        static string Find(Dictionary<int, object> values, EBMLDocElement element, object defaultValue) {
            object value;
            return (values.TryGetValue(element.Id, out value) ? value : defaultValue).ToString();
        }
    }
}
