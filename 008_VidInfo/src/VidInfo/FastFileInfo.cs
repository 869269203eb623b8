/*
 * Holds one file path and works out its metadata and path parts only on request, caching each
 * value in a field. Each cached field starts at a sentinel (-1, DateTime.MinValue, empty string or
 * null) that means "not yet read", and the getter fetches and stores the value the first time.
 * Path parts are split on backslashes only.
 */
using System.IO;
using System;

namespace VidInfo
{
	public class FastFileInfo
	{
		private FastDirectoryInfo _Parent;

		private FastDirectoryInfo _Directory;

		private string _FullFileName = string.Empty;

		private string _FileName = string.Empty;

		private string _PathName = string.Empty;

		private string _Extension = string.Empty;

		/// <summary>
		/// A real time equal to MinValue cannot be cached and is read again on each access.
		/// </summary>
		private DateTime _LastWriteTime = DateTime.MinValue;

		private DateTime _CreationTime = DateTime.MinValue;

		/// <summary>
		/// -1 means not read yet; a size of 0 is a real value and is cached.
		/// </summary>
		private long _Length = -1L;

		private int _Attributes = -1;

		public FastFileInfo(string path_and_file)
		{
			_FullFileName = path_and_file;
		}
		public FileAttributes Attributes
		{
			get
			{
				if (_Attributes != -1)
				{
					return (FileAttributes)_Attributes;
				}

				var _O = FastIO.GetFileAttributes(_FullFileName);
				_Attributes = (int)_O;
				return (FileAttributes)_Attributes;
			}
		}
		public DateTime LastWriteTime
		{
			get
			{
				if (_LastWriteTime != DateTime.MinValue)
				{
					return _LastWriteTime;
				}

				var _O = FastIO.LastWriteTimeOfFile(_FullFileName);
				_LastWriteTime = (DateTime)_O;
				return (DateTime)_O;
			}
		}
		/// <summary>
		/// Always queries the disk and leaves the cached LastWriteTime as it is.
		/// </summary>
		public DateTime LastWriteTime_NoCache
		{
			get { return FastIO.LastWriteTimeOfFile(_FullFileName); }
		}
		public DateTime CreationTime
		{
			get
			{
				if (_CreationTime != DateTime.MinValue)
				{
					return _CreationTime;
				}

				var _O = FastIO.CreationTimeOfFile(_FullFileName);
				_CreationTime = (DateTime)_O;
				return (DateTime)_O;
			}
		}
		public string FullFileName
		{
			get { return _FullFileName; }
		}
		public string FullName
		{
			get { return _FullFileName; }
		}
		public long Length
		{
			get
			{
				if (_Length != -1L)
				{
					return _Length;
				}

				var _O = DiskTools.GetFileSize(_FullFileName);
				_Length = (long)_O;
				return _Length;
			}
		}
		/// <summary>
		/// Static, uncached size lookup that needs no instance.
		/// </summary>
		public static long Length_Quick(string FullFileName)
		{
			return (long)DiskTools.GetFileSize(FullFileName);
		}
		public string Name
		{
			get
			{
				if (_FileName == string.Empty)
				{
					try
					{
						// With no backslash LastIndexOf gives -1 and +1 gives 0, so the whole
						// string is the name; "C:\Movies\a.mkv" gives "a.mkv".
						_FileName = _FullFileName.Substring(_FullFileName.LastIndexOf (char.Parse ("\\")) + 1);
					}
					catch
					{
					}
				}

				return _FileName;
			}
		}
		public string NameWithoutExtension
		{
			get
			{
				if (Name.Contains ("."))
				{
					// Cuts at the last dot only: "movie.part1.mkv" gives "movie.part1".
					return Name.Substring(0, Name.LastIndexOf (char.Parse (".")));
				}

				return Name;
			}
		}
		public string DirectoryName
		{
			get
			{
				if (_PathName == string.Empty)
				{
					try
					{
						// "C:\a.mkv" gives "C:", which gets its backslash back as "C:\"; with no
						// backslash Substring(0, -1) throws and the name stays empty.
						_PathName = _FullFileName.Substring(0, _FullFileName.LastIndexOf (char.Parse ("\\")));
						if (_PathName.EndsWith(":"))
						{
							_PathName += "\\";
						}
					}
					catch
					{
					}
				}

				return _PathName;
			}
		}
		public string Extension
		{
			get
			{
				if (_Extension == string.Empty && Name.Contains("."))
				{
					try
					{
						// Keeps the dot, e.g. ".mkv".
						_Extension = Name.Substring(Name.LastIndexOf (char.Parse (".")));
					}
					catch
					{
					}
				}

				return _Extension;
			}
		}
		public FastDirectoryInfo Directory
		{
			get
			{
				if (_Directory == null)
				{
					try
					{
						_Directory = new FastDirectoryInfo(DirectoryName);
					}
					catch
					{
					}
				}

				return _Directory;
			}
		}
		public FastDirectoryInfo Parent
		{
			get
			{
				if (_Parent == null)
				{
					try
					{
						// One level above DirectoryName: "C:\Movies\a.mkv" gives "C:", without a
						// trailing backslash.
						_Parent = new FastDirectoryInfo(DirectoryName.Substring(0, DirectoryName.LastIndexOf(char.Parse("\\"))));
					}
					catch
					{
					}
				}

				return _Parent;
			}
		}
	}
}
