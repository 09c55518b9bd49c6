// A stand-in for Resco's AdvancedList, written from the program's calls to it. It has only
// the members the program uses. This file holds the row templates, cells, the data row seen
// by the event handlers, and the event types.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Windows.Forms;

namespace Resco.Controls.AdvancedList
{
    /// <summary>How taps select rows. See AdvancedList.OnMouseDown.</summary>
    public enum SelectionMode { One, SelectDeselect, MultiSimple, MultiExtended }

    /// <summary>Where a text cell puts its text inside its bounds.</summary>
    public enum Alignment { MiddleCenter, MiddleLeft, MiddleRight, TopCenter }

    /// <summary>Names the data column a cell shows.</summary>
    public class CellSource
    {
        private string columnName = "";
        public string ColumnName
        {
            get { return columnName; }
            set { columnName = value ?? ""; }
        }
    }

    /// <summary>
    /// One cell of a row template. Bounds are relative to the row; a width of -1 runs to the
    /// row's right edge. A zero-width cell, or one starting below the row's height, is not drawn
    /// but its column is still readable through the list's SelectedRow.
    /// </summary>
    public class Cell
    {
        private readonly CellSource cellSource = new CellSource();
        public string Name { get; set; }
        public Rectangle Bounds { get; set; }
        /// <summary>Kept for the callers; cells always keep the bounds given.</summary>
        public bool AutoHeight { get; set; }
        public CellSource CellSource { get { return cellSource; } }

        internal virtual void Draw(Graphics g, Rectangle r, object value, Color foreColor, Font font)
        {
        }
    }

    /// <summary>Shows the column's value as text, through FormatString when one is set.</summary>
    public class TextCell : Cell
    {
        public TextCell()
        {
            Alignment = Alignment.MiddleLeft;
        }

        public Alignment Alignment { get; set; }
        /// <summary>A composite format such as "{0:d}" or "${0}", applied to the value.</summary>
        public string FormatString { get; set; }

        internal override void Draw(Graphics g, Rectangle r, object value, Color foreColor, Font font)
        {
            string text;
            if (string.IsNullOrEmpty(FormatString))
                text = value == null ? "" : value.ToString();
            else
                text = string.Format(CultureInfo.CurrentCulture, FormatString, value);
            if (text.Length == 0)
                return;
            using (StringFormat sf = new StringFormat(StringFormatFlags.NoWrap))
            using (SolidBrush brush = new SolidBrush(foreColor))
            {
                sf.Trimming = StringTrimming.Character;
                sf.LineAlignment = Alignment == Alignment.TopCenter ? StringAlignment.Near : StringAlignment.Center;
                if (Alignment == Alignment.MiddleLeft)
                    sf.Alignment = StringAlignment.Near;
                else if (Alignment == Alignment.MiddleRight)
                    sf.Alignment = StringAlignment.Far;
                else
                    sf.Alignment = StringAlignment.Center;
                g.DrawString(text, font, brush, r, sf);
            }
        }
    }

    /// <summary>
    /// Shows ImageList.Images[value]; -1, a null value or an index outside the list shows
    /// nothing. With AutoTransparent the colour of the image's top-left pixel is left out.
    /// </summary>
    public class ImageCell : Cell
    {
        public ImageList ImageList { get; set; }
        public bool AutoTransparent { get; set; }

        internal override void Draw(Graphics g, Rectangle r, object value, Color foreColor, Font font)
        {
            if (ImageList == null || value == null || value is DBNull)
                return;
            int index = Convert.ToInt32(value, CultureInfo.InvariantCulture);
            if (index < 0 || index >= ImageList.Images.Count)
                return;
            Image image = ImageList.Images[index];
            Bitmap bitmap = image as Bitmap;
            if (!AutoTransparent || bitmap == null)
            {
                g.DrawImage(image, r);
                return;
            }
            using (ImageAttributes attributes = new ImageAttributes())
            {
                Color key = bitmap.GetPixel(0, 0);
                attributes.SetColorKey(key, key);
                g.DrawImage(image, r, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
            }
        }
    }

    /// <summary>The look of a row: its height, colours and cells.</summary>
    public class RowTemplate
    {
        private readonly List<Cell> cellTemplates = new List<Cell>();

        public RowTemplate()
        {
            Height = 16;
            BackColor = SystemColors.Window;
            ForeColor = SystemColors.WindowText;
        }

        public string Name { get; set; }
        public int Height { get; set; }
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public List<Cell> CellTemplates { get { return cellTemplates; } }
    }

    /// <summary>
    /// One row of the list: a copy of a data row's values, read by column name, plus the index
    /// of the template it is drawn with.
    /// </summary>
    public class Row
    {
        private readonly Dictionary<string, int> columns;
        private readonly object[] values;

        internal Row(Dictionary<string, int> columns, object[] values)
        {
            this.columns = columns;
            this.values = values;
        }

        /// <summary>Set by a ValidateData handler; 0 unless changed.</summary>
        public int TemplateIndex { get; set; }

        public object this[string columnName]
        {
            get { return values[columns[columnName]]; }
        }
    }

    public class ValidateDataArgs : EventArgs
    {
        private readonly Row dataRow;
        internal ValidateDataArgs(Row dataRow) { this.dataRow = dataRow; }
        /// <summary>The row being added; its TemplateIndex may be set.</summary>
        public Row DataRow { get { return dataRow; } }
    }

    public delegate void ValidateDataEventHandler(object sender, ValidateDataArgs e);

    /// <summary>Raised after a tap; the new state is read from the list itself.</summary>
    public class RowEventArgs : EventArgs
    {
    }

    public delegate void RowEventHandler(object sender, RowEventArgs e);
}
