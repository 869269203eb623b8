using System.Collections.Generic;

/// <summary>A file or folder of the library; a folder (collection) holds the items under it.</summary>
public sealed class ProjectItem
{
	public string FileOrFolder = string.Empty;

	public bool IsCollection;

	public List<ProjectItem> CollectionContents = new List<ProjectItem>();
}

/// <summary>The library's top items.</summary>
public sealed class ProjectItems
{
	private static readonly ProjectItems _instance = new ProjectItems();

	public List<ProjectItem> cuy = new List<ProjectItem>();

	public static ProjectItems ext()
	{
		return _instance;
	}
}
