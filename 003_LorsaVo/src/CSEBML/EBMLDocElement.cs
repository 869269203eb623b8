namespace LorsaVo.CSEBML
{
    /// <summary>
    /// The value types an EBML element can hold; Custom elements are read by the doc type's
    /// RetrieveByExtension.
    /// </summary>
    public enum EBMLElementType
    {
        Master,
        UInteger,
        SInteger,
        Float,
        Date,
        ASCII,
        UTF8,
        Binary,
        Custom
    }

    /// <summary>
    /// One element of a document type: its EBML ID (marker bits included) and value type.
    /// </summary>
    public class EBMLDocElement
    {
        public EBMLDocElement(int id, EBMLElementType type, string label)
        {
            Id = id;
            Type = type;
        }

        public int Id { get; private set; }

        public EBMLElementType Type { get; private set; }
    }
}
