/*
 * Lazily walks project items depth-first in pre-order, yielding each visited item's FileOrFolder
 * and recursing only into children that are collections, so plain files below the starting item
 * are never yielded.
 */
using System.Collections.Generic;

internal sealed class FileTreeFlattener
{
    internal static IEnumerable<string> Flatten(ProjectItem item)
    {
        // Null means start from every collection in ProjectItems.ext().cuy.
        if (item == null)
        {
            foreach (var rootItem in ProjectItems.ext().cuy)
            {
                if (!rootItem.IsCollection)
                {
                    continue;
                }

                foreach (string path in Flatten(rootItem))
                {
                    yield return path;
                }
            }

            yield break;
        }

        // A non-null item is yielded even when it is not a collection.
        yield return item.FileOrFolder;

        foreach (var child in item.CollectionContents)
        {
            if (!child.IsCollection)
            {
                continue;
            }

            foreach (string path in Flatten(child))
            {
                yield return path;
            }
        }
    }
}
