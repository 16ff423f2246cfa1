// Stand-in for the DevExpress WinForms suite: DevExpress.XtraReports.UI and DevExpress.XtraPrinting. A plain
// renderer lays the bands of a report out one below the other on a preview form (the detail band once per row
// of its data table), with one Label per rendered label or table cell whose Text is the printed value; bound
// values come from the report's DataSource (a DataSet, "Table.Column" data members). Print uses the system
// print dialog.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Drawing;

namespace DevExpress.XtraPrinting
{
    /// <summary>
    /// Only None and All exist in this stub, and AddText draws any value other than None as a full
    /// single border, whereas DevExpress also defines Left, Top, Right and Bottom and draws each
    /// side on its own.
    /// </summary>
    [Flags]
    public enum BorderSide { None = 0, All = 15 }

    /// <summary>
    /// Only five alignments exist here, whereas DevExpress also has the right-hand, bottom and
    /// justified ones; each name here matches a ContentAlignment name, which the Enum.Parse in
    /// AddText relies on.
    /// </summary>
    public enum TextAlignment { TopLeft, TopCenter, MiddleLeft, MiddleCenter, MiddleRight }

    /// <summary>Inner spacing of a report element (kept; the renderer does not indent).</summary>
    public struct PaddingInfo
    {
        /// <summary>
        /// The arguments are ignored, so every PaddingInfo is empty, whereas DevExpress keeps the
        /// four sides and the dpi.
        /// </summary>
        public PaddingInfo(int left, int right, int top, int bottom, float dpi) { }
    }
}

namespace DevExpress.XtraPrinting.Drawing
{
    public enum DirectionMode { Horizontal, ForwardDiagonal }
}

namespace DevExpress.XtraReports.UI
{
    public class StylePriority
    {
        public bool UseBackColor { get; set; }
        public bool UseBorders { get; set; }
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UsePadding { get; set; }
        public bool UseTextAlignment { get; set; }
    }

    /// <summary>Data binding of a property ("Text") to "Table.Column" of the report's DataSet.</summary>
    public class XRBinding
    {
        public XRBinding(string propertyName, object dataSource, string dataMember)
            : this(propertyName, dataSource, dataMember, null) { }

        /// <summary>
        /// The dataSource argument is dropped here, so GetText always reads from the report's
        /// DataSource, whereas DevExpress keeps a source on the binding itself.
        /// </summary>
        public XRBinding(string propertyName, object dataSource, string dataMember, string formatString)
        {
            PropertyName = propertyName;
            DataMember = dataMember;
            FormatString = formatString;
        }

        public string PropertyName { get; private set; }
        public string DataMember { get; private set; }
        public string FormatString { get; private set; }
    }

    public class XRBindingCollection : List<XRBinding> { }

    public class XRControlCollection : List<XRControl> { }

    /// <summary>Element of a report; positions and sizes in hundredths of an inch, drawn 1:1 in pixels.</summary>
    public class XRControl : Component, ISupportInitialize
    {
        private readonly XRBindingCollection dataBindings = new XRBindingCollection();
        private readonly StylePriority stylePriority = new StylePriority();
        private bool visible = true;

