/*
 * Wraps one file path and answers metadata queries (attributes, last write and access time, size)
 * lazily through two cache levels: the instance's own fields first, then the shared CacheStore
 * keyed by the path under a per-kind name, and only on a miss the file system, writing the result
 * back to both. Name, directory, extension and the parent and grandparent folders are cut from the
 * path string alone and kept in fields. Setters change only the instance field. Fields use -1 or
 * DateTime.MinValue to mean "not yet loaded".
 */
using System;
using System.IO;
using System.Linq;

namespace VelteVik.Common
{
	public sealed class FastFileInfo
	{
		#region Properties

		/// <summary>
		/// Both stay null until GetParentFolder or GetParentFolderSlashed first builds them, and
		/// stay null if that build throws.
		/// </summary>
		private PathInfo _fparent;
		private PathInfo _fgrandparent;
		/// <summary>
		/// An empty string means "not computed yet", so a path with no name, directory or extension
		/// part is recomputed on every call.
		/// </summary>
		private string _fullnameCache = string.Empty;
		private string _fileNameCache = string.Empty;
		private string _directoryCache = string.Empty;
		private string _extensionCache = string.Empty;

		/// <summary>
		/// 文件修改时间
		/// </summary>
		private DateTime _lastWriteTimeCache = DateTime.MinValue;

		/// <summary>
		/// 文件访问时间
		/// </summary>
		private DateTime _lastAccessTimeCache = DateTime.MinValue;

		/// <summary>
		/// 文件长度
		/// </summary>
		private long _lengthCache = -1;

		/// <summary>
		/// 返回文件属性。组合枚举
		/// </summary>
		private int _attributesCache = -1;

		#endregion

		#region Constructors

		/// <summary>
		/// 创建来自指定路径的新实例。
		/// </summary>
		/// <param name="fileName">新 <see cref="FastFileInfo"/> 实例的完全限定路径或相对文件路径
		/// </param>
		public FastFileInfo(string fileName)
		{
			// The path is stored as given, with no check; a null or empty path makes every getter
			// return an empty or default value without touching the disk.
			_fullnameCache = fileName;
		}

		#endregion

		#region Methods

		#region Public

		public FileAttributes GetAttributes()
		{
			if (String.IsNullOrEmpty(this._fullnameCache))
			{
				// An empty path is reported as ReadOnly | System | Offline rather than read from
				// disk.
				return FileAttributes.ReadOnly | FileAttributes.System |
					   FileAttributes.Offline;
			}
			else
			{
				if (this._attributesCache != -1)
				{
					return (FileAttributes)this._attributesCache;
				}

				// The shared store is checked after the instance field, so separate instances for
				// the same path reuse one disk read.
				object temp = CacheStore.GetInstance().Get("FastFileInfoAttributesManager",
														  this._fullnameCache);
				if (temp != null)
				{
					this._attributesCache = (int)temp;
					return (FileAttributes)(int)temp;
				}
				// Reached only when both caches miss; an exception from FileInfo is not caught
				// here.
				temp = new FileInfo(this._fullnameCache).Attributes;
				CacheStore.GetInstance().Set("FastFileInfoAttributesManager", this._fullnameCache, temp);
				this._attributesCache = (int)temp;
				return (FileAttributes)this._attributesCache;
			}
		}

		/// <summary>
		/// 修改文件属性。
		/// </summary>
		/// <param name="value"></param>
		public void SetAttributes(FileAttributes value)
		{
			// Only this instance sees the new value; the shared store keeps the old entry for
			// other instances.
			this._attributesCache = (int) value;
		}
		
		/// <summary>
		/// 获取上次写入当前文件或目录的时间。
		/// </summary>
		public DateTime GetLastWriteTime()
		{
			if (String.IsNullOrEmpty(this._fullnameCache)) return DateTime.MinValue;
			else
			{
				if (this._lastWriteTimeCache != DateTime.MinValue)
				{
					return this._lastWriteTimeCache;
				}
				else
				{
					object temp = CacheStore.GetInstance().Get("FastFileInfoLastWriteTimeManager",
                                                              this._fullnameCache);
					if (temp != null)
					{
						this._lastWriteTimeCache = (DateTime)temp;
						return (DateTime)temp;
					}
					temp = FileMetrics.GetModifiedDate(this._fullnameCache);
                    // Unlike the other kinds, this entry gets an expiry between 15 and 45 minutes
                    // from now, e.g. 20 minutes if RandInt returns 20.
                    CacheStore.GetInstance().Set("FastFileInfoLastWriteTimeManager", this._fullnameCache, temp, DateTime.Now.AddMinutes(Utils.RandInt(15, 45)));
					this._lastWriteTimeCache = (DateTime)temp;
					return (DateTime)temp;
				}
			}
		}

