// Stand-in for ObjectListView (not served): a list view that shows its root objects, one row each,
// a column's text from its AspectGetter or the object's AspectName property; the members the
// main window sets and calls, and no more.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
	public delegate object AspectGetterDelegate(object rowObject);

	public class OLVColumn : ColumnHeader
	{
		public string AspectName { get; set; }
		public string AspectToStringFormat { get; set; }
		public AspectGetterDelegate AspectGetter { get; set; }
		public string HeaderImageKey { get; set; }
		public HorizontalAlignment HeaderTextAlign { get; set; }
		public string ImageAspectName { get; set; }
		public bool IsEditable { get; set; }
		public int MaximumWidth { get; set; }
		public int MinimumWidth { get; set; }
		public bool Searchable { get; set; }
		public bool ShowTextInHeader { get; set; }
		public string ToolTipText { get; set; }

		public string GetStringValue(object rowObject)
		{
			object value = AspectGetter != null ? AspectGetter(rowObject)
				: string.IsNullOrEmpty(AspectName) ? null : rowObject.GetType().GetProperty(AspectName)?.GetValue(rowObject, null);
			if (value == null)
				return string.Empty;
			return string.IsNullOrEmpty(AspectToStringFormat) ? value.ToString() : string.Format(AspectToStringFormat, value);
		}
	}

	public class TextOverlay
	{
		public ContentAlignment Alignment { get; set; }
		public Color BackColor { get; set; }
		public float CornerRounding { get; set; }
		public Font Font { get; set; }
		public string Text { get; set; }
		public Color TextColor { get; set; }
		public int Transparency { get; set; }
	}

	public class TreeListView : ListView, ISupportInitialize
	{
		private IEnumerable roots = new object[0];

		public Color AlternateRowBackColor { get; set; }
		public bool CellEditUseWholeCell { get; set; }
		public string EmptyListMsg { get; set; }
		public Font EmptyListMsgFont { get; set; }
		public bool HasCollapsibleGroups { get; set; }
		public TextOverlay OverlayText { get; } = new TextOverlay();
		public bool RevealAfterExpand { get; set; }
		public Color SelectedColumnTint { get; set; }
		public bool ShowCommandMenuOnRightClick { get; set; }
		public bool ShowItemCountOnGroups { get; set; }
		public bool SortGroupItemsByPrimaryColumn { get; set; }
		public bool TintSortColumn { get; set; }
		public bool UseFiltering { get; set; }
		public bool UseHotItem { get; set; }
		public bool UseTranslucentHotItem { get; set; }
		public bool UseTranslucentSelection { get; set; }
		public new bool VirtualMode { get; set; }

		public event EventHandler Expanded, AfterSorting, BeforeSorting, CellOver, FormatRow;

		/// <summary>The objects shown, one row each, in the order given.</summary>
		public IEnumerable Roots
		{
			get { return roots; }
			set
			{
				roots = value ?? new object[0];
				BeginUpdate();
				Items.Clear();
				foreach (object model in roots)
				{
					var item = new ListViewItem { Tag = model };
					for (int i = 0; i < Columns.Count; i++)
					{
						string text = Columns[i] is OLVColumn column ? column.GetStringValue(model) : string.Empty;
						if (i == 0)
							item.Text = text;
						else
							item.SubItems.Add(text);
					}
					Items.Add(item);
				}
				EndUpdate();
			}
		}

		/// <summary>The object of the selected row, or null.</summary>
		public object SelectedObject
		{
			get { return SelectedItems.Count > 0 ? SelectedItems[0].Tag : null; }
			set
			{
				foreach (ListViewItem item in Items)
					item.Selected = item.Tag == value;
			}
		}

		void ISupportInitialize.BeginInit() { }

		void ISupportInitialize.EndInit() { }
	}
}
