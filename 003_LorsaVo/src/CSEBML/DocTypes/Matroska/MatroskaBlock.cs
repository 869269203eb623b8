using System;

namespace LorsaVo.CSEBML.DocTypes.Matroska
{
    /// <summary>
    /// The payload of a Block or SimpleBlock element.
    /// </summary>
    public class MatroskaBlock
    {
        public MatroskaBlock(byte[] data, long offset, int length)
        {
            Data = new byte[length];
            Array.Copy(data, offset, Data, 0, length);
        }

        public byte[] Data { get; private set; }
    }
}
