using System;
using System.IO;
using System.Text;
using System.Xml;
using MonoTorrent.Common;
using VelteVik;

/// <summary>
/// A title's metadata document: an XML file beside the title (a folder's "folder.mcm", a file's
/// "name.ext.mcm") whose values are read and written by element path ("Video/Height"). A torrent
/// reads in as one too, with its "name" and its "files" (a line a file: path, a tab, the length).
/// </summary>
public sealed class MetadataDocument : IDisposable
{
	private readonly XmlDocument _document = new XmlDocument();

	public string FilePath = string.Empty;

	public static MetadataDocument Open(string fileOrFolder)
	{
		MetadataDocument document = new MetadataDocument();
		document.FilePath = Directory.Exists(fileOrFolder) ? Path.Combine(fileOrFolder, "folder.mcm") : fileOrFolder + ".mcm";
		document.Load();
		return document;
	}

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

	/// <summary>Reads the file again; a missing or broken file gives an empty document.</summary>
	public void Load()
	{
		_document.RemoveAll();
		try
		{
			if (File.Exists(FilePath))
				_document.Load(FilePath);
		}
		catch (XmlException)
		{
			_document.RemoveAll();
		}
		if (_document.DocumentElement == null)
			_document.AppendChild(_document.CreateElement("metadata"));
	}

	public XmlDocument GetDocument()
	{
		return _document;
	}

	public string GetXml()
	{
		return _document.OuterXml;
	}

	public string GetValue(string path)
	{
		XmlNode node = _document.DocumentElement;
		foreach (string name in path.Split('/', '>'))
			if (node != null)
				node = node[XmlConvert.EncodeLocalName(name)];
		return node == null ? string.Empty : node.InnerText;
	}

	public void SetValue(string path, string value)
	{
		Element(path).InnerText = value;
	}

	/// <summary>Writes a value inside eight of its marker letters ("W>" marks with W), as a reader of the raw XML finds it.</summary>
	public void SetValue(string path, string marker, string value)
	{
		string letters = new string(marker.TrimEnd('>')[0], 8);
		SetValue(path, letters + value + letters);
	}

	public void SetRawValue(string path, string xml)
	{
		Element(path).InnerXml = xml;
	}

	public void WriteString(string section, string name, string value)
	{
		SetValue(section + "/" + name, value);
	}

	/// <summary>Saves to the document's own file (the title's record that holds it may be given).</summary>
	public void Save(MCMCache cache)
	{
		_document.Save(FilePath);
	}

	public string EntryValue(string name) { return GetValue(name); }

	public void Dispose()
	{
	}

	// The element at a path, made where missing; any name is kept, encoded as XML allows
	private XmlNode Element(string path)
	{
		XmlNode parent = _document.DocumentElement;
		foreach (string name in path.Split('/', '>'))
			parent = parent[XmlConvert.EncodeLocalName(name)] ?? parent.AppendChild(_document.CreateElement(XmlConvert.EncodeLocalName(name)));
		return parent;
	}
}
