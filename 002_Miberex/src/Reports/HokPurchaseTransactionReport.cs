/*
 * Builds a printable A4 receipt for a Hok purchase using DevExpress XtraReports. Each constructor
 * first runs InitializeComponent, which lays out the bands and binds table cells to columns of the
 * LastTransaction and Checks tables. It then runs SetParams, which fills in the retailer details
 * and the localized captions from _Global.lang. SetParams also reads the first LastTransaction row
 * to choose the service text, to show or hide the manual-authorization and cancellation notices,
 * and to blank a zero guarantor ID. Checks rows repeat in a nested detail band under a caption
 * row.
 */
using DevExpress.XtraReports.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Drawing;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Miberex.Reports
{
    public class HokPurchaseTransactionReport : DevExpress.XtraReports.UI.XtraReport
    {
        private System.ComponentModel.IContainer components = null;
        private DetailBand Detail;
        private PageHeaderBand PageHeader;
        private PageFooterBand PageFooter;
        private ReportHeaderBand ReportHeader;
        private GroupHeaderBand GroupHeader1;
        private XRTable xrTable1;
        private XRTableRow xrTableRow1;
        private XRTableCell xrTableCell2;
        private XRTableCell lblRetailerID;
        private XRTableRow xrTableRow2;
        private XRTableCell xrTableCell5;
        private XRTableCell lblCashierNumber;
        private XRTableRow xrTableRow5;
        private XRTableCell xrTableCell14;
        private XRTableCell lblVoucherNumber;
        private XRTableRow xrTableRow6;
        private XRTableCell xrTableCell17;
        private XRTableCell lblAuthorizationNumber;
        private XRTableRow xrTableRow7;
        private XRTableCell xrTableCell20;
        private XRTableCell lblDate;
        private XRTableRow xrTableRow8;
        private XRTableCell lblServiceType;
        private XRTableRow xrTableRow9;
        private XRTableCell xrTableCell26;
        private XRTableCell lblBankNumber;
        private XRTableRow xrTableRow4;
        private XRTableCell xrTableCell11;
        private XRTableCell lblBranchNumber;
        private XRTableRow xrTableRow3;
        private XRTableCell xrTableCell8;
        private XRTableCell lblAccountNumber;
        private XRLabel lblRetailerName;
        private GroupFooterBand GroupFooter1;
        private XRTable xrTable3;
        private XRTableRow xrTableRow11;
        private XRTableCell xrTableCell32;
        private XRTableCell xrTableCell33;
        private XRTableCell xrTableCell35;
        private XRTable xrTable2;
        private XRTableRow xrTableRow10;
        private XRTableCell lblDueDate;
        private XRTableCell lblSum;
        private XRTableCell lblPaymentNumber;
        private XRLabel lblpurchaseauthorized;
        private XRLabel lblDearCustomer;
        private XRTable xrTable4;
        private XRTableRow xrTableRow12;
        private XRTableCell xrTableCell38;
        private XRTableCell lblTotalTitle;
        /// <summary>
        /// Expression divides each Checks row's CheckAmount by 100.0, so 12345 gives 123.45.
        /// </summary>
        private CalculatedField CheckAmountShkalim;
        private CalculatedField TotalAmountShkalim;
        /// <summary>
        /// Bound to the Checks table: GroupHeader2 prints the caption row once, and Detail1 prints
        /// one xrTable3 row per check.
        /// </summary>
        private DetailReportBand DetailReport;
        private DetailBand Detail1;
        private GroupHeaderBand GroupHeader2;
        private GroupFooterBand GroupFooter2;
        private XRLabel lblRetailerPhone;
        private XRLabel lblRetailerCity;
        private XRLabel lblRetailerAddress;
        private XRLabel lblAUTHManually;
        private XRTableCell lblService;
        private XRLabel lblCancelPurchase;
        private XRTableRow xrTableRow13;
        private XRTableCell xrTableCell1;
        private XRTableCell lblIdentityNumber;
        private TopMarginBand topMarginBand1;
        private BottomMarginBand bottomMarginBand1;
        private XRControlStyle xrControlStyle1;
        private XRControlStyle xrControlStyle2;
        private WinControlContainer winControlContainer1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private XRTableRow xrTableRow14;
        private XRTableCell xrTableCell3;
        private XRTableCell lblGurantorID;

        /// <summary>
        /// Used by SetParams for every caption lookup, so it must hold a usable lang object before
        /// SetParams runs.
        /// </summary>
        public GlobalObject _Global = new GlobalObject();
        public HokPurchaseTransactionReport()
        {
            InitializeComponent();
            // With no data source, SetParams takes its else branch and only sets the captions.
            SetParams();
        }
        public HokPurchaseTransactionReport(DataSet ds, GlobalObject objGlobal)
        {
            InitializeComponent();
            // A null objGlobal keeps the default GlobalObject created in the field initializer.
            if (objGlobal != null)
            {
                _Global = objGlobal;
            }
            // Must be assigned before SetParams, which reads DataSource to decide visibility and
            // texts.
            DataSource = ds;
            SetParams();
        }

        /// <summary>
        /// Needs InitializeComponent to have created the labels first; captions set here replace
        /// the designer's fixed Hebrew texts.
        /// </summary>
        private void SetParams()
        {
            // Retailer name, address, city and phone in the report header come from this object.
            ErnParameters p = new ErnParameters();
            if (p != null)
            {
                lblRetailerAddress.Text = p.Address;
                lblRetailerCity.Text = p.City;
                lblRetailerName.Text = p.Name;
                lblRetailerPhone.Text = p.Phone;
            }
            lblpurchaseauthorized.Text = _Global.lang.GetString("purchaseauthorized");
            lblRetailerID.Text = _Global.lang.GetString("retailerid");
            lblCashierNumber.Text = _Global.lang.GetString("cashiernumber");
            lblVoucherNumber.Text = _Global.lang.GetString("vouchernumber");
            lblServiceType.Text = _Global.lang.GetString("service");
            lblSum.Text = _Global.lang.GetString("checksum");
            lblDate.Text = _Global.lang.GetString("date");
            lblPaymentNumber.Text = _Global.lang.GetString("paymentnumber");
            lblTotalTitle.Text = _Global.lang.GetString("total");
            lblBankNumber.Text = _Global.lang.GetString("bank");
            lblBranchNumber.Text = _Global.lang.GetString("branch");
            lblAccountNumber.Text = _Global.lang.GetString("account");
            lblDueDate.Text = _Global.lang.GetString("duedate");
            lblAuthorizationNumber.Text = _Global.lang.GetString("authorizationnumber");
            lblIdentityNumber.Text = _Global.lang.GetString("identity");


            if (DataSource != null)
            {
                // Expects a DataSet with a LastTransaction table holding at least one row; only
                // row 0 is read for all decisions below.
                DataSet ds = DataSource as DataSet;
                DataTable dtLastTransaction = ds.Tables["LastTransaction"];

                // The manual-authorization notice stays visible only when the column exists and
                // its first-row value converts to true; otherwise it is hidden.
                if (dtLastTransaction.Columns.IndexOf("IsAUTHTypedManually") != -1)
                {
                    if (Convert.ToBoolean(dtLastTransaction.Rows[0]["IsAUTHTypedManually"]))
                        lblAUTHManually.Text = _Global.lang.GetString("authorizationnumbertypedmanually");
                    else
                        lblAUTHManually.Visible = false;
                }
                else
                    lblAUTHManually.Visible = false;
                if (dtLastTransaction.Columns.IndexOf("IsCanceled") != -1)
                {                                                           //canceled purchase
                    // A null cell converts to an empty string here, so this check keeps
                    // Convert.ToBoolean from being called on a missing value.
                    if (!(dtLastTransaction.Rows[0]["IsCanceled"].ToString() == string.Empty))
                    {
                        if (Convert.ToBoolean(dtLastTransaction.Rows[0]["IsCanceled"]))
                        {
                            // Overlays the page with large red diagonal "canceled" text, drawn in
                            // front of the content at transparency 95.
                            Watermark.Font = new Font("Arial", 50, FontStyle.Regular);
                            Watermark.Text = _Global.lang.GetString("canceledpurchase");
                            Watermark.TextTransparency = 95;
                            Watermark.TextDirection = DirectionMode.ForwardDiagonal;
                            Watermark.ForeColor = Color.Red;
                            Watermark.ShowBehind = false;

                            lblCancelPurchase.Text = _Global.lang.GetString("canceledpurchase");
                            lblCancelPurchase.Visible = true;
                        }
                    }
                }

                // Any PurchaseType other than exactly "Hok", including an empty value, gets the
                // clearing-service description.
                if (dtLastTransaction.Rows[0]["PurchaseType"].ToString() == "Hok")
                {
                    lblService.Text = _Global.lang.GetString("HokServiceDescription");
                }
                else
                {
                    lblService.Text = _Global.lang.GetString("HokClearingServiceDescription");
                }

                lblDearCustomer.Text = _Global.lang.GetString("HokTransactionReportFooter");
                // These run after the earlier caption assignments, so when data is present they
                // override the lblDueDate and lblSum texts set above.
                lblDueDate.Text = _Global.lang.GetString("PaymentDate");
                lblSum.Text = _Global.lang.GetString("PaymentSum");
                lblGurantorID.Text = _Global.lang.GetString("guarentoridentity");

                if (ds.Tables["LastTransaction"].Columns.IndexOf("GurantorIdentityNumber") != -1)
                {
                    // Blanks a guarantor ID of "0" so the bound cell xrTableCell3 prints nothing;
                    // this writes into the caller's DataSet, because ds is the same object as
                    // DataSource.
                    if (ds.Tables["LastTransaction"].Rows[0]["GurantorIdentityNumber"].ToString() == "0")
                    {
                        ds.Tables["LastTransaction"].Rows[0]["GurantorIdentityNumber"] = "";
                    }
                }

            }
            else
            {
                // Without data the notice is hidden; the text is still loaded.
                lblAUTHManually.Visible = false;
                lblAUTHManually.Text = _Global.lang.GetString("authorizationnumbertypedmanually");
            }
            // FONT DIRECTION LEFT TO RIGHT OR RIGHT TO LEFT 
            string lang = _Global.lang.GetLanguage();
            // Languages other than these four keep the MiddleRight alignment set in
            // InitializeComponent.
            if (lang == "he-IL" || lang == "ar-EG")
                lblDearCustomer.TextAlignment = TextAlignment.MiddleRight;
            else if (lang == "en-GB" || lang == "ru-RU")
                lblDearCustomer.TextAlignment = TextAlignment.MiddleLeft;


        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Cells bind through XRBinding paths of the form Table.Column with optional format
        /// strings; for example, an amount of 1234.5 under "{0:₪ #,#.00}" prints as ₪ 1,234.50. The
        /// BeginInit and EndInit pairs bracket the setup of the tables, the picture box and the
        /// report itself, and the data schema is loaded from the resource file.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HokPurchaseTransactionReport));
            Detail = new DetailBand();
            xrTable3 = new XRTable();
            xrTableRow11 = new XRTableRow();
            xrTableCell32 = new XRTableCell();
            xrTableCell33 = new XRTableCell();
            xrTableCell35 = new XRTableCell();
            PageHeader = new PageHeaderBand();
            PageFooter = new PageFooterBand();
            ReportHeader = new ReportHeaderBand();
            winControlContainer1 = new WinControlContainer();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            lblRetailerPhone = new XRLabel();
            lblRetailerCity = new XRLabel();
            lblRetailerAddress = new XRLabel();
            lblRetailerName = new XRLabel();
            GroupHeader1 = new GroupHeaderBand();
            lblAUTHManually = new XRLabel();
            xrTable1 = new XRTable();
            xrTableRow1 = new XRTableRow();
            xrTableCell2 = new XRTableCell();
            lblRetailerID = new XRTableCell();
            xrTableRow2 = new XRTableRow();
            xrTableCell5 = new XRTableCell();
            lblCashierNumber = new XRTableCell();
            xrTableRow5 = new XRTableRow();
            xrTableCell14 = new XRTableCell();
            lblVoucherNumber = new XRTableCell();
            xrTableRow6 = new XRTableRow();
            xrTableCell17 = new XRTableCell();
            lblAuthorizationNumber = new XRTableCell();
            xrTableRow7 = new XRTableRow();
            xrTableCell20 = new XRTableCell();
            lblDate = new XRTableCell();
            xrTableRow8 = new XRTableRow();
            lblService = new XRTableCell();
            lblServiceType = new XRTableCell();
            xrTableRow9 = new XRTableRow();
            xrTableCell26 = new XRTableCell();
            lblBankNumber = new XRTableCell();
            xrTableRow4 = new XRTableRow();
            xrTableCell11 = new XRTableCell();
            lblBranchNumber = new XRTableCell();
            xrTableRow3 = new XRTableRow();
            xrTableCell8 = new XRTableCell();
            lblAccountNumber = new XRTableCell();
            xrTableRow13 = new XRTableRow();
            xrTableCell1 = new XRTableCell();
            lblIdentityNumber = new XRTableCell();
            xrTable2 = new XRTable();
            xrTableRow10 = new XRTableRow();
            lblDueDate = new XRTableCell();
            lblSum = new XRTableCell();
            lblPaymentNumber = new XRTableCell();
            GroupFooter1 = new GroupFooterBand();
            lblCancelPurchase = new XRLabel();
            lblpurchaseauthorized = new XRLabel();
            xrTable4 = new XRTable();
            xrTableRow12 = new XRTableRow();
            xrTableCell38 = new XRTableCell();
            lblTotalTitle = new XRTableCell();
            lblDearCustomer = new XRLabel();
            CheckAmountShkalim = new CalculatedField();
            TotalAmountShkalim = new CalculatedField();
            DetailReport = new DetailReportBand();
            Detail1 = new DetailBand();
            GroupHeader2 = new GroupHeaderBand();
            GroupFooter2 = new GroupFooterBand();
            topMarginBand1 = new TopMarginBand();
            bottomMarginBand1 = new BottomMarginBand();
            xrControlStyle1 = new XRControlStyle();
            xrControlStyle2 = new XRControlStyle();
            xrTableRow14 = new XRTableRow();
            xrTableCell3 = new XRTableCell();
            lblGurantorID = new XRTableCell();
            ((ISupportInitialize)xrTable3).BeginInit();
            ((ISupportInitialize)pictureBox1).BeginInit();
            ((ISupportInitialize)xrTable1).BeginInit();
            ((ISupportInitialize)xrTable2).BeginInit();
            ((ISupportInitialize)xrTable4).BeginInit();
            ((ISupportInitialize)this).BeginInit();
            // 
            // Detail
            // 
            Detail.HeightF = 0F;
            Detail.Name = "Detail";
            Detail.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            Detail.TextAlignment = TextAlignment.TopLeft;
            // 
            // xrTable3
            // 
            xrTable3.Borders = BorderSide.All;
            xrTable3.LocationFloat = new DevExpress.Utils.PointFloat(87.16664F, 0F);
            xrTable3.Name = "xrTable3";
            xrTable3.Rows.AddRange(new XRTableRow[] { xrTableRow11 });
            xrTable3.SizeF = new SizeF(562.8334F, 25F);
            xrTable3.StylePriority.UseBorders = false;
            xrTable3.StylePriority.UseTextAlignment = false;
            xrTable3.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // xrTableRow11
            // 
            xrTableRow11.Cells.AddRange(new XRTableCell[] { xrTableCell32, xrTableCell33, xrTableCell35 });
            xrTableRow11.Name = "xrTableRow11";
            xrTableRow11.Weight = 1D;
            // 
            // xrTableCell32
            // 
            xrTableCell32.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "Checks.DueDate", "{0:dd/MM/yyyy}") });
            xrTableCell32.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            xrTableCell32.Name = "xrTableCell32";
            xrTableCell32.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell32.StylePriority.UseFont = false;
            xrTableCell32.Weight = 0.24117352732245423D;
            // 
            // xrTableCell33
            // 
            xrTableCell33.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "Checks.CheckAmount", "{0:₪ #,#.00}") });
            xrTableCell33.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            xrTableCell33.Name = "xrTableCell33";
            xrTableCell33.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell33.StylePriority.UseFont = false;
            xrTableCell33.Weight = 0.37197878353320923D;
            // 
            // xrTableCell35
            // 
            xrTableCell35.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "Checks.PaymentNumber") });
            xrTableCell35.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            xrTableCell35.Name = "xrTableCell35";
            xrTableCell35.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell35.StylePriority.UseFont = false;
            xrTableCell35.Weight = 0.263535163855627D;
            // 
            // PageHeader
            // 
            PageHeader.HeightF = 0F;
            PageHeader.Name = "PageHeader";
            PageHeader.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            PageHeader.TextAlignment = TextAlignment.TopLeft;
            // 
            // PageFooter
            // 
            PageFooter.HeightF = 35F;
            PageFooter.Name = "PageFooter";
            PageFooter.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            PageFooter.TextAlignment = TextAlignment.TopLeft;
            // 
            // ReportHeader
            // 
            ReportHeader.Controls.AddRange(new XRControl[] { winControlContainer1, lblRetailerPhone, lblRetailerCity, lblRetailerAddress, lblRetailerName });
            ReportHeader.HeightF = 183F;
            ReportHeader.Name = "ReportHeader";
            // 
            // winControlContainer1
            // 
            winControlContainer1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 18.99999F);
            winControlContainer1.Name = "winControlContainer1";
            winControlContainer1.SizeF = new SizeF(238.5417F, 123F);
            winControlContainer1.WinControl = pictureBox1;
            // 
            // pictureBox1
            // 
            pictureBox1.Image = Miberex.Properties.Resources.ERNLogoHighRes;
            pictureBox1.Location = new Point(0, 0);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(229, 118);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            // 
            // lblRetailerPhone
            // 
            lblRetailerPhone.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblRetailerPhone.LocationFloat = new DevExpress.Utils.PointFloat(258F, 117F);
            lblRetailerPhone.Multiline = true;
            lblRetailerPhone.Name = "lblRetailerPhone";
            lblRetailerPhone.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            lblRetailerPhone.SizeF = new SizeF(225F, 25F);
            lblRetailerPhone.StylePriority.UseFont = false;
            lblRetailerPhone.StylePriority.UseTextAlignment = false;
            lblRetailerPhone.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // lblRetailerCity
            // 
            lblRetailerCity.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblRetailerCity.LocationFloat = new DevExpress.Utils.PointFloat(258F, 83F);
            lblRetailerCity.Multiline = true;
            lblRetailerCity.Name = "lblRetailerCity";
            lblRetailerCity.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            lblRetailerCity.SizeF = new SizeF(225F, 25F);
            lblRetailerCity.StylePriority.UseFont = false;
            lblRetailerCity.StylePriority.UseTextAlignment = false;
            lblRetailerCity.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // lblRetailerAddress
            // 
            lblRetailerAddress.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblRetailerAddress.LocationFloat = new DevExpress.Utils.PointFloat(258F, 50F);
            lblRetailerAddress.Multiline = true;
            lblRetailerAddress.Name = "lblRetailerAddress";
            lblRetailerAddress.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            lblRetailerAddress.SizeF = new SizeF(225F, 25F);
            lblRetailerAddress.StylePriority.UseFont = false;
            lblRetailerAddress.StylePriority.UseTextAlignment = false;
            lblRetailerAddress.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // lblRetailerName
            // 
            lblRetailerName.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblRetailerName.LocationFloat = new DevExpress.Utils.PointFloat(258F, 17F);
            lblRetailerName.Multiline = true;
            lblRetailerName.Name = "lblRetailerName";
            lblRetailerName.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            lblRetailerName.SizeF = new SizeF(225F, 25F);
            lblRetailerName.StylePriority.UseFont = false;
            lblRetailerName.StylePriority.UseTextAlignment = false;
            lblRetailerName.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // GroupHeader1
            // 
            GroupHeader1.Controls.AddRange(new XRControl[] { lblAUTHManually, xrTable1 });
            GroupHeader1.HeightF = 293.7917F;
            GroupHeader1.Name = "GroupHeader1";
            // 
            // lblAUTHManually
            // 
            lblAUTHManually.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            lblAUTHManually.ForeColor = Color.Red;
            lblAUTHManually.LocationFloat = new DevExpress.Utils.PointFloat(7.999992F, 75F);
            lblAUTHManually.Name = "lblAUTHManually";
            lblAUTHManually.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            lblAUTHManually.SizeF = new SizeF(230.5417F, 25F);
            lblAUTHManually.StylePriority.UseFont = false;
            lblAUTHManually.StylePriority.UseForeColor = false;
            lblAUTHManually.StylePriority.UseTextAlignment = false;
            lblAUTHManually.Text = "lblAUTHManually";
            lblAUTHManually.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // xrTable1
            // 
            xrTable1.Borders = BorderSide.All;
            xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(242F, 0F);
            xrTable1.Name = "xrTable1";
            xrTable1.Rows.AddRange(new XRTableRow[] { xrTableRow1, xrTableRow2, xrTableRow5, xrTableRow6, xrTableRow7, xrTableRow8, xrTableRow9, xrTableRow4, xrTableRow3, xrTableRow13, xrTableRow14 });
            xrTable1.SizeF = new SizeF(408F, 283F);
            xrTable1.StylePriority.UseBorders = false;
            xrTable1.StylePriority.UseTextAlignment = false;
            xrTable1.TextAlignment = TextAlignment.MiddleRight;
            // 
            // xrTableRow1
            // 
            xrTableRow1.Cells.AddRange(new XRTableCell[] { xrTableCell2, lblRetailerID });
            xrTableRow1.Name = "xrTableRow1";
            xrTableRow1.Weight = 0.10077519379844961D;
            // 
            // xrTableCell2
            // 
            xrTableCell2.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "LastTransaction.RetailerID") });
            xrTableCell2.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            xrTableCell2.Name = "xrTableCell2";
            xrTableCell2.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell2.StylePriority.UseFont = false;
            xrTableCell2.StylePriority.UseTextAlignment = false;
            xrTableCell2.TextAlignment = TextAlignment.MiddleRight;
            xrTableCell2.Weight = 0.548268414229339D;
            // 
            // lblRetailerID
            // 
            lblRetailerID.BackColor = Color.SkyBlue;
            lblRetailerID.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblRetailerID.Name = "lblRetailerID";
            lblRetailerID.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            lblRetailerID.StylePriority.UseBackColor = false;
            lblRetailerID.StylePriority.UseFont = false;
            lblRetailerID.StylePriority.UseTextAlignment = false;
            lblRetailerID.Text = "מספר בית עסק";
            lblRetailerID.TextAlignment = TextAlignment.MiddleRight;
            lblRetailerID.Weight = 0.388430792486985D;
            // 
            // xrTableRow2
            // 
            xrTableRow2.Cells.AddRange(new XRTableCell[] { xrTableCell5, lblCashierNumber });
            xrTableRow2.Name = "xrTableRow2";
            xrTableRow2.Weight = 0.10077519379844961D;
            // 
            // xrTableCell5
            // 
            xrTableCell5.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "LastTransaction.CashierNumber") });
            xrTableCell5.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            xrTableCell5.Name = "xrTableCell5";
            xrTableCell5.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell5.StylePriority.UseFont = false;
            xrTableCell5.Weight = 0.548268414229339D;
            // 
            // lblCashierNumber
            // 
            lblCashierNumber.BackColor = Color.SkyBlue;
            lblCashierNumber.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblCashierNumber.Name = "lblCashierNumber";
            lblCashierNumber.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            lblCashierNumber.StylePriority.UseBackColor = false;
            lblCashierNumber.StylePriority.UseFont = false;
            lblCashierNumber.Text = "מספר קופה";
            lblCashierNumber.Weight = 0.388430792486985D;
            // 
            // xrTableRow5
            // 
            xrTableRow5.Cells.AddRange(new XRTableCell[] { xrTableCell14, lblVoucherNumber });
            xrTableRow5.Name = "xrTableRow5";
            xrTableRow5.Weight = 0.10077519379844961D;
            // 
            // xrTableCell14
            // 
            xrTableCell14.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "LastTransaction.ReceiptNumber") });
            xrTableCell14.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            xrTableCell14.Name = "xrTableCell14";
            xrTableCell14.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell14.StylePriority.UseFont = false;
            xrTableCell14.Weight = 0.548268414229339D;
            // 
            // lblVoucherNumber
            // 
            lblVoucherNumber.BackColor = Color.SkyBlue;
            lblVoucherNumber.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblVoucherNumber.Name = "lblVoucherNumber";
            lblVoucherNumber.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            lblVoucherNumber.StylePriority.UseBackColor = false;
            lblVoucherNumber.StylePriority.UseFont = false;
            lblVoucherNumber.Text = "מספר שובר";
            lblVoucherNumber.Weight = 0.388430792486985D;
            // 
            // xrTableRow6
            // 
            xrTableRow6.Cells.AddRange(new XRTableCell[] { xrTableCell17, lblAuthorizationNumber });
            xrTableRow6.Name = "xrTableRow6";
            xrTableRow6.Weight = 0.10077519379844961D;
            // 
            // xrTableCell17
            // 
            xrTableCell17.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "LastTransaction.AuthorizationNumber") });
            xrTableCell17.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            xrTableCell17.Name = "xrTableCell17";
            xrTableCell17.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell17.StylePriority.UseFont = false;
            xrTableCell17.Weight = 0.548268414229339D;
            // 
            // lblAuthorizationNumber
            // 
            lblAuthorizationNumber.BackColor = Color.SkyBlue;
            lblAuthorizationNumber.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblAuthorizationNumber.Name = "lblAuthorizationNumber";
            lblAuthorizationNumber.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            lblAuthorizationNumber.StylePriority.UseBackColor = false;
            lblAuthorizationNumber.StylePriority.UseFont = false;
            lblAuthorizationNumber.Text = "מספר אישור";
            lblAuthorizationNumber.Weight = 0.388430792486985D;
            // 
            // xrTableRow7
            // 
            xrTableRow7.Cells.AddRange(new XRTableCell[] { xrTableCell20, lblDate });
            xrTableRow7.Name = "xrTableRow7";
            xrTableRow7.Weight = 0.10077519379844961D;
            // 
            // xrTableCell20
            // 
            xrTableCell20.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "LastTransaction.TransactionDate", "{0:dd/MM/yyyy HH:mm}") });
            xrTableCell20.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            xrTableCell20.Name = "xrTableCell20";
            xrTableCell20.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell20.StylePriority.UseFont = false;
            xrTableCell20.Weight = 0.548268414229339D;
            // 
            // lblDate
            // 
            lblDate.BackColor = Color.SkyBlue;
            lblDate.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblDate.Name = "lblDate";
            lblDate.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            lblDate.StylePriority.UseBackColor = false;
            lblDate.StylePriority.UseFont = false;
            lblDate.Text = "תאריך ושעה";
            lblDate.Weight = 0.388430792486985D;
            // 
            // xrTableRow8
            // 
            xrTableRow8.Cells.AddRange(new XRTableCell[] { lblService, lblServiceType });
            xrTableRow8.Name = "xrTableRow8";
            xrTableRow8.Weight = 0.10077519379844961D;
            // 
            // lblService
            // 
            lblService.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblService.Name = "lblService";
            lblService.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            lblService.StylePriority.UseFont = false;
            lblService.Weight = 0.548268414229339D;
            // 
            // lblServiceType
            // 
            lblServiceType.BackColor = Color.SkyBlue;
            lblServiceType.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblServiceType.Name = "lblServiceType";
            lblServiceType.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            lblServiceType.StylePriority.UseBackColor = false;
            lblServiceType.StylePriority.UseFont = false;
            lblServiceType.Text = "סוג שירות";
            lblServiceType.Weight = 0.388430792486985D;
            // 
            // xrTableRow9
            // 
            xrTableRow9.Cells.AddRange(new XRTableCell[] { xrTableCell26, lblBankNumber });
            xrTableRow9.Name = "xrTableRow9";
            xrTableRow9.Weight = 0.10077519379844961D;
            // 
            // xrTableCell26
            // 
            xrTableCell26.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "LastTransaction.BankNumber") });
            xrTableCell26.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            xrTableCell26.Name = "xrTableCell26";
            xrTableCell26.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell26.StylePriority.UseFont = false;
            xrTableCell26.Weight = 0.548268414229339D;
            // 
            // lblBankNumber
            // 
            lblBankNumber.BackColor = Color.SkyBlue;
            lblBankNumber.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblBankNumber.Name = "lblBankNumber";
            lblBankNumber.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            lblBankNumber.StylePriority.UseBackColor = false;
            lblBankNumber.StylePriority.UseFont = false;
            lblBankNumber.Text = "בנק";
            lblBankNumber.Weight = 0.388430792486985D;
            // 
            // xrTableRow4
            // 
            xrTableRow4.Cells.AddRange(new XRTableCell[] { xrTableCell11, lblBranchNumber });
            xrTableRow4.Name = "xrTableRow4";
            xrTableRow4.Weight = 0.10077519379844961D;
            // 
            // xrTableCell11
            // 
            xrTableCell11.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "LastTransaction.BranchNumber") });
            xrTableCell11.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            xrTableCell11.Name = "xrTableCell11";
            xrTableCell11.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell11.StylePriority.UseFont = false;
            xrTableCell11.Weight = 0.548268414229339D;
            // 
            // lblBranchNumber
            // 
            lblBranchNumber.BackColor = Color.SkyBlue;
            lblBranchNumber.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblBranchNumber.Name = "lblBranchNumber";
            lblBranchNumber.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            lblBranchNumber.StylePriority.UseBackColor = false;
            lblBranchNumber.StylePriority.UseFont = false;
            lblBranchNumber.Text = "סניף";
            lblBranchNumber.Weight = 0.388430792486985D;
            // 
            // xrTableRow3
            // 
            xrTableRow3.Cells.AddRange(new XRTableCell[] { xrTableCell8, lblAccountNumber });
            xrTableRow3.Name = "xrTableRow3";
            xrTableRow3.Weight = 0.09689922480620156D;
            // 
            // xrTableCell8
            // 
            xrTableCell8.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "LastTransaction.AccountNumber") });
            xrTableCell8.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            xrTableCell8.Name = "xrTableCell8";
            xrTableCell8.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell8.StylePriority.UseFont = false;
            xrTableCell8.Text = "xrTableCell8";
            xrTableCell8.Weight = 0.548268414229339D;
            // 
            // lblAccountNumber
            // 
            lblAccountNumber.BackColor = Color.SkyBlue;
            lblAccountNumber.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblAccountNumber.Name = "lblAccountNumber";
            lblAccountNumber.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            lblAccountNumber.StylePriority.UseBackColor = false;
            lblAccountNumber.StylePriority.UseFont = false;
            lblAccountNumber.Text = "חשבון";
            lblAccountNumber.Weight = 0.388430792486985D;
            // 
            // xrTableRow13
            // 
            xrTableRow13.Cells.AddRange(new XRTableCell[] { xrTableCell1, lblIdentityNumber });
            xrTableRow13.Name = "xrTableRow13";
            xrTableRow13.Weight = 0.09689922480620156D;
            // 
            // xrTableCell1
            // 
            xrTableCell1.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "LastTransaction.IdentityNumber") });
            xrTableCell1.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            xrTableCell1.Name = "xrTableCell1";
            xrTableCell1.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell1.StylePriority.UseFont = false;
            xrTableCell1.Weight = 0.548268414229339D;
            // 
            // lblIdentityNumber
            // 
            lblIdentityNumber.BackColor = Color.SkyBlue;
            lblIdentityNumber.Font = new Font("Arial", 12F, FontStyle.Bold);
            lblIdentityNumber.Name = "lblIdentityNumber";
            lblIdentityNumber.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            lblIdentityNumber.StylePriority.UseBackColor = false;
            lblIdentityNumber.StylePriority.UseFont = false;
            lblIdentityNumber.Text = "תעודת זהות";
            lblIdentityNumber.Weight = 0.388430792486985D;
            // 
            // xrTable2
            // 
            xrTable2.BackColor = Color.LightSteelBlue;
            xrTable2.Borders = BorderSide.All;
            xrTable2.Font = new Font("Times New Roman", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            xrTable2.LocationFloat = new DevExpress.Utils.PointFloat(87.16666F, 0F);
            xrTable2.Name = "xrTable2";
            xrTable2.Rows.AddRange(new XRTableRow[] { xrTableRow10 });
            xrTable2.SizeF = new SizeF(562.8334F, 33F);
            xrTable2.StylePriority.UseBackColor = false;
            xrTable2.StylePriority.UseBorders = false;
            xrTable2.StylePriority.UseFont = false;
            xrTable2.StylePriority.UseTextAlignment = false;
            xrTable2.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // xrTableRow10
            // 
            xrTableRow10.Cells.AddRange(new XRTableCell[] { lblDueDate, lblSum, lblPaymentNumber });
            xrTableRow10.Name = "xrTableRow10";
            xrTableRow10.Weight = 1D;
            // 
            // lblDueDate
            // 
            lblDueDate.BackColor = Color.SkyBlue;
            lblDueDate.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblDueDate.Name = "lblDueDate";
            lblDueDate.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            lblDueDate.StylePriority.UseBackColor = false;
            lblDueDate.StylePriority.UseFont = false;
            lblDueDate.Text = "תאריך פרעון";
            lblDueDate.Weight = 0.24117350355487005D;
            // 
            // lblSum
            // 
            lblSum.BackColor = Color.SkyBlue;
            lblSum.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblSum.Name = "lblSum";
            lblSum.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            lblSum.StylePriority.UseBackColor = false;
            lblSum.StylePriority.UseFont = false;
            lblSum.Text = "סכום";
            lblSum.Weight = 0.37197878353320923D;
            // 
            // lblPaymentNumber
            // 
            lblPaymentNumber.BackColor = Color.SkyBlue;
            lblPaymentNumber.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblPaymentNumber.Name = "lblPaymentNumber";
            lblPaymentNumber.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            lblPaymentNumber.StylePriority.UseBackColor = false;
            lblPaymentNumber.StylePriority.UseFont = false;
            lblPaymentNumber.Text = "מספר תשלום";
            lblPaymentNumber.Weight = 0.263535163855627D;
            // 
            // GroupFooter1
            // 
            GroupFooter1.Controls.AddRange(new XRControl[] { lblCancelPurchase, lblpurchaseauthorized, xrTable4, lblDearCustomer });
            GroupFooter1.HeightF = 210F;
            GroupFooter1.Name = "GroupFooter1";
            // 
            // lblCancelPurchase
            // 
            lblCancelPurchase.Font = new Font("Arial", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblCancelPurchase.ForeColor = Color.Red;
            lblCancelPurchase.LocationFloat = new DevExpress.Utils.PointFloat(175F, 112F);
            lblCancelPurchase.Name = "lblCancelPurchase";
            lblCancelPurchase.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            lblCancelPurchase.SizeF = new SizeF(350F, 25F);
            lblCancelPurchase.StylePriority.UseFont = false;
            lblCancelPurchase.StylePriority.UseForeColor = false;
            lblCancelPurchase.StylePriority.UseTextAlignment = false;
            lblCancelPurchase.Text = "lblAUTHManually";
            lblCancelPurchase.TextAlignment = TextAlignment.MiddleCenter;
            lblCancelPurchase.Visible = false;
            // 
            // lblpurchaseauthorized
            // 
            lblpurchaseauthorized.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblpurchaseauthorized.LocationFloat = new DevExpress.Utils.PointFloat(175F, 62F);
            lblpurchaseauthorized.Multiline = true;
            lblpurchaseauthorized.Name = "lblpurchaseauthorized";
            lblpurchaseauthorized.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            lblpurchaseauthorized.SizeF = new SizeF(350F, 50F);
            lblpurchaseauthorized.StylePriority.UseFont = false;
            lblpurchaseauthorized.StylePriority.UseTextAlignment = false;
            lblpurchaseauthorized.Text = "* * *  עסקה אושרה * * *\r\nתודה ולהתראות";
            lblpurchaseauthorized.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // xrTable4
            // 
            xrTable4.Borders = BorderSide.All;
            xrTable4.LocationFloat = new DevExpress.Utils.PointFloat(242F, 33F);
            xrTable4.Name = "xrTable4";
            xrTable4.Rows.AddRange(new XRTableRow[] { xrTableRow12 });
            xrTable4.SizeF = new SizeF(407.9999F, 25F);
            xrTable4.StylePriority.UseBorders = false;
            xrTable4.StylePriority.UseTextAlignment = false;
            xrTable4.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // xrTableRow12
            // 
            xrTableRow12.Cells.AddRange(new XRTableCell[] { xrTableCell38, lblTotalTitle });
            xrTableRow12.Name = "xrTableRow12";
            xrTableRow12.Weight = 1D;
            // 
            // xrTableCell38
            // 
            xrTableCell38.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "LastTransaction.TotalAmount", "{0:₪ #,#.00}") });
            xrTableCell38.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            xrTableCell38.Name = "xrTableCell38";
            xrTableCell38.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell38.StylePriority.UseFont = false;
            xrTableCell38.Weight = 0.7533452367933016D;
            // 
            // lblTotalTitle
            // 
            lblTotalTitle.BackColor = Color.SkyBlue;
            lblTotalTitle.Font = new Font("Arial", 12F, FontStyle.Bold);
            lblTotalTitle.Name = "lblTotalTitle";
            lblTotalTitle.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            lblTotalTitle.StylePriority.UseBackColor = false;
            lblTotalTitle.StylePriority.UseFont = false;
            lblTotalTitle.Text = "סה\"כ";
            lblTotalTitle.Weight = 0.5337208648585371D;
            // 
            // lblDearCustomer
            // 
            lblDearCustomer.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblDearCustomer.LocationFloat = new DevExpress.Utils.PointFloat(8F, 146F);
            lblDearCustomer.Multiline = true;
            lblDearCustomer.Name = "lblDearCustomer";
            lblDearCustomer.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            lblDearCustomer.SizeF = new SizeF(707F, 62F);
            lblDearCustomer.StylePriority.UseFont = false;
            lblDearCustomer.StylePriority.UseTextAlignment = false;
            lblDearCustomer.Text = resources.GetString("lblDearCustomer.Text");
            lblDearCustomer.TextAlignment = TextAlignment.MiddleRight;
            // 
            // CheckAmountShkalim
            // 
            CheckAmountShkalim.DataMember = "Checks";
            CheckAmountShkalim.Expression = "[CheckAmount] / 100.0";
            CheckAmountShkalim.Name = "CheckAmountShkalim";
            // 
            // TotalAmountShkalim
            // 
            TotalAmountShkalim.DataMember = "LastTransaction";
            TotalAmountShkalim.Expression = "[TotalAmount] / 100";
            TotalAmountShkalim.Name = "TotalAmountShkalim";
            // 
            // DetailReport
            // 
            DetailReport.Bands.AddRange(new Band[] { Detail1, GroupHeader2, GroupFooter2 });
            DetailReport.DataMember = "Checks";
            DetailReport.Level = 0;
            DetailReport.Name = "DetailReport";
            // 
            // Detail1
            // 
            Detail1.Controls.AddRange(new XRControl[] { xrTable3 });
            Detail1.HeightF = 25F;
            Detail1.Name = "Detail1";
            // 
            // GroupHeader2
            // 
            GroupHeader2.Controls.AddRange(new XRControl[] { xrTable2 });
            GroupHeader2.HeightF = 33F;
            GroupHeader2.Name = "GroupHeader2";
            // 
            // GroupFooter2
            // 
            GroupFooter2.HeightF = 19.83334F;
            GroupFooter2.Name = "GroupFooter2";
            // 
            // topMarginBand1
            // 
            topMarginBand1.HeightF = 50F;
            topMarginBand1.Name = "topMarginBand1";
            // 
            // bottomMarginBand1
            // 
            bottomMarginBand1.HeightF = 50F;
            bottomMarginBand1.Name = "bottomMarginBand1";
            // 
            // xrControlStyle1
            // 
            xrControlStyle1.Name = "xrControlStyle1";
            xrControlStyle1.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // xrControlStyle2
            // 
            xrControlStyle2.Name = "xrControlStyle2";
            xrControlStyle2.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // xrTableRow14
            // 
            xrTableRow14.Cells.AddRange(new XRTableCell[] { xrTableCell3, lblGurantorID });
            xrTableRow14.Name = "xrTableRow14";
            xrTableRow14.Weight = 0.09689922480620156D;
            // 
            // xrTableCell3
            // 
            xrTableCell3.DataBindings.AddRange(new XRBinding[] { new XRBinding("Text", null, "LastTransaction.GurantorIdentityNumber") });
            xrTableCell3.Font = new Font("Arial", 9.75F, FontStyle.Bold);
            xrTableCell3.Name = "xrTableCell3";
            xrTableCell3.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell3.StylePriority.UseFont = false;
            xrTableCell3.StylePriority.UsePadding = false;
            xrTableCell3.Weight = 0.548268414229339D;
            // 
            // lblGurantorID
            // 
            lblGurantorID.BackColor = Color.SkyBlue;
            lblGurantorID.Font = new Font("Arial", 12F, FontStyle.Bold);
            lblGurantorID.Name = "lblGurantorID";
            lblGurantorID.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            lblGurantorID.StylePriority.UseBackColor = false;
            lblGurantorID.StylePriority.UseFont = false;
            lblGurantorID.StylePriority.UsePadding = false;
            lblGurantorID.Text = "ת.ז. ערב";
            lblGurantorID.Weight = 0.388430792486985D;
            // 
            // HokPurchaseTransactionReport
            // 
            Bands.AddRange(new Band[] { Detail, PageHeader, PageFooter, ReportHeader, GroupHeader1, GroupFooter1, DetailReport, topMarginBand1, bottomMarginBand1 });
            CalculatedFields.AddRange(new CalculatedField[] { CheckAmountShkalim, TotalAmountShkalim });
            DataSourceSchema = resources.GetString("$this.DataSourceSchema");
            Font = new Font("Times New Roman", 9.75F);
            Margins = new System.Drawing.Printing.Margins(50, 50, 50, 50);
            PageHeight = 1169;
            PageWidth = 827;
            PaperKind = System.Drawing.Printing.PaperKind.A4;
            StyleSheet.AddRange(new XRControlStyle[] { xrControlStyle1, xrControlStyle2 });
            Version = "15.2";
            ((ISupportInitialize)xrTable3).EndInit();
            ((ISupportInitialize)pictureBox1).EndInit();
            ((ISupportInitialize)xrTable1).EndInit();
            ((ISupportInitialize)xrTable2).EndInit();
            ((ISupportInitialize)xrTable4).EndInit();
            ((ISupportInitialize)this).EndInit();
        }
    }
}
