using System.IO;

namespace VelteVik.Common
{
	/// <summary>
	/// A folder (or file) path and the parts of it that callers ask for.
	/// </summary>
	public sealed class PathInfo
	{
		private readonly string _path;

		public PathInfo(string path)
		{
			_path = path ?? string.Empty;
		}

		public string GetFullPath()
		{
			return _path;
		}

		public string GetName()
		{
			return Path.GetFileName(_path.TrimEnd(Path.DirectorySeparatorChar));
		}

		public string GetNameWithoutExtension()
		{
			return Path.GetFileNameWithoutExtension(_path.TrimEnd(Path.DirectorySeparatorChar));
		}

		public PathInfo GetParent()
		{
			return new PathInfo(Path.GetDirectoryName(_path.TrimEnd(Path.DirectorySeparatorChar)));
		}

		public FileAttributes GetAttributes()
		{
			return new DirectoryInfo(_path).Attributes;
		}

		/// <summary>The library record of this folder.</summary>
		public MCMCache ReadCache()
		{
			return new MCMCache(_path);
		}

		public string bmq() { return GetName(); }

		public string bmr() { return GetFullPath(); }

		public PathInfo hqt() { return GetParent(); }

		public FileAttributes bmp() { return GetAttributes(); }
	}
}
