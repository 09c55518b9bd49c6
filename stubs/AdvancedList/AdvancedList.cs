// A stand-in for Resco's AdvancedList, written from the program's calls to it. It has only
// the members the program uses. This file holds the list control itself.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Resco.Controls.AdvancedList
{
    /// <summary>
    /// Shows one row per data row, each drawn from a row template. Rows are built as soon as
    /// DataSource is set, so the data and the selection work without a window handle; painting
    /// happens later. Rows that do not fit scroll with a vertical scroll bar.
    /// </summary>
    public class AdvancedList : Control
    {
        private readonly List<RowTemplate> templates = new List<RowTemplate>();
        private readonly List<Row> rows = new List<Row>();
        // Indices of the selected rows in the multi-select modes, kept in row order.
        private readonly List<int> selected = new List<int>();
        private readonly VScrollBar scrollBar = new VScrollBar();
        private object dataSource;
        private int activeRowIndex = -1;
        private Color gridColor = Color.Gray;
        // Whether the rows overflow and the scroll bar is in use; kept here because a child's
        // Visible reads false while any parent is hidden.
        private bool scrolls;

        public event ValidateDataEventHandler ValidateData;
        public event RowEventHandler RowSelect;

        public AdvancedList()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            SelectionMode = SelectionMode.One;
            scrollBar.Dock = DockStyle.Right;
            scrollBar.Visible = false;
            scrollBar.SmallChange = 16;
            scrollBar.ValueChanged += delegate { Invalidate(); };
            Controls.Add(scrollBar);
        }

        public List<RowTemplate> Templates { get { return templates; } }

        /// <summary>The template the active row, and every selected row, is drawn with.</summary>
        public int SelectedTemplateIndex { get; set; }

        public SelectionMode SelectionMode { get; set; }

        /// <summary>Kept for the callers; SelectionMode decides how taps select.</summary>
        public bool MultiSelect { get; set; }

        /// <summary>Colour of the line drawn along the bottom of each row.</summary>
        public Color GridColor
        {
            get { return gridColor; }
            set { gridColor = value; Invalidate(); }
        }

        /// <summary>
        /// A DataTable (shown through its DefaultView) or a DataView; null empties the list.
        /// Setting it rebuilds every row, raising ValidateData once per row in order, and clears
        /// the selection.
        /// </summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                rows.Clear();
                selected.Clear();
                activeRowIndex = -1;
                DataTable table = value as DataTable;
                DataView view = table != null ? table.DefaultView : value as DataView;
                if (view != null && view.Table != null)
                {
                    DataColumnCollection cols = view.Table.Columns;
                    Dictionary<string, int> map = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
                    for (int c = 0; c < cols.Count; c++)
                        map[cols[c].ColumnName] = c;
                    foreach (DataRowView rowView in view)
                    {
                        object[] values = new object[cols.Count];
                        for (int c = 0; c < cols.Count; c++)
                            values[c] = rowView[c];
                        Row row = new Row(map, values);
                        rows.Add(row);
                        ValidateDataEventHandler handler = ValidateData;
                        if (handler != null)
                            handler(this, new ValidateDataArgs(row));
                    }
                }
                scrollBar.Value = 0;
                UpdateScrollBar();
                Invalidate();
            }
        }

        /// <summary>
        /// Index of the active row, or -1 for none. Setting -1 (or an index with no row) also
        /// clears the selection. Setting it does not raise RowSelect. A loader thread that sets it
        /// has it set on the list's own thread.
        /// </summary>
        public int ActiveRowIndex
        {
            get { return activeRowIndex; }
            set
            {
                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(delegate { ActiveRowIndex = value; }));
                    return;
                }
                if (value < 0 || value >= rows.Count)
                {
                    activeRowIndex = -1;
                    selected.Clear();
                }
                else
                {
                    activeRowIndex = value;
                    if (!IsMulti)
                        selected.Clear();
                    if (!selected.Contains(value))
                        selected.Add(value);
                    selected.Sort();
                }
                UpdateScrollBar();
                Invalidate();
            }
        }

        /// <summary>The active row, read by column name; null when no row is active.</summary>
        public Row SelectedRow
        {
            get { return activeRowIndex >= 0 ? rows[activeRowIndex] : null; }
        }

        /// <summary>The selected rows in list order; in One and SelectDeselect the active row.</summary>
        public Row[] SelectedRows
        {
            get
            {
                Row[] result = new Row[selected.Count];
                for (int i = 0; i < result.Length; i++)
                    result[i] = rows[selected[i]];
                return result;
            }
        }

        private bool IsMulti
        {
            get { return SelectionMode == SelectionMode.MultiSimple || SelectionMode == SelectionMode.MultiExtended; }
        }

        private bool IsSelected(int index)
        {
            return index == activeRowIndex || selected.Contains(index);
        }

        // The template a row is drawn with: the selected template for a selected row when that
        // index exists, else the one its ValidateData handler chose, else the first one.
        private RowTemplate TemplateFor(int index)
        {
            if (templates.Count == 0)
                return null;
            int t = rows[index].TemplateIndex;
            if (IsSelected(index) && SelectedTemplateIndex >= 0 && SelectedTemplateIndex < templates.Count)
                t = SelectedTemplateIndex;
            return t >= 0 && t < templates.Count ? templates[t] : templates[0];
        }

        private int RowHeight(int index)
        {
            RowTemplate template = TemplateFor(index);
            return template == null ? 0 : Math.Max(0, template.Height);
        }

        private int TotalHeight()
        {
            int total = 0;
            for (int i = 0; i < rows.Count; i++)
                total += RowHeight(i);
            return total;
        }

        private int ScrollOffset
        {
            get { return scrolls ? scrollBar.Value : 0; }
        }

        private void UpdateScrollBar()
        {
            int total = TotalHeight();
            int visible = ClientSize.Height;
            if (total <= visible || visible <= 0)
            {
                scrolls = false;
                scrollBar.Value = 0;
                scrollBar.Visible = false;
                return;
            }
            scrollBar.Minimum = 0;
            scrollBar.Maximum = total - 1;
            scrollBar.LargeChange = visible;
            scrollBar.Value = Math.Min(scrollBar.Value, total - visible);
            scrolls = true;
            scrollBar.Visible = true;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateScrollBar();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            using (SolidBrush back = new SolidBrush(BackColor))
                g.FillRectangle(back, ClientRectangle);
            int width = ClientSize.Width - (scrolls ? scrollBar.Width : 0);
            int top = -ScrollOffset;
            for (int i = 0; i < rows.Count && top < ClientSize.Height; i++)
            {
                int height = RowHeight(i);
                if (top + height > 0 && height > 0)
                    DrawRow(g, i, TemplateFor(i), new Rectangle(0, top, width, height));
                top += height;
            }
            base.OnPaint(e);
        }

        private void DrawRow(Graphics g, int index, RowTemplate template, Rectangle rowRect)
        {
            using (SolidBrush back = new SolidBrush(template.BackColor))
                g.FillRectangle(back, rowRect);
            foreach (Cell cell in template.CellTemplates)
            {
                Rectangle b = cell.Bounds;
                if (b.Width == 0 || b.Height <= 0 || b.Y >= rowRect.Height)
                    continue;
                int w = b.Width < 0 ? rowRect.Width - b.X : b.Width;
                Rectangle r = new Rectangle(rowRect.X + b.X, rowRect.Y + b.Y, w, b.Height);
                r.Intersect(rowRect);
                if (r.Width <= 0 || r.Height <= 0)
                    continue;
                string column = cell.CellSource.ColumnName;
                object value = column.Length == 0 ? null : rows[index][column];
                System.Drawing.Drawing2D.GraphicsState state = g.Save();
                g.IntersectClip(r);
                cell.Draw(g, new Rectangle(rowRect.X + b.X, rowRect.Y + b.Y, w, b.Height), value, template.ForeColor, Font);
                g.Restore(state);
            }
            using (Pen pen = new Pen(gridColor))
                g.DrawLine(pen, rowRect.Left, rowRect.Bottom - 1, rowRect.Right - 1, rowRect.Bottom - 1);
        }

        /// <summary>
        /// A tap selects by SelectionMode and raises RowSelect. One: the tapped row becomes
        /// active. SelectDeselect: as One, but tapping the active row clears it to -1.
        /// MultiSimple and MultiExtended: the tapped row is added to SelectedRows and made active,
        /// or, if already selected, removed again.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            int index = RowAt(e.Y);
            if (index < 0)
                return;
            if (SelectionMode == SelectionMode.SelectDeselect && index == activeRowIndex)
            {
                activeRowIndex = -1;
                selected.Clear();
            }
            else if (IsMulti && selected.Contains(index))
            {
                selected.Remove(index);
                if (activeRowIndex == index)
                    activeRowIndex = selected.Count > 0 ? selected[selected.Count - 1] : -1;
            }
            else
            {
                if (!IsMulti)
                    selected.Clear();
                selected.Add(index);
                selected.Sort();
                activeRowIndex = index;
            }
            UpdateScrollBar();
            Invalidate();
            RowEventHandler handler = RowSelect;
            if (handler != null)
                handler(this, new RowEventArgs());
        }

        private int RowAt(int y)
        {
            int top = -ScrollOffset;
            for (int i = 0; i < rows.Count; i++)
            {
                int height = RowHeight(i);
                if (y >= top && y < top + height)
                    return i;
                top += height;
            }
            return -1;
        }
    }
}
