/*
 * Builds an A4 DevExpress receipt from a DataSet that holds a LastTransaction table and a Checks
 * table. The constructor first creates every band and control in InitializeComponent, then
 * attaches the DataSet, then calls SetParams. SetParams fills the captions from _Global.lang and
 * the retailer lines from ErnParameters, and reads the first LastTransaction row to decide on the
 * manual-authorisation note and the cancellation marks. Header and total cells bind to
 * LastTransaction columns, while the DetailReport band repeats one row of cheque fields for each
 * Checks record.
 */
using DevExpress.XtraReports.UI;
using System;
using System.ComponentModel;
using System.Data;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Drawing;
using System.Drawing;

namespace Miberex.Reports
{
    /// <summary>
    /// A4 receipt for a cheque-guarantee purchase, the cheque counterpart of
    /// HokPurchaseTransactionReport. The header comes from LastTransaction, and one row is printed
    /// per record in the Checks table, with its cheque number.
    /// </summary>
    public class PurchaseTransactionReport : DevExpress.XtraReports.UI.XtraReport
    {
        private DetailBand Detail;
        private ReportHeaderBand ReportHeader;
        private GroupHeaderBand GroupHeader1;
        private GroupFooterBand GroupFooter1;
        private DetailReportBand DetailReport;
        private DetailBand Detail1;
        private GroupHeaderBand GroupHeader2;
        private TopMarginBand topMarginBand1;
        private BottomMarginBand bottomMarginBand1;
        private XRLabel lblRetailerName;
        private XRLabel lblRetailerAddress;
        private XRLabel lblRetailerCity;
        private XRLabel lblRetailerPhone;
        private XRLabel lblAUTHManually;
        private XRLabel lblCancelPurchase;
        private XRLabel lblpurchaseauthorized;
        private XRTable xrTable1;
        private XRTable xrTable2;
        private XRTable xrTable3;
        private XRTable xrTable4;
        private XRTableCell lblRetailerID;
        private XRTableCell lblCashierNumber;
        private XRTableCell lblVoucherNumber;
        private XRTableCell lblAuthorizationNumber;
        private XRTableCell lblDate;
        private XRTableCell lblServiceType;
        private XRTableCell lblService;
        private XRTableCell lblBankNumber;
        private XRTableCell lblBranchNumber;
        private XRTableCell lblAccountNumber;
        private XRTableCell lblIdentityNumber;
        private XRTableCell lblGurantorID;
        private XRTableCell lblDueDate;
        private XRTableCell lblSum;
        private XRTableCell lblCheckNumber;
        private XRTableCell lblPaymentNumber;
        private XRTableCell lblTotalTitle;

        /// <summary>
        /// The shared instance is only the default; the constructor replaces it when a non-null
        /// objGlobal is passed, and every caption lookup goes through whichever one is kept.
        /// </summary>
        public GlobalObject _Global = GlobalObject.GetInstance();

        public PurchaseTransactionReport(DataSet ds, GlobalObject objGlobal)
        {
            // InitializeComponent must run before SetParams, because SetParams writes to labels
            // that do not exist until InitializeComponent creates them.
            InitializeComponent();
            if (objGlobal != null)
            {
                _Global = objGlobal;
            }
            // SetParams reads DataSource back as a DataSet, so it must be assigned first. If ds is
            // null or lacks LastTransaction, only the captions and retailer lines get filled.
            DataSource = ds;
            SetParams();
        }

