using System;
using System.Text;
using System.Xml;
using MonoTorrent.Common;

/// <summary>
/// A metadata document: an XML file whose values are read and written by their element path
/// ("Video/Height"). A torrent reads in as one too, with its "name" and its "files" (a line a
/// file: path, a tab, the length).
/// </summary>
public sealed class MetadataDocument : IDisposable
{
	private readonly XmlDocument _document = new XmlDocument();

	public static MetadataDocument readTorrent(string path)
	{
		Torrent torrent = Torrent.Load(path);
		StringBuilder files = new StringBuilder();
		foreach (TorrentFile file in torrent.Files)
			files.Append(file.Path).Append('\t').Append(file.Length).Append('\n');
		MetadataDocument document = new MetadataDocument();
		document._document.AppendChild(document._document.CreateElement("torrent"));
		document.SetValue("name", torrent.Name);
		document.SetValue("files", files.ToString());
		return document;
	}

	public string GetValue(string path)
	{
		XmlNode node = _document.DocumentElement == null ? null : _document.DocumentElement.SelectSingleNode(path);
		return node == null ? string.Empty : node.InnerText;
	}

	public void SetValue(string path, string value)
	{
		XmlNode parent = _document.DocumentElement;
		foreach (string name in path.Split('/'))
		{
			XmlNode child = parent.SelectSingleNode(name);
			if (child == null)
				child = parent.AppendChild(_document.CreateElement(name));
			parent = child;
		}
		parent.InnerText = value;
	}

	public void Dispose()
	{
	}
}
