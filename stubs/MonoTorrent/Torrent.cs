// Stand-in for MonoTorrent (not served): Torrent.Load reads the name and files of a .torrent
// file (bencoded), the members the project calls and no more.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace MonoTorrent.Common
{
	public sealed class TorrentFile
	{
		public string Path;

		public long Length;
	}

	public sealed class Torrent
	{
		public string Name;

		public TorrentFile[] Files;

		public static Torrent Load(string path)
		{
			byte[] data = File.ReadAllBytes(path);
			int position = 0;
			var root = (Dictionary<string, object>)Read(data, ref position);
			var info = (Dictionary<string, object>)root["info"];
			var torrent = new Torrent { Name = Text(info["name"]) };
			var files = new List<TorrentFile>();
			if (info.ContainsKey("files"))
			{
				foreach (Dictionary<string, object> file in (List<object>)info["files"])
				{
					var parts = new List<string>();
					foreach (object part in (List<object>)file["path"])
						parts.Add(Text(part));
					files.Add(new TorrentFile { Path = string.Join(System.IO.Path.DirectorySeparatorChar.ToString(), parts.ToArray()), Length = (long)file["length"] });
				}
			}
			else
				files.Add(new TorrentFile { Path = torrent.Name, Length = (long)info["length"] });
			torrent.Files = files.ToArray();
			return torrent;
		}

		private static string Text(object value)
		{
			return Encoding.UTF8.GetString((byte[])value);
		}

		// One bencoded value: i<n>e, <length>:<bytes>, l...e or d...e
		private static object Read(byte[] data, ref int position)
		{
			char kind = (char)data[position];
			if (kind == 'i')
			{
				int end = Array.IndexOf(data, (byte)'e', position);
				long number = long.Parse(Encoding.ASCII.GetString(data, position + 1, end - position - 1));
				position = end + 1;
				return number;
			}
			if (kind == 'l' || kind == 'd')
			{
				position++;
				var list = new List<object>();
				var dictionary = new Dictionary<string, object>();
				while (data[position] != 'e')
				{
					if (kind == 'l')
						list.Add(Read(data, ref position));
					else
					{
						string key = Text(Read(data, ref position));
						dictionary[key] = Read(data, ref position);
					}
				}
				position++;
				return kind == 'l' ? (object)list : dictionary;
			}
			int colon = Array.IndexOf(data, (byte)':', position);
			int length = int.Parse(Encoding.ASCII.GetString(data, position, colon - position));
			byte[] bytes = new byte[length];
			Array.Copy(data, colon + 1, bytes, 0, length);
			position = colon + 1 + length;
			return bytes;
		}
	}
}