        /// <summary>
        /// Retailer details, localised captions, and the manual-authorisation and cancellation
        /// marks from the first LastTransaction row, as in HokPurchaseTransactionReport.
        /// </summary>
        private void SetParams()
        {
            ErnParameters p = new ErnParameters();
            lblRetailerAddress.Text = p.Address;
            lblRetailerCity.Text = p.City;
            lblRetailerName.Text = p.Name;
            lblRetailerPhone.Text = p.Phone;
            lblpurchaseauthorized.Text = _Global.lang.GetString("purchaseauthorized");
            lblRetailerID.Text = _Global.lang.GetString("retailerid");
            lblCashierNumber.Text = _Global.lang.GetString("cashiernumber");
            lblVoucherNumber.Text = _Global.lang.GetString("vouchernumber");
            lblAuthorizationNumber.Text = _Global.lang.GetString("authorizationnumber");
            lblDate.Text = _Global.lang.GetString("date");
            lblServiceType.Text = _Global.lang.GetString("service");
            // In the service row, the left-hand value cell shows a fixed localised string rather
            // than a bound column, and the right-hand cell shows the caption.
            lblService.Text = _Global.lang.GetString("PurchaseTypeCheck");
            lblBankNumber.Text = _Global.lang.GetString("bank");
            lblBranchNumber.Text = _Global.lang.GetString("branch");
            lblAccountNumber.Text = _Global.lang.GetString("account");
            lblIdentityNumber.Text = _Global.lang.GetString("identity");
            lblGurantorID.Text = _Global.lang.GetString("guarentoridentity");
            lblDueDate.Text = _Global.lang.GetString("duedate");
            lblSum.Text = _Global.lang.GetString("checksum");
            lblCheckNumber.Text = _Global.lang.GetString("checknumber");
            lblPaymentNumber.Text = _Global.lang.GetString("paymentnumber");
            lblTotalTitle.Text = _Global.lang.GetString("total");
            // The note starts hidden and is shown only when the flag below is true.
            // lblCancelPurchase is hidden in InitializeComponent instead.
            lblAUTHManually.Visible = false;

            DataSet ds = DataSource as DataSet;
            if (ds == null || ds.Tables["LastTransaction"] == null || ds.Tables["LastTransaction"].Rows.Count == 0)
                return;
            DataRow last = ds.Tables["LastTransaction"].Rows[0];
            // The column and empty-string tests run before Convert.ToBoolean. A missing column, or
            // a DBNull value whose ToString is empty, counts as false instead of throwing.
            if (last.Table.Columns.Contains("IsAUTHTypedManually") && last["IsAUTHTypedManually"].ToString() != string.Empty
                && Convert.ToBoolean(last["IsAUTHTypedManually"]))
            {
                lblAUTHManually.Text = _Global.lang.GetString("authorizationnumbertypedmanually");
                lblAUTHManually.Visible = true;
            }
            if (last.Table.Columns.Contains("IsCanceled") && last["IsCanceled"].ToString() != string.Empty
                && Convert.ToBoolean(last["IsCanceled"]))
            {
                // With ShowBehind false, the diagonal red text is drawn over the page content
                // rather than beneath it.
                Watermark.Font = new Font("Arial", 50, FontStyle.Regular);
                Watermark.Text = _Global.lang.GetString("canceledpurchase");
                Watermark.TextTransparency = 95;
                Watermark.TextDirection = DirectionMode.ForwardDiagonal;
                Watermark.ForeColor = Color.Red;
                Watermark.ShowBehind = false;
                lblCancelPurchase.Text = _Global.lang.GetString("canceledpurchase");
                lblCancelPurchase.Visible = true;
            }
            // As in the Hok report, a guarantor identity of "0" (none) prints blank; this writes
            // into the caller's DataSet.
            if (last.Table.Columns.Contains("GurantorIdentityNumber") && last["GurantorIdentityNumber"].ToString() == "0")
            {
                last["GurantorIdentityNumber"] = "";
            }
        }

        /// <summary>
        /// Every label is bold Arial with a fixed height of 25 and right-aligned text. Callers
        /// change the alignment or colour afterwards, as with lblpurchaseauthorized and
        /// lblCancelPurchase.
        /// </summary>
        private static XRLabel Label(string name, float x, float y, float width, float fontSize)
        {
            XRLabel label = new XRLabel();
            label.Font = new Font("Arial", fontSize, FontStyle.Bold);
            label.LocationFloat = new DevExpress.Utils.PointFloat(x, y);
            label.Name = name;
            label.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            label.SizeF = new SizeF(width, 25F);
            label.TextAlignment = TextAlignment.MiddleRight;
            return label;
        }

        /// <summary>
        /// A cell bound to dataMember (for example "Checks.CheckAmount"), or a caption cell when
        /// dataMember is null.
        /// </summary>
        private static XRTableCell Cell(string name, string dataMember, string format, double weight)
        {
            XRTableCell cell = new XRTableCell();
            if (dataMember != null)
            {
                // The format string is applied when the value is bound. For example, a CheckAmount
                // of 1234.5 with "{0:₪ #,#.00}" prints as "₪ 1,234.50".
                cell.DataBindings.AddRange(new XRBinding[] { format == null ? new XRBinding("Text", null, dataMember) : new XRBinding("Text", null, dataMember, format) });
                cell.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            }
            else
            {
                // Caption cells get a coloured background and a larger font. lblService reverts
                // both so that it looks like a value cell.
                cell.BackColor = Color.SkyBlue;
                cell.Font = new Font("Arial", 12F, FontStyle.Bold);
            }
            cell.Name = name;
            cell.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            // Weights are relative within a row. In a 408-wide table, a 0.55 value cell and a 0.4
            // caption cell get about 236 and 172.
            cell.Weight = weight;
            return cell;
        }

