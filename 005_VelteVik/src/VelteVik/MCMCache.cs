using System.IO;
using VelteVik.Common;

namespace VelteVik
{
	/// <summary>
	/// The library's record of one title: a video file or a folder, and the metadata document
	/// (MetadataDocument) kept beside it: title, year, ids, people, rating, type (Movie, Adult or TV) and, for a series, its id and TV service.
	/// </summary>
	public sealed class MCMCache
	{
		public enum CacheLoadMode
		{
			Default
		}

		/// <summary>A title's type; it reads as its name where text is wanted.</summary>
		public sealed class MediaType
		{
			private readonly string _name;

			public MediaType(string name)
			{
				_name = name;
			}

			public static implicit operator string(MediaType type)
			{
				return type._name;
			}
		}

		public string FileOrFolder = string.Empty;
		public MetadataDocument xml;
		public MediaMetadata fileMetaData;
		public string Title = string.Empty;
		public string Year = string.Empty;
		public string Description = string.Empty;
		public string TMDB_ID = string.Empty;
		public string IMDB_ID = string.Empty;
		public string Director = string.Empty;
		public string Network = string.Empty;
		public string ContentRating = string.Empty;
		public string Genre = string.Empty;
		public double RatingValue;
		public MediaType Type2 = new MediaType(string.Empty);
		public string TheTVDB_ID = string.Empty;
		public string ShowSeriesIDToUse = string.Empty;
		public ShowInfo.FetcherKind ShowFetcherToUse;

		public MCMCache(string fileOrFolder)
		{
			FileOrFolder = fileOrFolder;
			Reload(CacheLoadMode.Default);
		}

		/// <summary>The folder that holds the title: the folder itself, or a file's folder.</summary>
		public string ewi
		{
			get { return Directory.Exists(FileOrFolder) ? FileOrFolder : Path.GetDirectoryName(FileOrFolder); }
		}

		/// <summary>The title's video: the file itself, or the biggest video in the folder.</summary>
		public string VideoFile
		{
			get
			{
				if (!Directory.Exists(FileOrFolder))
					return FileOrFolder;
				string video = string.Empty;
				foreach (string file in Directory.GetFiles(FileOrFolder))
					if (Utils.IsMediaFile(file) && (video.Length == 0 || new FileInfo(file).Length > new FileInfo(video).Length))
						video = file;
				return video;
			}
		}

		public string VideoFile_Bare
		{
			get { return Path.GetFileNameWithoutExtension(VideoFile); }
		}

		/// <summary>The video's quality profile as its media details were saved.</summary>
		public string VideoQuality
		{
			get { return xml.GetValue("Video/FrameRateDouble"); }
		}

		public bool HasMetaData
		{
			get { return File.Exists(xml.FilePath) && Title.Length > 0; }
		}

		public bool IsMovieOrAdult
		{
			get { return Type2 == "Movie" || Type2 == "Adult"; }
		}

		public bool IsTV
		{
			get { return Type2 == "TV"; }
		}

		public bool MetaData_IsMovieOrAdult
		{
			get { return HasMetaData && IsMovieOrAdult; }
		}

		public bool MetaData_IsTVSeries
		{
			get { return HasMetaData && IsTV; }
		}

		public void Reload(CacheLoadMode mode)
		{
			xml = MetadataDocument.Open(FileOrFolder);
			ReadMetaData(FileOrFolder);
		}

		/// <summary>Reads the title's fields from its metadata document.</summary>
		public void ReadMetaData(string fileOrFolder)
		{
			FileOrFolder = fileOrFolder;
			Title = xml.GetValue("title");
			Year = xml.GetValue("year");
			Description = xml.GetValue("description");
			TMDB_ID = xml.GetValue("tmdb_id");
			IMDB_ID = xml.GetValue("imdb_id");
			Director = xml.GetValue("Director");
			Network = xml.GetValue("network");
			ContentRating = xml.GetValue("rating_code");
			Genre = xml.GetValue("genres");
			RatingValue = Utils.ToDouble(xml.GetValue("user_rating"));
			TheTVDB_ID = xml.GetValue("tvdb_id");
			ShowSeriesIDToUse = xml.GetValue("series_id").Length > 0 ? xml.GetValue("series_id") : TheTVDB_ID;
			ShowFetcherToUse = xml.GetValue("fetcher").Length > 0 ? (ShowInfo.FetcherKind)System.Enum.Parse(typeof(ShowInfo.FetcherKind), xml.GetValue("fetcher")) : ShowInfo.FetcherKind.Automatic;
			RefreshType(false);
		}

		/// <summary>Takes the type from the document; without one, a folder of season folders is TV and anything else a movie.</summary>
		public void RefreshType(bool force)
		{
			string type = xml.GetValue("type");
			if (type.Length == 0 && (force || HasMetaData))
				type = Directory.Exists(FileOrFolder) && Directory.GetDirectories(FileOrFolder, "Season*").Length > 0 ? "TV" : "Movie";
			Type2 = new MediaType(type);
		}

		public void fbg(CacheLoadMode mode) { Reload(mode); }

		public void idj(string fileOrFolder) { ReadMetaData(fileOrFolder); }
	}
}