		public void SetLastWriteTime(DateTime value)
		{
			this._lastWriteTimeCache = value;
		}

		
		/// <summary>
		/// 获取已缓存的上次写入时间，未缓存时返回 DateTime.MinValue。
		/// </summary>
		/// <returns></returns>
		public DateTime GetCachedLastWriteTime()
		{
			if (String.IsNullOrEmpty(this._fullnameCache)) return DateTime.MinValue;
			// Reads the instance field only, never the shared store or the disk.
			if (this._lastWriteTimeCache != DateTime.MinValue)
			{
				return this._lastWriteTimeCache;
			}
			return DateTime.MinValue;
		}
		/// <summary>
		/// 直接从文件读取上次写入时间，不使用缓存。
		/// </summary>
		/// <returns></returns>
		public DateTime ReadLastWriteTime()
		{
			if (String.IsNullOrEmpty(this._fullnameCache))
				return DateTime.MinValue;
			// Bypasses both caches and updates neither.
			return FileMetrics.GetModifiedDate(this._fullnameCache);
		}

		/// <summary>
		/// 获取上次访问当前文件或目录的时间。
		/// </summary>
		public DateTime GetLastAccessTime()
		{
			if (String.IsNullOrEmpty(this._fullnameCache)) return DateTime.MinValue;
			if (this._lastAccessTimeCache != DateTime.MinValue)
			{
				return this._lastAccessTimeCache;
			}
			else
			{

				object temp = CacheStore.GetInstance().Get("FastFileInfoLastAccessTimeManager",
                                                          this._fullnameCache);
				if (temp != null)
				{
					this._lastAccessTimeCache = (DateTime)temp;
					return (DateTime)temp;
				}
				// Stored without an expiry argument, unlike the write time.
				temp = FileMetrics.GetAccessDate(this._fullnameCache);
				CacheStore.GetInstance().Set("FastFileInfoLastAccessTimeManager", this._fullnameCache, temp);
				this._lastAccessTimeCache = (DateTime)temp;
				return (DateTime)temp;
			}
		}

		public void SetLastAccessTime(DateTime value)
		{
			this._lastAccessTimeCache = value;
		}

		/// <summary>
		/// 获取文件的完全限定路径。
		/// 当前实例未初始化是此方法返回string.Empty。
		/// </summary>
		public string GetPath()
		{
			// Returns the path exactly as passed to the constructor, relative or not; GetFullPath
			// returns the same value.
			return this._fullnameCache;
		}

		/// <summary>
		/// 获取文件的完全限定路径。
		/// 当前实例未初始化是此方法返回string.Empty。
		/// </summary>
		public string GetFullPath()
		{
			return this._fullnameCache;
		}

		/// <summary>
		/// 获取文件长度
		/// </summary>
		public long GetFileSize()
		{
			if (String.IsNullOrEmpty(this._fullnameCache)) return 0;
			else
			{
				if (this._lengthCache != -1)
				{
					return this._lengthCache;
				}
				else
				{
					object temp = CacheStore.GetInstance().Get("FastFileInfoSizeManager", this._fullnameCache);
					if (temp != null)
					{
						this._lengthCache = (long)temp;
						return (long)temp;
					}
					// On a miss the size comes from FileHelper and is shared under the same key
					// the static overload uses.
					temp = FileHelper.ReadFileSize(this._fullnameCache);
					CacheStore.GetInstance().Set("FastFileInfoSizeManager", this._fullnameCache, temp);
					this._lengthCache = (long)temp;
					return this._lengthCache;
				}
			}
		}

		/// <summary>
		/// 修改文件长度。
		/// </summary>
		/// <param name="value"></param>
		public void SetFileSize(long value)
		{
			this._lengthCache = value;
		}

		/// <summary>
		/// 直接获取静态文件大小
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public static long GetFileSize(string value)
		{
			// Skips the instance field but shares the "FastFileInfoSizeManager" entries with the
			// instance method, so either one can fill the cache for the other.
			if (String.IsNullOrEmpty(value)) return 0;
			object temp = CacheStore.GetInstance().Get("FastFileInfoSizeManager", value);
			if (temp != null)
			{
				return (long) temp;
			}
			temp = FileHelper.ReadFileSize(value);
			CacheStore.GetInstance().Set("FastFileInfoSizeManager", value, temp);
			return (long) temp;
		}

