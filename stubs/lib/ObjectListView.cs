// Stand-in for the outside library ObjectListView (BrightIdeasSoftware): a plain ListView filled from
// model objects through each column's AspectGetter and AspectToStringConverter.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public delegate object AspectGetterDelegate(object rowObject);

    public delegate string AspectToStringConverterDelegate(object rowObject, object value);

    public class OLVColumn : ColumnHeader
    {
        public AspectGetterDelegate AspectGetter { get; set; }
        public AspectToStringConverterDelegate AspectToStringConverter { get; set; }

        public object GetValue(object rowObject) => AspectGetter?.Invoke(rowObject);

        public string GetStringValue(object rowObject)
        {
            object value = GetValue(rowObject);
            return AspectToStringConverter != null ? AspectToStringConverter(rowObject, value) : Convert.ToString(value);
        }
    }

    public class FormatRowEventArgs : EventArgs
    {
        public object Model { get; internal set; }
        public ListViewItem Item { get; internal set; }
    }

    public class FormatCellEventArgs : FormatRowEventArgs
    {
        public int ColumnIndex { get; internal set; }
        public ListViewItem.ListViewSubItem SubItem { get; internal set; }
    }

    /// <summary>
    /// Rebuilds every row on each change, whereas ObjectListView's FastObjectListView is a virtual
    /// list that builds rows only when they are shown.
    /// </summary>
    public class FastObjectListView : ListView, ISupportInitialize
    {
        readonly List<object> objects = new List<object>();
        OLVColumn sortColumn;
        SortOrder sortOrder;

        public List<OLVColumn> AllColumns { get; } = new List<OLVColumn>();
        public bool CellEditUseWholeCell { get; set; }
        /// <summary>
        /// Only stored here; ObjectListView draws this text over an empty list, but this stub draws
        /// nothing.
        /// </summary>
        public string EmptyListMsg { get; set; }
        /// <summary>
        /// Only stored here; ObjectListView sets the row height from it.
        /// </summary>
        public int RowHeight { get; set; }
        public bool UseCellFormatEvents { get; set; }
        /// <summary>
        /// Only stored here; in ObjectListView it turns filtering on.
        /// </summary>
        public bool UseFiltering { get; set; }
        /// <summary>Rows are built as plain items, so the ListView's own virtual mode stays off.</summary>
        public new bool VirtualMode { get; set; }

        public event EventHandler<FormatRowEventArgs> FormatRow;
        public event EventHandler<FormatCellEventArgs> FormatCell;

        /// <summary>
        /// Gives the first of several selected rows, whereas ObjectListView gives null unless
        /// exactly one row is selected.
        /// </summary>
        public object SelectedObject => SelectedItems.Count > 0 ? SelectedItems[0].Tag : null;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public void AddObjects(ICollection modelObjects)
        {
            objects.AddRange(modelObjects.Cast<object>());
            BuildList();
        }

        public void RemoveObject(object modelObject)
        {
            objects.Remove(modelObject);
            BuildList();
        }

        public void ClearObjects()
        {
            objects.Clear();
            BuildList();
        }

        /// <summary>Builds the rows again sorted by the column's aspect values, and keeps that order when the rows change.</summary>
        public void Sort(OLVColumn column, SortOrder order)
        {
            sortColumn = column;
            sortOrder = order;
            BuildList();
        }

        void BuildList()
        {
            if (sortColumn != null)
            {
                var sorted = objects.OrderBy(o => sortColumn.GetValue(o), Comparer<object>.Default).ToList();
                if (sortOrder == SortOrder.Descending) sorted.Reverse();
                objects.Clear();
                objects.AddRange(sorted);
            }
            BeginUpdate();
            Items.Clear();
            foreach (object model in objects)
            {
                ListViewItem item = new ListViewItem { Tag = model, UseItemStyleForSubItems = false };
                item.Text = Columns.Count > 0 ? ((OLVColumn)Columns[0]).GetStringValue(model) : "";
                for (int i = 1; i < Columns.Count; i++)
                {
                    item.SubItems.Add(((OLVColumn)Columns[i]).GetStringValue(model));
                }
                FormatRow?.Invoke(this, new FormatRowEventArgs { Model = model, Item = item });
                for (int i = 0; i < item.SubItems.Count; i++)
                {
                    item.SubItems[i].ForeColor = item.ForeColor;
                    if (UseCellFormatEvents)
                    {
                        FormatCell?.Invoke(this, new FormatCellEventArgs { Model = model, Item = item, ColumnIndex = i, SubItem = item.SubItems[i] });
                    }
                }
                Items.Add(item);
            }
            EndUpdate();
        }
    }
}
