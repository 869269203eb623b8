using LorsaVo.CSEBML;

namespace LorsaVo.MkvTitleEdit.ViewModel {
    /// <summary>
    /// One grid row: an attribute of the open .mkv (Element set), or a folder or .mkv file of the
    /// open folder (Element null, Value is its full path).
    /// </summary>
    public class ListEntryViewModel {
        readonly string savedValue;

        public ListEntryViewModel(string displayName, EBMLDocElement element, string mkvToolName, string nameId, string value) {
            DisplayName = displayName;
            Element = element;
            MkvToolName = mkvToolName;
            NameId = nameId;
            Value = savedValue = value;
        }

        internal EBMLDocElement Element { get; private set; }
        public string DisplayName { get; private set; }
        /// <summary>mkvpropedit's property name.</summary>
        public string NameId { get; private set; }
        /// <summary>mkvpropedit's section: info or track:N.</summary>
        public string MkvToolName { get; private set; }
        public string Value { get; set; }
        public object Min { get; set; }
        public object Max { get; set; }

        public EBMLElementType? Type {
            get { return Element == null ? (EBMLElementType?)null : Element.Type; }
        }

        /// <summary>
        /// A folder or file row: Enter or a double-click opens its path.
        /// </summary>
        public bool IsEditable() {
            return Element == null;
        }

        public string GetValue() {
            return Value;
        }

        public bool IsDirty() {
            return Element != null && Value != savedValue;
        }
    }
}
