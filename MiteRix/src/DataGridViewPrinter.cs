using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Garranix.Tools.MiteRix
{
    /// <summary>
    /// Prints a grid page by page within the print document's margins: the title, the column
    /// headers and as many rows as fit, with the page number at the bottom when paging.
    /// Each column is as wide as its header and its texts need; columns wider than the page
    /// together are narrowed in proportion.
    /// </summary>
    public class DataGridViewPrinter
    {
        private DataGridView grid;
        private PrintDocument printDocument;
        private bool centerOnPage;
        private bool withTitle;
        private string title;
        private Font titleFont;
        private Color titleColor;
        private bool withPaging;
        private int currentRow = 0;
        private int pageNumber = 0;
        private float[] widths;

        public DataGridViewPrinter(DataGridView grid, PrintDocument printDocument, bool centerOnPage, bool withTitle, string title, Font titleFont, Color titleColor, bool withPaging)
        {
            this.grid = grid;
            this.printDocument = printDocument;
            this.centerOnPage = centerOnPage;
            this.withTitle = withTitle;
            this.title = title;
            this.titleFont = titleFont;
            this.titleColor = titleColor;
            this.withPaging = withPaging;
        }

        /// <summary>
        /// Draws the next page; returns true while rows remain for another page. After the last
        /// page it starts over, so the same printer can print again (e.g. after a preview).
        /// </summary>
        public bool DrawDataGridView(Graphics g)
        {
            // Mono places text in device units whatever the page unit: points on a printer,
            // pixels on the preview's images. So the page unit is set to those, and page settings
            // (hundredths of an inch) are converted.
            // The page size comes from the paper, as PageSettings.Bounds is the whole page on
            // Windows but the area within the margins on Mono.
            bool preview = printDocument.PrintController.IsPreview;
            float toUnits = preview ? g.DpiX / 100 : 0.72f;
            GraphicsUnit pageUnit = g.PageUnit;
            g.PageUnit = preview ? GraphicsUnit.Pixel : GraphicsUnit.Point;
            PageSettings page = printDocument.DefaultPageSettings;
            float left = page.Margins.Left * toUnits;
            float top = page.Margins.Top * toUnits;
            float width = ((page.Landscape ? page.PaperSize.Height : page.PaperSize.Width) - page.Margins.Left - page.Margins.Right) * toUnits;
            float bottom = ((page.Landscape ? page.PaperSize.Width : page.PaperSize.Height) - page.Margins.Bottom) * toUnits;
            Font font = grid.Font;
            Font headerFont = new Font(font, FontStyle.Bold);
            float rowHeight = font.GetHeight(g) * 1.5f;
            float textTop = font.GetHeight(g) * 0.25f;

            int rowCount = grid.NewRowIndex >= 0 ? grid.Rows.Count - 1 : grid.Rows.Count;
            List<DataGridViewColumn> columns = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn column in grid.Columns)
            {
                if (column.Visible)
                {
                    columns.Add(column);
                }
            }
            columns.Sort(delegate(DataGridViewColumn a, DataGridViewColumn b) { return a.DisplayIndex.CompareTo(b.DisplayIndex); });
            // Measured on the first page, in its units: the widest text of each column, with
            // padding on both sides and a unit to spare.
            if (pageNumber == 0)
            {
                widths = new float[columns.Count];
                for (int c = 0; c < columns.Count; c++)
                {
                    widths[c] = g.MeasureString(columns[c].HeaderText, headerFont).Width;
                    for (int r = 0; r < rowCount; r++)
                    {
                        widths[c] = Math.Max(widths[c], g.MeasureString(Convert.ToString(grid.Rows[r].Cells[columns[c].Index].FormattedValue), font).Width);
                    }
                    widths[c] += 2 * textTop + 1;
                }
            }
            float total = 0;
            foreach (float w in widths)
            {
                total += w;
            }
            float scale = total > width ? width / total : 1;
            if (centerOnPage)
            {
                left += (width - total * scale) / 2;
            }

            pageNumber++;
            if (withPaging)
            {
                string pageText = "Page " + pageNumber;
                SizeF size = g.MeasureString(pageText, font);
                bottom -= size.Height;
                g.DrawString(pageText, font, Brushes.Black, page.Margins.Left * toUnits + (width - size.Width) / 2, bottom);
            }

            float y = top;
            if (withTitle)
            {
                using (Brush titleBrush = new SolidBrush(titleColor))
                {
                    g.DrawString(Fit(g, title, titleFont, width), titleFont, titleBrush, left, y);
                }
                y += titleFont.GetHeight(g) * 1.5f;
            }

            float x = left;
            for (int c = 0; c < columns.Count; c++)
            {
                RectangleF cell = new RectangleF(x, y, widths[c] * scale, rowHeight);
                g.FillRectangle(Brushes.LightGray, cell);
                g.DrawRectangle(Pens.Black, cell.X, cell.Y, cell.Width, cell.Height);
                g.DrawString(Fit(g, columns[c].HeaderText, headerFont, cell.Width - 2 * textTop), headerFont, Brushes.Black, x + textTop, y + textTop);
                x += cell.Width;
            }
            y += rowHeight;

            while (currentRow < rowCount && y + rowHeight <= bottom)
            {
                DataGridViewRow row = grid.Rows[currentRow];
                x = left;
                for (int c = 0; c < columns.Count; c++)
                {
                    RectangleF cell = new RectangleF(x, y, widths[c] * scale, rowHeight);
                    g.DrawRectangle(Pens.Black, cell.X, cell.Y, cell.Width, cell.Height);
                    g.DrawString(Fit(g, Convert.ToString(row.Cells[columns[c].Index].FormattedValue), font, cell.Width - 2 * textTop), font, Brushes.Black, x + textTop, y + textTop);
                    x += cell.Width;
                }
                y += rowHeight;
                currentRow++;
            }
            headerFont.Dispose();
            g.PageUnit = pageUnit;

            if (currentRow < rowCount)
            {
                return true;
            }
            currentRow = 0;
            pageNumber = 0;
            return false;
        }

        /// <summary>
        /// Shortens text with "..." to fit width. Text is drawn at a point, without a layout
        /// rectangle or clip: Mono's printing drops text drawn with either.
        /// </summary>
        private static string Fit(Graphics g, string text, Font font, float width)
        {
            if (g.MeasureString(text, font).Width <= width)
            {
                return text;
            }
            while (text.Length > 0 && g.MeasureString(text + "...", font).Width > width)
            {
                text = text.Substring(0, text.Length - 1);
            }
            return text + "...";
        }
    }
}
