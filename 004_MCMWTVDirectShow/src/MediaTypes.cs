/*
 * Holds the Line21Data media type GUID as a static constant for DirectShow code.
 */
using System;

namespace MCMWTV.DirectShow {
	class MediaTypes {
		/// <summary>
		/// The private constructor blocks instances, since the class holds only static members.
		/// </summary>
		private MediaTypes() {
		}

		// information taken from http://msdn.microsoft.com/en-us/library/ms787866.aspx
		public static readonly Guid Line21Data = new Guid("{670AEA80-3A82-11D0-B79B-00AA003767A7}");
	}
}
