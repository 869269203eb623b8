using System;

namespace LorsaVo.CSEBML.DocTypes.Matroska
{
    /// <summary>
    /// The Matroska versions (and WebM) an element belongs to.
    /// </summary>
    [Flags]
    public enum MatroskaVersion
    {
        V1 = 1,
        V2 = 2,
        V3 = 4,
        V4 = 8,
        WebM = 16
    }
}
