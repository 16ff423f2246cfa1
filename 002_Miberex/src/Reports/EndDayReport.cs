/*
 * Builds a printable A4 daily summary report. The constructor first lays out the bands and
 * controls, then fills the retailer header from ErnParameters and sets every caption from the
 * localized strings. It then scans the first table of the supplied DataSet, sums amounts and
 * counts into cancelled and authorized totals, and writes them into a four-row table. Any
 * exception while filling is logged, and the report keeps whatever text it had at that point.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;

using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
#endregion

namespace Miberex.Reports
{
    public class EndDayReport : DevExpress.XtraReports.UI.XtraReport
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        /// <summary>
        /// The four retailer labels are placeholders in the designer and get their text from
        /// ErnParameters in the constructor.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel lblRetailerPhone;
        private DevExpress.XtraReports.UI.XRLabel lblRetailerCity;
        private DevExpress.XtraReports.UI.XRLabel lblRetailerAddress;
        private DevExpress.XtraReports.UI.XRLabel lblRetailerName;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
        private DevExpress.XtraReports.UI.XRLabel lblSummaryTitle;
        /// <summary>
        /// Rows run in this order: captions, authorized, cancelled, total. In each row the cells
        /// run count, sum, title from left to right.
        /// </summary>
        private DevExpress.XtraReports.UI.XRTable xrTable1;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow3;
        private DevExpress.XtraReports.UI.XRTableCell lblDebit;
        private DevExpress.XtraReports.UI.XRTableCell lblDebitTitle;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
        private DevExpress.XtraReports.UI.XRTableCell lblCredit;
        private DevExpress.XtraReports.UI.XRTableCell lblCreditTitle;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow4;
        private DevExpress.XtraReports.UI.XRTableCell lblTotal;
        private DevExpress.XtraReports.UI.XRTableCell lblTotalTitle;
        private DevExpress.XtraReports.UI.XRLabel lblReportDate;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow1;
        private DevExpress.XtraReports.UI.XRTableCell lblCountCaption;
        private DevExpress.XtraReports.UI.XRTableCell lblSumCaption;
        private DevExpress.XtraReports.UI.XRTableCell lblPurchases;
        private DevExpress.XtraReports.UI.XRTableCell lblDebitCount;
        private DevExpress.XtraReports.UI.XRTableCell lblCreditCount;
        private DevExpress.XtraReports.UI.XRTableCell lblTotalCount;
        private DevExpress.XtraReports.UI.TopMarginBand topMarginBand1;
        private DevExpress.XtraReports.UI.BottomMarginBand bottomMarginBand1;
        private DevExpress.XtraReports.UI.WinControlContainer winControlContainer1;
        private System.Windows.Forms.PictureBox pictureBox1;

        /// <summary>
        /// Supplies both the localized caption strings and the logger used by the constructor's
        /// catch block.
        /// </summary>
        private GlobalObject _Global = new GlobalObject();
        public EndDayReport(DataSet data, DateTime ReportDate)
        {
            // Must run first, because every label field is null until InitializeComponent creates
            // it.
            InitializeComponent();
            try
            {
                ErnParameters ern = new ErnParameters();
                if (ern != null)
                {
                    this.lblRetailerAddress.Text = ern.Address;
                    this.lblRetailerCity.Text = ern.City;
                    this.lblRetailerName.Text = ern.Name;
                    this.lblRetailerPhone.Text = ern.Phone;
                }

                // The date is printed as dd/MM/yyyy, with day and month zero-padded, after the
                // localized prefix and a hyphen.
                lblReportDate.Text = string.Format("{0}-{1}", _Global.lang.GetString("dataforday"), ReportDate.ToString("dd/MM/yyyy"));
                lblSummaryTitle.Text = _Global.lang.GetString("summarydayreport");
                lblSumCaption.Text = _Global.lang.GetString("sum");
                lblCountCaption.Text = _Global.lang.GetString("count");
                lblTotalTitle.Text = _Global.lang.GetString("total");
                lblDebitTitle.Text = _Global.lang.GetString("authorized");
                lblCreditTitle.Text = _Global.lang.GetString("canceled");
                lblPurchases.Text = _Global.lang.GetString("purchases");
                double Debit = 0.0;
                double Credit = 0.0;
                int CreditCount = 0;
                int DebitCount = 0;



                // Only Tables[0] is read, and its rows need TotalAmount, ServiceType and
                // AuthorizationNumber columns. A missing column or table throws, and the catch
                // below leaves the amount cells empty.
                foreach (DataRow row in data.Tables[0].Rows)
                {
                    // Rows with a null TotalAmount are skipped and counted in neither total.
                    if (row["TotalAmount"] != DBNull.Value)
                    {


                        int serviceType = 0;
                        // Rows whose ServiceType does not parse as an int are skipped as well.
                        if (int.TryParse(row["ServiceType"].ToString(), out serviceType))
                        {
                            // Cancel rows always go to Credit. Other rows count as authorized only
                            // if AuthorizationNumber is non-empty, not DBNull and not
                            // "00999999999"; any other row is dropped.
                            if (serviceType == (int)ServiceType.Cancel)
                            {
                                Credit += Convert.ToDouble(row["TotalAmount"]);
                                CreditCount++;
                            }
                            else if (!row["AuthorizationNumber"].Equals(string.Empty) &&
                                        row["AuthorizationNumber"] != DBNull.Value &&
                                            !row["AuthorizationNumber"].Equals("00999999999"))
                            {
                                Debit += Convert.ToDouble(row["TotalAmount"]);
                                DebitCount++;
                            }
                        }

                    }

                }
                // Example: Debit 1500 and Credit 200 give a total of 1300, and counts of 3 and 1
                // give a total count of 4.
                double total = Debit - Credit;

                // "#,#.00" groups thousands and keeps two decimals, so 1234.5 becomes "1,234.50".
                // A zero integer part is dropped, so 0 prints as ".00".
                lblDebit.Text = " ₪ " + Debit.ToString("#,#.00");
                lblCredit.Text = " ₪ " + Credit.ToString("#,#.00");
                lblTotal.Text = " ₪ " + total.ToString("#,#.00");
                lblDebitCount.Text = DebitCount.ToString();
                lblCreditCount.Text = CreditCount.ToString();
                lblTotalCount.Text = (CreditCount + DebitCount).ToString();
            }
            catch (Exception ex)
            {
                // The exception is swallowed, so the report is still constructed and can be
                // printed with partial data.
                _Global.logger.WriteLog(ex);
            }

        }

        /// <summary>
        /// Releases the designer's components container before the base report cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the report header with the logo and retailer labels, and GroupHeader1 with the
        /// title, the date and the table. The total row's three cells are created hidden, so the
        /// text assigned to them does not print.
        /// </summary>
        private void InitializeComponent()
        {
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.lblRetailerPhone = new DevExpress.XtraReports.UI.XRLabel();
            this.lblRetailerCity = new DevExpress.XtraReports.UI.XRLabel();
            this.lblRetailerAddress = new DevExpress.XtraReports.UI.XRLabel();
            this.lblRetailerName = new DevExpress.XtraReports.UI.XRLabel();
            this.GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.lblReportDate = new DevExpress.XtraReports.UI.XRLabel();
            this.lblSummaryTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.xrTable1 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
            this.lblCountCaption = new DevExpress.XtraReports.UI.XRTableCell();
            this.lblSumCaption = new DevExpress.XtraReports.UI.XRTableCell();
            this.lblPurchases = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow3 = new DevExpress.XtraReports.UI.XRTableRow();
            this.lblDebitCount = new DevExpress.XtraReports.UI.XRTableCell();
            this.lblDebit = new DevExpress.XtraReports.UI.XRTableCell();
            this.lblDebitTitle = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
            this.lblCreditCount = new DevExpress.XtraReports.UI.XRTableCell();
            this.lblCredit = new DevExpress.XtraReports.UI.XRTableCell();
            this.lblCreditTitle = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow4 = new DevExpress.XtraReports.UI.XRTableRow();
            this.lblTotalCount = new DevExpress.XtraReports.UI.XRTableCell();
            this.lblTotal = new DevExpress.XtraReports.UI.XRTableCell();
            this.lblTotalTitle = new DevExpress.XtraReports.UI.XRTableCell();
            this.topMarginBand1 = new DevExpress.XtraReports.UI.TopMarginBand();
            this.bottomMarginBand1 = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.winControlContainer1 = new DevExpress.XtraReports.UI.WinControlContainer();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
           // 
            // Detail
            // 
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // PageHeader
            // 
            this.PageHeader.HeightF = 0F;
            this.PageHeader.Name = "PageHeader";
            this.PageHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.PageHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // PageFooter
            // 
            this.PageFooter.HeightF = 30F;
            this.PageFooter.Name = "PageFooter";
            this.PageFooter.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.PageFooter.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {this.winControlContainer1,
            this.lblRetailerPhone,
            this.lblRetailerCity,
            this.lblRetailerAddress,
            this.lblRetailerName});
            this.ReportHeader.HeightF = 191F;
            this.ReportHeader.Name = "ReportHeader";
            // 
            // lblRetailerPhone
            // 
            this.lblRetailerPhone.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblRetailerPhone.LocationFloat = new DevExpress.Utils.PointFloat(233F, 125F);
            this.lblRetailerPhone.Multiline = true;
            this.lblRetailerPhone.Name = "lblRetailerPhone";
            this.lblRetailerPhone.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblRetailerPhone.SizeF = new System.Drawing.SizeF(225F, 25F);
            this.lblRetailerPhone.StylePriority.UseFont = false;
            this.lblRetailerPhone.StylePriority.UseTextAlignment = false;
            this.lblRetailerPhone.Text = "lblRetailerPhone";
            this.lblRetailerPhone.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // lblRetailerCity
            // 
            this.lblRetailerCity.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblRetailerCity.LocationFloat = new DevExpress.Utils.PointFloat(233F, 92F);
            this.lblRetailerCity.Multiline = true;
            this.lblRetailerCity.Name = "lblRetailerCity";
            this.lblRetailerCity.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblRetailerCity.SizeF = new System.Drawing.SizeF(225F, 25F);
            this.lblRetailerCity.StylePriority.UseFont = false;
            this.lblRetailerCity.StylePriority.UseTextAlignment = false;
            this.lblRetailerCity.Text = "lblRetailerCity";
            this.lblRetailerCity.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // lblRetailerAddress
            // 
            this.lblRetailerAddress.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblRetailerAddress.LocationFloat = new DevExpress.Utils.PointFloat(233F, 58F);
            this.lblRetailerAddress.Multiline = true;
            this.lblRetailerAddress.Name = "lblRetailerAddress";
            this.lblRetailerAddress.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblRetailerAddress.SizeF = new System.Drawing.SizeF(225F, 25F);
            this.lblRetailerAddress.StylePriority.UseFont = false;
            this.lblRetailerAddress.StylePriority.UseTextAlignment = false;
            this.lblRetailerAddress.Text = "lblRetailerAddress";
            this.lblRetailerAddress.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // lblRetailerName
            // 
            this.lblRetailerName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblRetailerName.LocationFloat = new DevExpress.Utils.PointFloat(233F, 25F);
            this.lblRetailerName.Multiline = true;
            this.lblRetailerName.Name = "lblRetailerName";
            this.lblRetailerName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblRetailerName.SizeF = new System.Drawing.SizeF(225F, 25F);
            this.lblRetailerName.StylePriority.UseFont = false;
            this.lblRetailerName.StylePriority.UseTextAlignment = false;
            this.lblRetailerName.Text = "lblRetailerName";
            this.lblRetailerName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // GroupHeader1
            // 
            this.GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblReportDate,
            this.lblSummaryTitle,
            this.xrTable1});
            this.GroupHeader1.HeightF = 403F;
            this.GroupHeader1.Name = "GroupHeader1";
            // 
            // lblReportDate
            // 
            this.lblReportDate.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Underline);
            this.lblReportDate.LocationFloat = new DevExpress.Utils.PointFloat(125F, 58F);
            this.lblReportDate.Name = "lblReportDate";
            this.lblReportDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblReportDate.SizeF = new System.Drawing.SizeF(458F, 42F);
            this.lblReportDate.StylePriority.UseFont = false;
            this.lblReportDate.StylePriority.UseTextAlignment = false;
            this.lblReportDate.Text = ":נתונים ליום";
            this.lblReportDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // lblSummaryTitle
            // 
            this.lblSummaryTitle.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.lblSummaryTitle.LocationFloat = new DevExpress.Utils.PointFloat(125F, 0F);
            this.lblSummaryTitle.Name = "lblSummaryTitle";
            this.lblSummaryTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSummaryTitle.SizeF = new System.Drawing.SizeF(458F, 42F);
            this.lblSummaryTitle.StylePriority.UseFont = false;
            this.lblSummaryTitle.StylePriority.UseTextAlignment = false;
            this.lblSummaryTitle.Text = "דוח סיכום יומי";
            this.lblSummaryTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrTable1
            // 
            this.xrTable1.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(125F, 183F);
            this.xrTable1.Name = "xrTable1";
            this.xrTable1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow1,
            this.xrTableRow3,
            this.xrTableRow2,
            this.xrTableRow4});
            this.xrTable1.SizeF = new System.Drawing.SizeF(525F, 200F);
            this.xrTable1.StylePriority.UseBorders = false;
            // 
            // xrTableRow1
            // 
            this.xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.lblCountCaption,
            this.lblSumCaption,
            this.lblPurchases});
            this.xrTableRow1.Name = "xrTableRow1";
            this.xrTableRow1.Weight = 0.255;
            // 
            // lblCountCaption
            // 
            this.lblCountCaption.BackColor = System.Drawing.Color.SkyBlue;
            this.lblCountCaption.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold);
            this.lblCountCaption.Name = "lblCountCaption";
            this.lblCountCaption.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCountCaption.StylePriority.UseBackColor = false;
            this.lblCountCaption.StylePriority.UseFont = false;
            this.lblCountCaption.StylePriority.UseTextAlignment = false;
            this.lblCountCaption.Text = "כמות";
            this.lblCountCaption.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lblCountCaption.Weight = 0.3180952380952381;
            // 
            // lblSumCaption
            // 
            this.lblSumCaption.BackColor = System.Drawing.Color.SkyBlue;
            this.lblSumCaption.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold);
            this.lblSumCaption.Name = "lblSumCaption";
            this.lblSumCaption.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSumCaption.StylePriority.UseBackColor = false;
            this.lblSumCaption.StylePriority.UseFont = false;
            this.lblSumCaption.StylePriority.UseTextAlignment = false;
            this.lblSumCaption.Text = "סכום";
            this.lblSumCaption.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lblSumCaption.Weight = 0.3333333333333333;
            // 
            // lblPurchases
            // 
            this.lblPurchases.BackColor = System.Drawing.Color.SkyBlue;
            this.lblPurchases.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.lblPurchases.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold);
            this.lblPurchases.Name = "lblPurchases";
            this.lblPurchases.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblPurchases.StylePriority.UseBackColor = false;
            this.lblPurchases.StylePriority.UseBorders = false;
            this.lblPurchases.StylePriority.UseFont = false;
            this.lblPurchases.StylePriority.UseTextAlignment = false;
            this.lblPurchases.Text = "עסקאות";
            this.lblPurchases.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lblPurchases.Weight = 0.3485714285714286;
            // 
            // xrTableRow3
            // 
            this.xrTableRow3.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.lblDebitCount,
            this.lblDebit,
            this.lblDebitTitle});
            this.xrTableRow3.Name = "xrTableRow3";
            this.xrTableRow3.Weight = 0.255;
            // 
            // lblDebitCount
            // 
            this.lblDebitCount.Font = new System.Drawing.Font("Arial", 12F);
            this.lblDebitCount.Name = "lblDebitCount";
            this.lblDebitCount.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDebitCount.StylePriority.UseFont = false;
            this.lblDebitCount.StylePriority.UseTextAlignment = false;
            this.lblDebitCount.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lblDebitCount.Weight = 0.3180952380952381;
            // 
            // lblDebit
            // 
            this.lblDebit.Font = new System.Drawing.Font("Arial", 12F);
            this.lblDebit.Name = "lblDebit";
            this.lblDebit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDebit.StylePriority.UseFont = false;
            this.lblDebit.StylePriority.UseTextAlignment = false;
            this.lblDebit.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lblDebit.Weight = 0.3333333333333333;
            // 
            // lblDebitTitle
            // 
            this.lblDebitTitle.BackColor = System.Drawing.Color.SkyBlue;
            this.lblDebitTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold);
            this.lblDebitTitle.Name = "lblDebitTitle";
            this.lblDebitTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDebitTitle.StylePriority.UseBackColor = false;
            this.lblDebitTitle.StylePriority.UseFont = false;
            this.lblDebitTitle.StylePriority.UseTextAlignment = false;
            this.lblDebitTitle.Text = "אושר";
            this.lblDebitTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lblDebitTitle.Weight = 0.3485714285714286;
            // 
            // xrTableRow2
            // 
            this.xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.lblCreditCount,
            this.lblCredit,
            this.lblCreditTitle});
            this.xrTableRow2.Name = "xrTableRow2";
            this.xrTableRow2.Weight = 0.255;
            // 
            // lblCreditCount
            // 
            this.lblCreditCount.Font = new System.Drawing.Font("Arial", 12F);
            this.lblCreditCount.Name = "lblCreditCount";
            this.lblCreditCount.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCreditCount.StylePriority.UseFont = false;
            this.lblCreditCount.StylePriority.UseTextAlignment = false;
            this.lblCreditCount.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lblCreditCount.Weight = 0.3180952380952381;
            // 
            // lblCredit
            // 
            this.lblCredit.Font = new System.Drawing.Font("Arial", 12F);
            this.lblCredit.Name = "lblCredit";
            this.lblCredit.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCredit.StylePriority.UseFont = false;
            this.lblCredit.StylePriority.UseTextAlignment = false;
            this.lblCredit.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lblCredit.Weight = 0.3333333333333333;
            // 
            // lblCreditTitle
            // 
            this.lblCreditTitle.BackColor = System.Drawing.Color.SkyBlue;
            this.lblCreditTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold);
            this.lblCreditTitle.Name = "lblCreditTitle";
            this.lblCreditTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCreditTitle.StylePriority.UseBackColor = false;
            this.lblCreditTitle.StylePriority.UseFont = false;
            this.lblCreditTitle.StylePriority.UseTextAlignment = false;
            this.lblCreditTitle.Text = "בוטל";
            this.lblCreditTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lblCreditTitle.Weight = 0.3485714285714286;
            // 
            // xrTableRow4
            // 
            this.xrTableRow4.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.lblTotalCount,
            this.lblTotal,
            this.lblTotalTitle});
            this.xrTableRow4.Name = "xrTableRow4";
            this.xrTableRow4.Weight = 0.235;
            // 
            // lblTotalCount
            // 
            this.lblTotalCount.BackColor = System.Drawing.Color.Chartreuse;
            this.lblTotalCount.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblTotalCount.Name = "lblTotalCount";
            this.lblTotalCount.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblTotalCount.StylePriority.UseBackColor = false;
            this.lblTotalCount.StylePriority.UseFont = false;
            this.lblTotalCount.StylePriority.UseTextAlignment = false;
            this.lblTotalCount.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lblTotalCount.Visible = false;
            this.lblTotalCount.Weight = 0.3180952380952381;
            // 
            // lblTotal
            // 
            this.lblTotal.BackColor = System.Drawing.Color.Chartreuse;
            this.lblTotal.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblTotal.StylePriority.UseBackColor = false;
            this.lblTotal.StylePriority.UseFont = false;
            this.lblTotal.StylePriority.UseTextAlignment = false;
            this.lblTotal.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lblTotal.Visible = false;
            this.lblTotal.Weight = 0.3333333333333333;
            // 
            // lblTotalTitle
            // 
            this.lblTotalTitle.BackColor = System.Drawing.Color.SkyBlue;
            this.lblTotalTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold);
            this.lblTotalTitle.Name = "lblTotalTitle";
            this.lblTotalTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblTotalTitle.StylePriority.UseBackColor = false;
            this.lblTotalTitle.StylePriority.UseFont = false;
            this.lblTotalTitle.StylePriority.UseTextAlignment = false;
            this.lblTotalTitle.Text = "סה\"כ";
            this.lblTotalTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lblTotalTitle.Visible = false;
            this.lblTotalTitle.Weight = 0.3485714285714286;
            // 
            // topMarginBand1
            // 
            this.topMarginBand1.HeightF = 50F;
            this.topMarginBand1.Name = "topMarginBand1";
            // 
            // bottomMarginBand1
            // 
            this.bottomMarginBand1.HeightF = 50F;
            this.bottomMarginBand1.Name = "bottomMarginBand1";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = Miberex.Properties.Resources.ERNLogoHighRes;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(211, 104);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // winControlContainer1
            // 
            this.winControlContainer1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 27.00001F);
            this.winControlContainer1.Name = "winControlContainer1";
            this.winControlContainer1.SizeF = new System.Drawing.SizeF(219.4584F, 108.4167F);
            this.winControlContainer1.WinControl = this.pictureBox1;
            // 
            // EndDayReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.PageHeader,
            this.PageFooter,
            this.ReportHeader,
            this.GroupHeader1,
            this.topMarginBand1,
            this.bottomMarginBand1});
            this.Margins = new System.Drawing.Printing.Margins(50, 50, 50, 50);
            this.PageHeight = 1169;
            this.PageWidth = 827;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.Version = "11.1";
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }







    }
}