        private static XRTableRow Row(params XRTableCell[] cells)
        {
            XRTableRow row = new XRTableRow();
            row.Cells.AddRange(cells);
            // All rows get equal weight, so they split the table height evenly. Table sizes that
            // height to 25 per row.
            row.Weight = 1D;
            return row;
        }

        private static XRTable Table(string name, float x, float y, float width, params XRTableRow[] rows)
        {
            XRTable table = new XRTable();
            table.Borders = BorderSide.All;
            table.LocationFloat = new DevExpress.Utils.PointFloat(x, y);
            table.Name = name;
            table.Rows.AddRange(rows);
            // For example, xrTable1 has 11 rows, giving a height of 275, which fits inside the
            // 295-high GroupHeader1.
            table.SizeF = new SizeF(width, 25F * rows.Length);
            table.TextAlignment = TextAlignment.MiddleCenter;
            return table;
        }

        /// <summary>
        /// In every header row the bound value cell comes first and the caption second, so values
        /// print on the left and captions on the right. xrTable2 and xrTable3 use the same weights
        /// (0.25, 0.3, 0.25, 0.2, which sum to 1), so the captions line up with the cheque values:
        /// about 141, 169, 141 and 113 of 563. Setting DataMember to "Checks" makes Detail1 repeat
        /// once per Checks row, while GroupHeader2 prints the captions above them. The main Detail
        /// band has height 0, so it adds no space. The tables end at 650, inside the 727 printable
        /// width left by the 827-wide page and its 50 margins.
        /// </summary>
        private void InitializeComponent()
        {
            lblRetailerName = Label("lblRetailerName", 250F, 20F, 400F, 14F);
            lblRetailerAddress = Label("lblRetailerAddress", 250F, 50F, 400F, 10F);
            lblRetailerCity = Label("lblRetailerCity", 250F, 75F, 400F, 10F);
            lblRetailerPhone = Label("lblRetailerPhone", 250F, 100F, 400F, 10F);
            lblAUTHManually = Label("lblAUTHManually", 0F, 0F, 240F, 10F);
            lblCancelPurchase = Label("lblCancelPurchase", 0F, 30F, 240F, 14F);
            lblCancelPurchase.ForeColor = Color.Red;
            lblCancelPurchase.Visible = false;
            lblpurchaseauthorized = Label("lblpurchaseauthorized", 242F, 0F, 408F, 12F);
            lblpurchaseauthorized.TextAlignment = TextAlignment.MiddleCenter;

            lblRetailerID = Cell("lblRetailerID", null, null, 0.4D);
            lblCashierNumber = Cell("lblCashierNumber", null, null, 0.4D);
            lblVoucherNumber = Cell("lblVoucherNumber", null, null, 0.4D);
            lblAuthorizationNumber = Cell("lblAuthorizationNumber", null, null, 0.4D);
            lblDate = Cell("lblDate", null, null, 0.4D);
            lblServiceType = Cell("lblServiceType", null, null, 0.4D);
            lblService = Cell("lblService", null, null, 0.55D);
            lblService.BackColor = Color.Transparent;
            lblService.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            lblBankNumber = Cell("lblBankNumber", null, null, 0.4D);
            lblBranchNumber = Cell("lblBranchNumber", null, null, 0.4D);
            lblAccountNumber = Cell("lblAccountNumber", null, null, 0.4D);
            lblIdentityNumber = Cell("lblIdentityNumber", null, null, 0.4D);
            lblGurantorID = Cell("lblGurantorID", null, null, 0.4D);
            xrTable1 = Table("xrTable1", 242F, 0F, 408F,
                Row(Cell("xrTableCell2", "LastTransaction.RetailerID", null, 0.55D), lblRetailerID),
                Row(Cell("xrTableCell5", "LastTransaction.CashierNumber", null, 0.55D), lblCashierNumber),
                Row(Cell("xrTableCell14", "LastTransaction.ReceiptNumber", null, 0.55D), lblVoucherNumber),
                Row(Cell("xrTableCell17", "LastTransaction.AuthorizationNumber", null, 0.55D), lblAuthorizationNumber),
                Row(Cell("xrTableCell20", "LastTransaction.TransactionDate", "{0:dd/MM/yyyy HH:mm}", 0.55D), lblDate),
                Row(lblService, lblServiceType),
                Row(Cell("xrTableCell26", "LastTransaction.BankNumber", null, 0.55D), lblBankNumber),
                Row(Cell("xrTableCell11", "LastTransaction.BranchNumber", null, 0.55D), lblBranchNumber),
                Row(Cell("xrTableCell8", "LastTransaction.AccountNumber", null, 0.55D), lblAccountNumber),
                Row(Cell("xrTableCell1", "LastTransaction.IdentityNumber", null, 0.55D), lblIdentityNumber),
                Row(Cell("xrTableCell3", "LastTransaction.GurantorIdentityNumber", null, 0.55D), lblGurantorID));

            lblDueDate = Cell("lblDueDate", null, null, 0.25D);
            lblSum = Cell("lblSum", null, null, 0.3D);
            lblCheckNumber = Cell("lblCheckNumber", null, null, 0.25D);
            lblPaymentNumber = Cell("lblPaymentNumber", null, null, 0.2D);
            xrTable2 = Table("xrTable2", 87F, 0F, 563F, Row(lblDueDate, lblSum, lblCheckNumber, lblPaymentNumber));
            xrTable3 = Table("xrTable3", 87F, 0F, 563F, Row(
                Cell("xrTableCell32", "Checks.DueDate", "{0:dd/MM/yyyy}", 0.25D),
                Cell("xrTableCell33", "Checks.CheckAmount", "{0:₪ #,#.00}", 0.3D),
                Cell("xrTableCell34", "Checks.CheckNumber", null, 0.25D),
                Cell("xrTableCell35", "Checks.PaymentNumber", null, 0.2D)));
            lblTotalTitle = Cell("lblTotalTitle", null, null, 0.4D);
            xrTable4 = Table("xrTable4", 242F, 33F, 408F, Row(Cell("xrTableCell38", "LastTransaction.TotalAmount", "{0:₪ #,#.00}", 0.55D), lblTotalTitle));

            Detail = new DetailBand();
            Detail.HeightF = 0F;
            Detail.Name = "Detail";
            ReportHeader = new ReportHeaderBand();
            ReportHeader.Controls.AddRange(new XRControl[] { lblRetailerName, lblRetailerAddress, lblRetailerCity, lblRetailerPhone });
            ReportHeader.HeightF = 140F;
            ReportHeader.Name = "ReportHeader";
            GroupHeader1 = new GroupHeaderBand();
            GroupHeader1.Controls.AddRange(new XRControl[] { lblAUTHManually, lblCancelPurchase, xrTable1 });
            GroupHeader1.HeightF = 295F;
            GroupHeader1.Name = "GroupHeader1";
            GroupFooter1 = new GroupFooterBand();
            GroupFooter1.Controls.AddRange(new XRControl[] { lblpurchaseauthorized, xrTable4 });
            GroupFooter1.HeightF = 70F;
            GroupFooter1.Name = "GroupFooter1";
            Detail1 = new DetailBand();
            Detail1.Controls.AddRange(new XRControl[] { xrTable3 });
            Detail1.HeightF = 25F;
            Detail1.Name = "Detail1";
            GroupHeader2 = new GroupHeaderBand();
            GroupHeader2.Controls.AddRange(new XRControl[] { xrTable2 });
            GroupHeader2.HeightF = 33F;
            GroupHeader2.Name = "GroupHeader2";
            DetailReport = new DetailReportBand();
            DetailReport.Bands.AddRange(new Band[] { Detail1, GroupHeader2 });
            DetailReport.DataMember = "Checks";
            DetailReport.Level = 0;
            DetailReport.Name = "DetailReport";
            topMarginBand1 = new TopMarginBand();
            topMarginBand1.HeightF = 50F;
            topMarginBand1.Name = "topMarginBand1";
            bottomMarginBand1 = new BottomMarginBand();
            bottomMarginBand1.HeightF = 50F;
            bottomMarginBand1.Name = "bottomMarginBand1";

            Bands.AddRange(new Band[] { Detail, ReportHeader, GroupHeader1, GroupFooter1, DetailReport, topMarginBand1, bottomMarginBand1 });
            Font = new Font("Times New Roman", 9.75F);
            Margins = new System.Drawing.Printing.Margins(50, 50, 50, 50);
            PageHeight = 1169;
            PageWidth = 827;
            PaperKind = System.Drawing.Printing.PaperKind.A4;
        }
    }
}