        public string Name { get; set; }
        public virtual string Text { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public BorderSide Borders { get; set; }
        public PointFloat LocationFloat { get; set; }
        public SizeF SizeF { get; set; }
        public PaddingInfo Padding { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public bool Visible { get { return visible; } set { visible = value; } }
        public StylePriority StylePriority { get { return stylePriority; } }
        public XRBindingCollection DataBindings { get { return dataBindings; } }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class XRLabel : XRControl
    {
        public bool Multiline { get; set; }
    }

    public class XRTableCell : XRControl
    {
        public double Weight { get; set; }
    }

    public class XRTableCellCollection : List<XRTableCell> { }

    public class XRTableRow : XRControl
    {
        private readonly XRTableCellCollection cells = new XRTableCellCollection();
        public XRTableCellCollection Cells { get { return cells; } }
        public double Weight { get; set; }
    }

    public class XRTableRowCollection : List<XRTableRow> { }

    public class XRTable : XRControl
    {
        private readonly XRTableRowCollection rows = new XRTableRowCollection();
        public XRTableRowCollection Rows { get { return rows; } }
    }

    /// <summary>A Windows Forms control (a picture) placed in a report.</summary>
    public class WinControlContainer : XRControl
    {
        public Control WinControl { get; set; }
    }

    public class XRControlStyle : Component
    {
        public string Name { get; set; }
        public PaddingInfo Padding { get; set; }
    }

    public class XRControlStyleSheet : List<XRControlStyle> { }

    /// <summary>
    /// Expression is never evaluated in this stub, so a binding to a calculated field finds no
    /// column and prints an empty string, whereas DevExpress computes the field for each row.
    /// </summary>
    public class CalculatedField : Component
    {
        public string Name { get; set; }
        public string DataMember { get; set; }
        public string Expression { get; set; }
    }

    public class CalculatedFieldCollection : List<CalculatedField> { }

    public class BandCollection : List<Band> { }

    /// <summary>Horizontal strip of a report.</summary>
    public class Band : XRControl
    {
        private readonly XRControlCollection controls = new XRControlCollection();
        public XRControlCollection Controls { get { return controls; } }
        public float HeightF { get; set; }

        internal virtual int Order { get { return 4; } }
    }

    public class TopMarginBand : Band { internal override int Order { get { return 0; } } }
    public class ReportHeaderBand : Band { internal override int Order { get { return 1; } } }
    public class PageHeaderBand : Band { internal override int Order { get { return 2; } } }
    public class GroupHeaderBand : Band { internal override int Order { get { return 3; } } }
    public class DetailBand : Band { internal override int Order { get { return 4; } } }
    public class GroupFooterBand : Band { internal override int Order { get { return 6; } } }
    public class PageFooterBand : Band { internal override int Order { get { return 8; } } }
    public class BottomMarginBand : Band { internal override int Order { get { return 9; } } }

    /// <summary>Sub-report repeating its detail band over the table DataMember.</summary>
    public class DetailReportBand : Band
    {
        private readonly BandCollection bands = new BandCollection();
        public BandCollection Bands { get { return bands; } }
        public string DataMember { get; set; }
        public int Level { get; set; }

        internal override int Order { get { return 5; } }
    }

    /// <summary>
    /// RenderTo uses only Text, Font and ForeColor and always centres the watermark horizontally
    /// behind the content, whereas DevExpress also honours ShowBehind, TextDirection and
    /// TextTransparency.
    /// </summary>
    public class XRWatermark
    {
        public string Text { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public bool ShowBehind { get; set; }
        public DirectionMode TextDirection { get; set; }
        public int TextTransparency { get; set; }
    }

    /// <summary>Report: bands over a DataSource.</summary>
    public class XtraReport : Component, ISupportInitialize
    {
        private readonly BandCollection bands = new BandCollection();
        private readonly CalculatedFieldCollection calculatedFields = new CalculatedFieldCollection();
        private readonly XRControlStyleSheet styleSheet = new XRControlStyleSheet();
        private readonly XRWatermark watermark = new XRWatermark();
        private Font font = new Font("Times New Roman", 9.75F);

        public BandCollection Bands { get { return bands; } }
        public CalculatedFieldCollection CalculatedFields { get { return calculatedFields; } }
        public object DataSource { get; set; }
        public string DataSourceSchema { get; set; }
        public Font Font { get { return font; } set { font = value; } }
        public Margins Margins { get; set; }
        public int PageHeight { get; set; }
        public int PageWidth { get; set; }
        public PaperKind PaperKind { get; set; }
        public XRControlStyleSheet StyleSheet { get { return styleSheet; } }
        public string Version { get; set; }
        public XRWatermark Watermark { get { return watermark; } }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        /// <summary>Lays the report out on <paramref name="page"/>: one Label per label/cell, one picture per control container.</summary>
        internal void RenderTo(Control page)
        {
            int left = Margins != null ? Margins.Left : 0;
            // The width falls back to 827 when PageWidth is unset, and the whole report becomes
            // one tall page, whereas DevExpress takes the page size from PaperKind and paginates,
            // repeating page headers, footers and margin bands on every page.
            int width = PageWidth > 0 ? PageWidth : 827;
            float y = 0;
            DataSet data = DataSource as DataSet;
            DataTable mainTable = data != null && data.Tables.Count > 0 ? data.Tables[0] : null;
            RenderBands(page, bands, mainTable, left, ref y);
            page.Size = new Size(width, (int)Math.Ceiling(y) + 1);
            if (!string.IsNullOrEmpty(watermark.Text))
            {
                Label mark = new Label();
                mark.Name = "Watermark";
                mark.Text = watermark.Text;
                mark.Font = watermark.Font ?? font;
                mark.ForeColor = watermark.ForeColor;
                mark.BackColor = Color.Transparent;
                mark.AutoSize = true;
                page.Controls.Add(mark);
                mark.Location = new Point(Math.Max(0, (page.Width - mark.PreferredWidth) / 2), Math.Max(0, (page.Height - mark.PreferredHeight) / 2));
                // Behind the content: a Label cannot be see-through, and the content must stay readable.
                mark.SendToBack();
            }
        }

        private void RenderBands(Control page, IEnumerable<Band> source, DataTable table, int left, ref float y)
        {
            List<Band> ordered = new List<Band>(source);
            // Group header and footer bands are placed once around all detail rows here, not once
            // per group as in DevExpress.
            ordered.Sort((a, b) => a.Order.CompareTo(b.Order));
            foreach (Band band in ordered)
            {
                DetailReportBand detailReport = band as DetailReportBand;
                if (detailReport != null)
                {
                    DataSet data = DataSource as DataSet;
                    DataTable subTable = data != null && detailReport.DataMember != null ? data.Tables[detailReport.DataMember] : null;
                    RenderBands(page, detailReport.Bands, subTable, left, ref y);
                }
                else if (band is DetailBand && table != null)
                {
                    foreach (DataRow row in table.Rows) RenderBand(page, band, row, left, ref y);
                }
                else
                {
                    RenderBand(page, band, table != null && table.Rows.Count > 0 ? table.Rows[0] : null, left, ref y);
                }
            }
        }

        private void RenderBand(Control page, Band band, DataRow row, int left, ref float y)
        {
            foreach (XRControl control in band.Controls)
            {
                if (!control.Visible) continue;
                RectangleF bounds = new RectangleF(left + control.LocationFloat.X, y + control.LocationFloat.Y, control.SizeF.Width, control.SizeF.Height);
                XRTable xrTable = control as XRTable;
                WinControlContainer container = control as WinControlContainer;
                if (xrTable != null) RenderTable(page, xrTable, bounds, row);
                else if (container != null)
                {
                    PictureBox source = container.WinControl as PictureBox;
                    PictureBox picture = new PictureBox();
                    picture.Name = container.Name;
                    picture.SizeMode = PictureBoxSizeMode.Zoom;
                    if (source != null) picture.Image = source.Image;
                    picture.Bounds = Rectangle.Round(bounds);
                    page.Controls.Add(picture);
                }
                else AddText(page, control, control, bounds, row);
            }
            y += band.HeightF;
        }

        private void RenderTable(Control page, XRTable xrTable, RectangleF bounds, DataRow row)
        {
            double rowWeights = 0;
            foreach (XRTableRow tableRow in xrTable.Rows) rowWeights += tableRow.Weight;
            float top = bounds.Y;
            foreach (XRTableRow tableRow in xrTable.Rows)
            {
                float height = rowWeights > 0 ? (float)(bounds.Height * tableRow.Weight / rowWeights) : bounds.Height / xrTable.Rows.Count;
                double cellWeights = 0;
                foreach (XRTableCell cell in tableRow.Cells) cellWeights += cell.Weight;
                float x = bounds.X;
                foreach (XRTableCell cell in tableRow.Cells)
                {
                    float width = cellWeights > 0 ? (float)(bounds.Width * cell.Weight / cellWeights) : bounds.Width / tableRow.Cells.Count;
                    if (cell.Visible) AddText(page, cell, xrTable, new RectangleF(x, top, width, height), row);
                    x += width;
                }
                top += height;
            }
        }

        private void AddText(Control page, XRControl control, XRControl container, RectangleF bounds, DataRow row)
        {
            Label label = new Label();
            label.Name = control.Name;
            label.Text = GetText(control, row);
            label.Font = control.Font ?? container.Font ?? font;
            if (!control.ForeColor.IsEmpty) label.ForeColor = control.ForeColor;
            if (!control.BackColor.IsEmpty && control.BackColor.A == 255) label.BackColor = control.BackColor;
            label.TextAlign = (ContentAlignment)Enum.Parse(typeof(ContentAlignment), (control.StylePriority.UseTextAlignment ? control : container).TextAlignment.ToString());
            if ((control.Borders | container.Borders) != BorderSide.None) label.BorderStyle = BorderStyle.FixedSingle;
            label.Bounds = Rectangle.Round(bounds);
            page.Controls.Add(label);
        }

        /// <summary>The Text of a control, or its bound value from <paramref name="row"/> (or the first row of the bound table).</summary>
        private string GetText(XRControl control, DataRow row)
        {
            XRBinding binding = control.DataBindings.Find(b => b.PropertyName == "Text");
            DataSet data = DataSource as DataSet;
            if (binding == null || data == null || string.IsNullOrEmpty(binding.DataMember)) return control.Text;
            int dot = binding.DataMember.LastIndexOf('.');
            string tableName = dot < 0 ? null : binding.DataMember.Substring(0, dot);
            string columnName = binding.DataMember.Substring(dot + 1);
            DataTable table = tableName != null ? data.Tables[tableName] : (row != null ? row.Table : null);
            if (table == null || !table.Columns.Contains(columnName)) return string.Empty;
            DataRow source = row != null && row.Table == table ? row : (table.Rows.Count > 0 ? table.Rows[0] : null);
            if (source == null) return string.Empty;
            object value = source[columnName];
            if (value == DBNull.Value) return string.Empty;
            return string.IsNullOrEmpty(binding.FormatString) ? Convert.ToString(value) : string.Format(binding.FormatString, value);
        }
    }

    /// <summary>Shows a report in a preview form (one page per report, scrolled) with a Print button.</summary>
    public class ReportPrintTool
    {
        private readonly XtraReport report;
        private XtraForm previewForm;

        public ReportPrintTool(XtraReport report) { this.report = report; }

        /// <summary>The preview form; the report is rendered on it when it is first asked for.</summary>
        public XtraForm PreviewForm
        {
            get
            {
                if (previewForm == null) previewForm = CreatePreviewForm();
                return previewForm;
            }
        }

        public void ShowPreview()
        {
            PreviewForm.Show();
        }

        private XtraForm CreatePreviewForm()
        {
            XtraForm form = new XtraForm();
            form.Text = "Print Preview";
            form.Size = new Size(900, 700);
            Panel scroller = new Panel();
            scroller.Dock = DockStyle.Fill;
            scroller.AutoScroll = true;
            scroller.BackColor = Color.Gray;
            Panel page = new Panel();
            page.Name = "Page";
            page.BackColor = Color.White;
            page.Location = new Point(10, 10);
            report.RenderTo(page);
            scroller.Controls.Add(page);
            ToolStrip tools = new ToolStrip();
            tools.Items.Add("Print", null, delegate { Print(page); });
            form.Controls.Add(scroller);
            form.Controls.Add(tools);
            return form;
        }

        private static void Print(Control page)
        {
            using (PrintDocument document = new PrintDocument())
            using (PrintDialog dialog = new PrintDialog())
            {
                dialog.Document = document;
                if (dialog.ShowDialog() != DialogResult.OK) return;
                document.PrintPage += delegate(object sender, PrintPageEventArgs e)
                {
                    using (Bitmap image = new Bitmap(page.Width, page.Height))
                    {
                        page.DrawToBitmap(image, new Rectangle(Point.Empty, page.Size));
                        // The whole page goes out as one bitmap at the margin origin, with
                        // anything past the sheet cut off, whereas DevExpress prints page by page.
                        e.Graphics.DrawImage(image, e.MarginBounds.Location);
                    }
                };
                document.Print();
            }
        }
    }
}
