using System;
using NEbml.Core;

namespace LorsaVo.CSEBML
{
    /// <summary>
    /// Base of the EBML document types: reads element values from an NEbml reader by the
    /// element's type, and leaves what only the document type knows to it.
    /// </summary>
    public abstract class EBMLDocType
    {
        public abstract byte[][] CreateSyncPoints();

        protected abstract Object RetrieveByExtension(EBMLDocElement docElem, byte[] data, long offset, long length);

        protected abstract byte[] TransformElement(EBMLDocElement elem, Object value);

        /// <summary>
        /// True when the reader stands on the given element.
        /// </summary>
        public static bool IsElement(EbmlReader reader, EBMLDocElement elem)
        {
            return reader.ElementId.EncodedValue == (ulong)elem.Id;
        }

        /// <summary>
        /// Reads the value of the element the reader stands on: a master gives null, a custom
        /// element goes to RetrieveByExtension.
        /// </summary>
        public Object ReadValue(EbmlReader reader, EBMLDocElement elem)
        {
            switch (elem.Type)
            {
                case EBMLElementType.Master: return null;
                case EBMLElementType.UInteger: return reader.ReadUInt();
                case EBMLElementType.SInteger: return reader.ReadInt();
                case EBMLElementType.Float: return reader.ReadFloat();
                case EBMLElementType.Date: return reader.ReadDate();
                case EBMLElementType.ASCII: return reader.ReadAscii();
                case EBMLElementType.UTF8: return reader.ReadUtf();
            }
            var data = new byte[reader.ElementSize];
            reader.ReadBinary(data, 0, data.Length);
            return elem.Type == EBMLElementType.Custom ? RetrieveByExtension(elem, data, 0, data.Length) : data;
        }
    }
}