		/// <summary>
		/// 获取此文件的名称。
		/// </summary>
		public string GetFileName()
		{
			if (string.IsNullOrEmpty(this._fullnameCache))
			{
				return string.Empty;
			}
			else
			{
				if (this._fileNameCache == string.Empty)
				{
					try
					{
						// With no separator LastIndexOf gives -1, so +1 takes the whole path;
						// "a\b.txt" on Windows gives "b.txt".
						this._fileNameCache =
							this._fullnameCache.Substring(this._fullnameCache.LastIndexOf(Path.DirectorySeparatorChar) + 1);
					}
					catch { }
				}
				return this._fileNameCache;
			}
		}

		
		/// <summary>
		/// 获取此文件的名称。带有智能判断，如果文件带有小于10个字母的后缀名，则不带有后缀。
		/// </summary>
		public string GetFileNameWithoutExtension()
		{
			if (string.IsNullOrEmpty(this._fullnameCache))
			{
				return string.Empty;
			}
			else
			{
				// The dot-suffix, dot included, must be shorter than 10 characters:
				// "report.backup" gives ".backup" (7) and returns "report", while ".gitignore"
				// (10) is returned whole.
				if (this.GetFileName().Contains(@".") &&
					this.GetFileName().Substring(this.GetFileName().LastIndexOf('.')).Length < 10)
				{
				return this.GetFileName().Substring(0, this.GetFileName().LastIndexOf('.'));

				}
				return this.GetFileName();
			}
		}

		/// <summary>
		/// 获取此文件的父目录的名称。
		/// </summary>
		public string GetDirectoryPath()
		{
			if (string.IsNullOrEmpty(this._fullnameCache))
			{
				return string.Empty;
			}
			else
			{
				if (this._directoryCache == string.Empty)
				{
					try
					{
						// With no separator Substring(0, -1) throws, the catch leaves the cache
						// empty and an empty string is returned.
						this._directoryCache =
							this._fullnameCache.Substring(0, this._fullnameCache.LastIndexOf(Path.DirectorySeparatorChar));
						// A bare drive such as "C:" from "C:\f.txt" becomes "C:\" so it still
						// names the root.
						if (this._directoryCache.EndsWith(":")) this._directoryCache += @"\";
					}
					catch { }
				}
				return this._directoryCache;
			}
		}

		/// <summary>
		/// 获取文件扩展名。
		/// </summary>
		public string GetExtension()
		{
			if (string.IsNullOrEmpty(this._fullnameCache))
			{
				return string.Empty;
			}
			else
			{
				if (this._extensionCache == string.Empty)
				{
					// The extension keeps its leading dot; a name without a dot yields an empty
					// string.
					if (this.GetFileName().Contains("." ))
					{
						try
						{
							this._extensionCache =
								this.GetFileName().Substring(this.GetFileName().LastIndexOf('.'));
						}
						catch { }
					}
				}
				return this._extensionCache;
			}
		}

		/// <summary>
		/// 获取此文件的父目录。
		/// </summary>
		public PathInfo GetParentFolder()
		{
			if (string.IsNullOrEmpty(this._fullnameCache))
			{
				return new PathInfo(string.Empty);
			}
			if (this._fparent == null)
			{
				try
				{
					// The parent is built from GetDirectoryPath, so a path without a separator
					// gives a PathInfo of an empty string.
					this._fparent = new PathInfo(this.GetDirectoryPath());
				}
				catch { }
			}
			return this._fparent;
		}

		/// <summary>
		/// 获取父目录的上级目录。
		/// </summary>
		public PathInfo GetParentFolderSlashed()
		{
			if (String.IsNullOrEmpty(this._fullnameCache))
			{
				return new PathInfo(string.Empty);
			}
			if (this._fgrandparent == null)
			{
				try
				{
					// Drops the last segment of the directory path: "C:\a\b\f.txt" has directory
					// "C:\a\b" and gives "C:\a"; a failed cut leaves the field null.
					string temp =
							this.GetDirectoryPath().Substring(0, this.GetDirectoryPath().LastIndexOf(Path.DirectorySeparatorChar));
					// A result with no separator, e.g. "C:" from directory "C:\a", gets one
					// appended so it reads "C:\".
					if (!temp.Contains(Path.DirectorySeparatorChar)) temp += Path.DirectorySeparatorChar;
					this._fgrandparent = new PathInfo(temp);
				}
				catch { }
			}
			return this._fgrandparent;
		}
		#endregion

		#endregion
	}
}
