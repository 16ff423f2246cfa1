using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraLayout;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Miberex 
{
  public partial class Main : XtraForm, IForm
  {
    #region Code for Form
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
      this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
      this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
      this.groupAuthorization = new DevExpress.XtraEditors.GroupControl();
      this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
      this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.grpAuthorization = new System.Windows.Forms.GroupBox();
      this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
      this.pnlAuthorizationNumber = new System.Windows.Forms.Panel();
      this.txtAuthorizationNumber = new DevExpress.XtraEditors.TextEdit();
      this.lblAuthorizationNumber = new System.Windows.Forms.Label();
      this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
      this.lblMessage = new DevExpress.XtraEditors.LabelControl();
      this.btnSendTransaction = new DevExpress.XtraEditors.SimpleButton();
      this.groupPurchaseDetails = new DevExpress.XtraEditors.GroupControl();
      this.layoutControl7 = new DevExpress.XtraLayout.LayoutControl();
      this.layoutControlGroup7 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.grpPurchaseDetails = new System.Windows.Forms.GroupBox();
      this.GridPayments = new DevExpress.XtraGrid.GridControl();
      this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.pnlPhoneNumberShadow = new System.Windows.Forms.Panel();
      this.lblPhoneNumberShadow = new System.Windows.Forms.Label();
      this.txtPhoneNumberShadow = new DevExpress.XtraEditors.TextEdit();
      this.pnlHouseNumber = new System.Windows.Forms.Panel();
      this.lblHouseNumber = new System.Windows.Forms.Label();
      this.txtHouseNumber = new DevExpress.XtraEditors.TextEdit();
      this.pnlStreets = new System.Windows.Forms.Panel();
      this.lblStreets = new System.Windows.Forms.Label();
      this.lkpStreets = new DevExpress.XtraEditors.LookUpEdit();
      this.pnlCities = new System.Windows.Forms.Panel();
      this.lblCities = new System.Windows.Forms.Label();
      this.lkpCities = new DevExpress.XtraEditors.LookUpEdit();
      this.pnlCustomerLastName = new System.Windows.Forms.Panel();
      this.lblCustomerLastName = new System.Windows.Forms.Label();
      this.txtCustomerLastName = new DevExpress.XtraEditors.TextEdit();
      this.pnlCustomerFirstName = new System.Windows.Forms.Panel();
      this.lblCustomerFirstName = new System.Windows.Forms.Label();
      this.txtCustomerFirstName = new DevExpress.XtraEditors.TextEdit();
      this.pnlDateCombo = new System.Windows.Forms.Panel();
      this.lblDateCombo = new System.Windows.Forms.Label();
      this.cmbDateShadow = new DevExpress.XtraEditors.ComboBoxEdit();
      this.pnlVehicleYear = new System.Windows.Forms.Panel();
      this.lblVehicleYear = new System.Windows.Forms.Label();
      this.cmbVehicleYear = new DevExpress.XtraEditors.ComboBoxEdit();
      this.pnlCarNumber = new System.Windows.Forms.Panel();
      this.lblCarNumber = new System.Windows.Forms.Label();
      this.txtCarNumber = new DevExpress.XtraEditors.TextEdit();
      this.pnlOrderNumber = new System.Windows.Forms.Panel();
      this.lblOrderNumber = new System.Windows.Forms.Label();
      this.txtOrderNumber = new DevExpress.XtraEditors.TextEdit();
      this.pnlCustomerNumber = new System.Windows.Forms.Panel();
      this.lblCustomerNumber = new System.Windows.Forms.Label();
      this.txtCustomerNumber = new DevExpress.XtraEditors.TextEdit();
      this.pnlPhoneNumber = new System.Windows.Forms.Panel();
      this.lblPhoneNumber = new System.Windows.Forms.Label();
      this.txtPhoneNumber = new DevExpress.XtraEditors.TextEdit();
      this.pnlCompanyName = new System.Windows.Forms.Panel();
      this.lblCompanyName = new System.Windows.Forms.Label();
      this.txtCompanyName = new DevExpress.XtraEditors.TextEdit();
      this.pnlGuarentorIdentity = new System.Windows.Forms.Panel();
      this.lblGuarentorIdentity = new System.Windows.Forms.Label();
      this.txtGuarentyID = new DevExpress.XtraEditors.TextEdit();
      this.pnlIdentity = new System.Windows.Forms.Panel();
      this.lblIdentity = new System.Windows.Forms.Label();
      this.txtCustomerID = new DevExpress.XtraEditors.TextEdit();
      this.pnlAccount = new System.Windows.Forms.Panel();
      this.lblAccount = new System.Windows.Forms.Label();
      this.txtAccount = new DevExpress.XtraEditors.TextEdit();
      this.pnlBranchNumber = new System.Windows.Forms.Panel();
      this.lblBranchNumber = new System.Windows.Forms.Label();
      this.txtBranchNumber = new DevExpress.XtraEditors.TextEdit();
      this.pnlBankNumber = new System.Windows.Forms.Panel();
      this.lblBankNumber = new System.Windows.Forms.Label();
      this.txtBankNumber = new DevExpress.XtraEditors.TextEdit();
      this.pnlLastPaymentSum = new System.Windows.Forms.Panel();
      this.lblLastPaymentSum = new System.Windows.Forms.Label();
      this.txtLastPaymentSum = new DevExpress.XtraEditors.TextEdit();
      this.pnlDate = new System.Windows.Forms.Panel();
      this.lblDate = new System.Windows.Forms.Label();
      this.txtDate = new DevExpress.XtraEditors.DateEdit();
      this.pnlCheckNumber = new System.Windows.Forms.Panel();
      this.lblCheckNumber = new System.Windows.Forms.Label();
      this.txtCheckNumber = new DevExpress.XtraEditors.TextEdit();
      this.pnlCheckSum = new System.Windows.Forms.Panel();
      this.lblCheckSum = new System.Windows.Forms.Label();
      this.txtCheckSum = new DevExpress.XtraEditors.TextEdit();
      this.pnlNumberOfPayments = new System.Windows.Forms.Panel();
      this.lblNumberOfPayments = new System.Windows.Forms.Label();
      this.txtNumberOfPayments = new DevExpress.XtraEditors.ComboBoxEdit();
      this.pnlPurchaseSum = new System.Windows.Forms.Panel();
      this.lblPurchaseSum = new System.Windows.Forms.Label();
      this.txtPurchaseSum = new DevExpress.XtraEditors.TextEdit();
      this.lblTestEnv = new System.Windows.Forms.Label();
      this.ckbHokPurchaseType = new DevExpress.XtraEditors.CheckButton();
      this.ckbCheckPurchaseType = new DevExpress.XtraEditors.CheckButton();
      this.groupErnIsrael = new DevExpress.XtraEditors.GroupControl();
      this.layoutControl8 = new DevExpress.XtraLayout.LayoutControl();
      this.picLineSeperatorRetailerDetailsHeader = new DevExpress.XtraEditors.PictureEdit();
      this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
      this.imageList1 = new System.Windows.Forms.ImageList(this.components);
      this.barUpdateParameters = new DevExpress.XtraBars.BarButtonItem();
      this.barConfigParameters = new DevExpress.XtraBars.BarButtonItem();
      this.barAbout = new DevExpress.XtraBars.BarButtonItem();
      this.barExit = new DevExpress.XtraBars.BarButtonItem();
      this.barClearScreen = new DevExpress.XtraBars.BarButtonItem();
      this.barEndDayReport = new DevExpress.XtraBars.BarButtonItem();
      this.barLastReport = new DevExpress.XtraBars.BarButtonItem();
      this.barCancelPurchase = new DevExpress.XtraBars.BarButtonItem();
      this.barRefresh = new DevExpress.XtraBars.BarButtonItem();
      this.barAutomaticUpdate = new DevExpress.XtraBars.BarButtonItem();
      this.barReportDialog = new DevExpress.XtraBars.BarButtonItem();
      this.barLanguage = new DevExpress.XtraBars.BarListItem();
      this.barUIDesigner = new DevExpress.XtraBars.BarListItem();
      this.btnUpdatePurchase = new DevExpress.XtraBars.BarButtonItem();
      this.barUpdateCitiesAndStreets = new DevExpress.XtraBars.BarButtonItem();
      this.imageList2 = new System.Windows.Forms.ImageList(this.components);
      this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
      this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
      this.picLineSeperatorRetailerDetails = new DevExpress.XtraEditors.PictureEdit();
      this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
      this.lblEmpty = new DevExpress.XtraEditors.LabelControl();
      this.lblRetailerID = new System.Windows.Forms.Label();
      this.lblRetailerIdentity = new DevExpress.XtraEditors.LabelControl();
      this.label4 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
      this.lblPhone = new System.Windows.Forms.Label();
      this.lblFax = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.layoutControlGroup8 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
      this.lblContactERN = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
      this.lblRetailerDetails = new DevExpress.XtraLayout.LayoutControlItem();
      this.lblLineSeperatorRetailerDetails = new DevExpress.XtraLayout.LayoutControlItem();
      this.lblLineSeperatorRetailerDetailsHeader = new DevExpress.XtraLayout.LayoutControlItem();
      this.groupSystemMessages = new DevExpress.XtraEditors.GroupControl();
      this.layoutControl6 = new DevExpress.XtraLayout.LayoutControl();
      this.pictureEdit2 = new DevExpress.XtraEditors.PictureEdit();
      this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
      this.lblVisitSite = new System.Windows.Forms.Label();
      this.layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
      this.lblLineSystemMessage = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem38 = new DevExpress.XtraLayout.LayoutControlItem();
      this.imageList3 = new System.Windows.Forms.ImageList(this.components);
      this.dataSet1BindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.simpleButton7 = new DevExpress.XtraEditors.SimpleButton();
      this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
      this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
      this.layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
      this.groupControl5 = new DevExpress.XtraEditors.GroupControl();
      this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
      this.simpleLabelItem9 = new DevExpress.XtraLayout.SimpleLabelItem();
      this.simpleLabelItem10 = new DevExpress.XtraLayout.SimpleLabelItem();
      this.layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
      this.dxValidationProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
      this.barAgents = new DevExpress.XtraBars.BarButtonGroup();
      this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
      this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
      this.layoutControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
      this.panelControl2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.groupAuthorization)).BeginInit();
      this.groupAuthorization.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
      this.grpAuthorization.SuspendLayout();
      this.pnlAuthorizationNumber.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtAuthorizationNumber.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupPurchaseDetails)).BeginInit();
      this.groupPurchaseDetails.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl7)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).BeginInit();
      this.grpPurchaseDetails.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.GridPayments)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
      this.pnlPhoneNumberShadow.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtPhoneNumberShadow.Properties)).BeginInit();
      this.pnlHouseNumber.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtHouseNumber.Properties)).BeginInit();
      this.pnlStreets.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.lkpStreets.Properties)).BeginInit();
      this.pnlCities.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.lkpCities.Properties)).BeginInit();
      this.pnlCustomerLastName.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtCustomerLastName.Properties)).BeginInit();
      this.pnlCustomerFirstName.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtCustomerFirstName.Properties)).BeginInit();
      this.pnlDateCombo.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.cmbDateShadow.Properties)).BeginInit();
      this.pnlVehicleYear.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.cmbVehicleYear.Properties)).BeginInit();
      this.pnlCarNumber.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtCarNumber.Properties)).BeginInit();
      this.pnlOrderNumber.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtOrderNumber.Properties)).BeginInit();
      this.pnlCustomerNumber.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtCustomerNumber.Properties)).BeginInit();
      this.pnlPhoneNumber.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtPhoneNumber.Properties)).BeginInit();
      this.pnlCompanyName.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtCompanyName.Properties)).BeginInit();
      this.pnlGuarentorIdentity.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtGuarentyID.Properties)).BeginInit();
      this.pnlIdentity.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtCustomerID.Properties)).BeginInit();
      this.pnlAccount.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtAccount.Properties)).BeginInit();
      this.pnlBranchNumber.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtBranchNumber.Properties)).BeginInit();
      this.pnlBankNumber.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtBankNumber.Properties)).BeginInit();
      this.pnlLastPaymentSum.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtLastPaymentSum.Properties)).BeginInit();
      this.pnlDate.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtDate.Properties.CalendarTimeProperties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtDate.Properties)).BeginInit();
      this.pnlCheckNumber.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtCheckNumber.Properties)).BeginInit();
      this.pnlCheckSum.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtCheckSum.Properties)).BeginInit();
      this.pnlNumberOfPayments.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtNumberOfPayments.Properties)).BeginInit();
      this.pnlPurchaseSum.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtPurchaseSum.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupErnIsrael)).BeginInit();
      this.groupErnIsrael.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl8)).BeginInit();
      this.layoutControl8.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picLineSeperatorRetailerDetailsHeader.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.picLineSeperatorRetailerDetails.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup8)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lblContactERN)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lblRetailerDetails)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lblLineSeperatorRetailerDetails)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lblLineSeperatorRetailerDetailsHeader)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupSystemMessages)).BeginInit();
      this.groupSystemMessages.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl6)).BeginInit();
      this.layoutControl6.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureEdit2.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lblLineSystemMessage)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem38)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataSet1BindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).BeginInit();
      this.layoutControl3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem9)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem10)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
      this.SuspendLayout();
      // 
      // layoutControl1
      // 
      this.layoutControl1.BackColor = System.Drawing.Color.Transparent;
      this.layoutControl1.Controls.Add(this.panelControl2);
      this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.layoutControl1.Location = new System.Drawing.Point(0, 70);
      this.layoutControl1.Margin = new System.Windows.Forms.Padding(7);
      this.layoutControl1.Name = "layoutControl1";
      this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(796, 449, 250, 350);
      this.layoutControl1.OptionsFocus.EnableAutoTabOrder = false;
      this.layoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
      this.layoutControl1.Padding = new System.Windows.Forms.Padding(5);
      this.layoutControl1.Root = this.layoutControlGroup1;
      this.layoutControl1.Size = new System.Drawing.Size(997, 633);
      this.layoutControl1.TabIndex = 4;
      this.layoutControl1.TabStop = false;
      this.layoutControl1.Text = "layoutControl1";
      // 
      // panelControl2
      // 
      this.panelControl2.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.panelControl2.Appearance.Options.UseBackColor = true;
      this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.panelControl2.Controls.Add(this.groupAuthorization);
      this.panelControl2.Controls.Add(this.grpAuthorization);
      this.panelControl2.Controls.Add(this.groupPurchaseDetails);
      this.panelControl2.Controls.Add(this.grpPurchaseDetails);
      this.panelControl2.Controls.Add(this.lblTestEnv);
      this.panelControl2.Controls.Add(this.ckbHokPurchaseType);
      this.panelControl2.Controls.Add(this.ckbCheckPurchaseType);
      this.panelControl2.Controls.Add(this.groupErnIsrael);
      this.panelControl2.Controls.Add(this.groupSystemMessages);
      this.panelControl2.Location = new System.Drawing.Point(10, 10);
      this.panelControl2.Margin = new System.Windows.Forms.Padding(0);
      this.panelControl2.MaximumSize = new System.Drawing.Size(2600, 800);
      this.panelControl2.Name = "panelControl2";
      this.panelControl2.Size = new System.Drawing.Size(985, 621);
      this.panelControl2.TabIndex = 66;
      // 
      // groupAuthorization
      // 
      this.groupAuthorization.AllowBorderColorBlending = true;
      this.groupAuthorization.Appearance.BackColor = System.Drawing.SystemColors.Window;
      this.groupAuthorization.Appearance.BackColor2 = System.Drawing.SystemColors.Window;
      this.groupAuthorization.Appearance.BorderColor = System.Drawing.SystemColors.Window;
      this.groupAuthorization.Appearance.Image = global::Miberex.Properties.Resources.Zoom;
      this.groupAuthorization.Appearance.Options.UseBackColor = true;
      this.groupAuthorization.Appearance.Options.UseBorderColor = true;
      this.groupAuthorization.Appearance.Options.UseImage = true;
      this.groupAuthorization.AppearanceCaption.BackColor = System.Drawing.SystemColors.Window;
      this.groupAuthorization.AppearanceCaption.BorderColor = System.Drawing.Color.Transparent;
      this.groupAuthorization.AppearanceCaption.Font = new System.Drawing.Font("Calibri", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.groupAuthorization.AppearanceCaption.Options.UseBackColor = true;
      this.groupAuthorization.AppearanceCaption.Options.UseBorderColor = true;
      this.groupAuthorization.AppearanceCaption.Options.UseFont = true;
      this.groupAuthorization.AppearanceCaption.Options.UseTextOptions = true;
      this.groupAuthorization.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.groupAuthorization.CaptionImageLocation = DevExpress.Utils.GroupElementLocation.AfterText;
      this.groupAuthorization.CaptionLocation = DevExpress.Utils.Locations.Top;
      this.groupAuthorization.ContentImageAlignment = System.Drawing.ContentAlignment.MiddleRight;
      this.groupAuthorization.Controls.Add(this.layoutControl2);
      this.groupAuthorization.Location = new System.Drawing.Point(262, 476);
      this.groupAuthorization.Margin = new System.Windows.Forms.Padding(0);
      this.groupAuthorization.MaximumSize = new System.Drawing.Size(0, 440);
      this.groupAuthorization.MinimumSize = new System.Drawing.Size(719, 21);
      this.groupAuthorization.Name = "groupAuthorization";
      this.groupAuthorization.Size = new System.Drawing.Size(719, 22);
      this.groupAuthorization.TabIndex = 116;
      this.groupAuthorization.Text = "מספר אישור";
      // 
      // layoutControl2
      // 
      this.layoutControl2.Appearance.Control.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
      this.layoutControl2.BackColor = System.Drawing.SystemColors.Window;
      this.layoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.layoutControl2.Location = new System.Drawing.Point(2, 22);
      this.layoutControl2.LookAndFeel.UseDefaultLookAndFeel = false;
      this.layoutControl2.Name = "layoutControl2";
      this.layoutControl2.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1053, 102, 452, 767);
      this.layoutControl2.OptionsFocus.EnableAutoTabOrder = false;
      this.layoutControl2.OptionsView.UseDefaultDragAndDropRendering = false;
      this.layoutControl2.Root = this.layoutControlGroup2;
      this.layoutControl2.Size = new System.Drawing.Size(715, 0);
      this.layoutControl2.TabIndex = 0;
      this.layoutControl2.TabStop = false;
      this.layoutControl2.Text = "layoutControl2";
      // 
      // layoutControlGroup2
      // 
      this.layoutControlGroup2.AllowBorderColorBlending = true;
      this.layoutControlGroup2.CustomizationFormText = "layoutControlGroup7";
      this.layoutControlGroup2.DefaultLayoutType = DevExpress.XtraLayout.Utils.LayoutType.Horizontal;
      this.layoutControlGroup2.GroupBordersVisible = false;
      this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
      this.layoutControlGroup2.Name = "Root";
      this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
      this.layoutControlGroup2.Size = new System.Drawing.Size(698, 1);
      this.layoutControlGroup2.TextVisible = false;
      // 
      // grpAuthorization
      // 
      this.grpAuthorization.Controls.Add(this.btnCancel);
      this.grpAuthorization.Controls.Add(this.pnlAuthorizationNumber);
      this.grpAuthorization.Controls.Add(this.panelControl1);
      this.grpAuthorization.Controls.Add(this.lblMessage);
      this.grpAuthorization.Controls.Add(this.btnSendTransaction);
      this.grpAuthorization.Location = new System.Drawing.Point(262, 494);
      this.grpAuthorization.Name = "grpAuthorization";
      this.grpAuthorization.Size = new System.Drawing.Size(719, 126);
      this.grpAuthorization.TabIndex = 115;
      this.grpAuthorization.TabStop = false;
      // 
      // btnCancel
      // 
      this.btnCancel.Appearance.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold);
      this.btnCancel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.btnCancel.Appearance.Options.UseFont = true;
      this.btnCancel.Appearance.Options.UseForeColor = true;
      this.btnCancel.AppearanceHovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.btnCancel.AppearanceHovered.Options.UseForeColor = true;
      this.btnCancel.Image = global::Miberex.Properties.Resources.x_medium;
      this.btnCancel.ImageIndex = 12;
      this.btnCancel.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
      this.btnCancel.Location = new System.Drawing.Point(279, 15);
      this.btnCancel.MaximumSize = new System.Drawing.Size(0, 52);
      this.btnCancel.MinimumSize = new System.Drawing.Size(82, 52);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(82, 52);
      this.btnCancel.TabIndex = 110;
      this.btnCancel.Text = "יציאה";
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // pnlAuthorizationNumber
      // 
      this.pnlAuthorizationNumber.Controls.Add(this.txtAuthorizationNumber);
      this.pnlAuthorizationNumber.Controls.Add(this.lblAuthorizationNumber);
      this.pnlAuthorizationNumber.Location = new System.Drawing.Point(440, 12);
      this.pnlAuthorizationNumber.Name = "pnlAuthorizationNumber";
      this.pnlAuthorizationNumber.Size = new System.Drawing.Size(267, 49);
      this.pnlAuthorizationNumber.TabIndex = 109;
      // 
      // txtAuthorizationNumber
      // 
      this.txtAuthorizationNumber.EditValue = "";
      this.txtAuthorizationNumber.Enabled = false;
      this.txtAuthorizationNumber.Location = new System.Drawing.Point(4, 19);
      this.txtAuthorizationNumber.Name = "txtAuthorizationNumber";
      this.txtAuthorizationNumber.Properties.Appearance.BackColor = System.Drawing.Color.PaleGreen;
      this.txtAuthorizationNumber.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txtAuthorizationNumber.Properties.Appearance.Options.UseBackColor = true;
      this.txtAuthorizationNumber.Properties.Appearance.Options.UseFont = true;
      this.txtAuthorizationNumber.Properties.Mask.EditMask = "\\d{0,11}";
      this.txtAuthorizationNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      this.txtAuthorizationNumber.Properties.MaxLength = 11;
      this.txtAuthorizationNumber.Size = new System.Drawing.Size(259, 26);
      this.txtAuthorizationNumber.TabIndex = 80;
      this.txtAuthorizationNumber.TextChanged += new System.EventHandler(this.txtAuthorizationNumber_TextChanged);
      this.txtAuthorizationNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAuthorizationNumber_KeyDown);
      // 
      // lblAuthorizationNumber
      // 
      this.lblAuthorizationNumber.AutoSize = true;
      this.lblAuthorizationNumber.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
      this.lblAuthorizationNumber.Location = new System.Drawing.Point(192, 3);
      this.lblAuthorizationNumber.Name = "lblAuthorizationNumber";
      this.lblAuthorizationNumber.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
      this.lblAuthorizationNumber.Size = new System.Drawing.Size(74, 13);
      this.lblAuthorizationNumber.TabIndex = 79;
      this.lblAuthorizationNumber.Text = "מספר אישור";
      this.lblAuthorizationNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // panelControl1
      // 
      this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.panelControl1.Location = new System.Drawing.Point(7, 75);
      this.panelControl1.Name = "panelControl1";
      this.panelControl1.Size = new System.Drawing.Size(263, 41);
      this.panelControl1.TabIndex = 108;
      // 
      // lblMessage
      // 
      this.lblMessage.Appearance.Font = new System.Drawing.Font("Calibri", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblMessage.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lblMessage.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.lblMessage.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
      this.lblMessage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.lblMessage.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
      this.lblMessage.Location = new System.Drawing.Point(279, 73);
      this.lblMessage.Name = "lblMessage";
      this.lblMessage.Size = new System.Drawing.Size(429, 41);
      this.lblMessage.TabIndex = 107;
      // 
      // btnSendTransaction
      // 
      this.btnSendTransaction.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(112)))), ((int)(((byte)(174)))));
      this.btnSendTransaction.Appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(132)))), ((int)(((byte)(162)))));
      this.btnSendTransaction.Appearance.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold);
      this.btnSendTransaction.Appearance.ForeColor = System.Drawing.Color.White;
      this.btnSendTransaction.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("btnSendTransaction.Appearance.Image")));
      this.btnSendTransaction.Appearance.Options.UseBackColor = true;
      this.btnSendTransaction.Appearance.Options.UseFont = true;
      this.btnSendTransaction.Appearance.Options.UseForeColor = true;
      this.btnSendTransaction.Appearance.Options.UseImage = true;
      this.btnSendTransaction.Appearance.Options.UseTextOptions = true;
      this.btnSendTransaction.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
      this.btnSendTransaction.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
      this.btnSendTransaction.AppearanceDisabled.Image = ((System.Drawing.Image)(resources.GetObject("btnSendTransaction.AppearanceDisabled.Image")));
      this.btnSendTransaction.AppearanceDisabled.Options.UseForeColor = true;
      this.btnSendTransaction.AppearanceDisabled.Options.UseImage = true;
      this.btnSendTransaction.AppearanceHovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.btnSendTransaction.AppearanceHovered.Options.UseForeColor = true;
      this.btnSendTransaction.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.btnSendTransaction.Image = ((System.Drawing.Image)(resources.GetObject("btnSendTransaction.Image")));
      this.btnSendTransaction.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
      this.btnSendTransaction.Location = new System.Drawing.Point(7, 15);
      this.btnSendTransaction.Margin = new System.Windows.Forms.Padding(5);
      this.btnSendTransaction.MaximumSize = new System.Drawing.Size(247, 52);
      this.btnSendTransaction.MinimumSize = new System.Drawing.Size(247, 52);
      this.btnSendTransaction.Name = "btnSendTransaction";
      this.btnSendTransaction.Size = new System.Drawing.Size(247, 52);
      this.btnSendTransaction.TabIndex = 106;
      this.btnSendTransaction.Text = "שדר עסקה";
      this.btnSendTransaction.Click += new System.EventHandler(this.btnSendTransaction_Click);
      this.btnSendTransaction.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnSendTransaction_KeyDown);
      // 
      // groupPurchaseDetails
      // 
      this.groupPurchaseDetails.AllowBorderColorBlending = true;
      this.groupPurchaseDetails.Appearance.BackColor = System.Drawing.SystemColors.Window;
      this.groupPurchaseDetails.Appearance.BackColor2 = System.Drawing.SystemColors.Window;
      this.groupPurchaseDetails.Appearance.BorderColor = System.Drawing.SystemColors.Window;
      this.groupPurchaseDetails.Appearance.Image = global::Miberex.Properties.Resources.Zoom;
      this.groupPurchaseDetails.Appearance.Options.UseBackColor = true;
      this.groupPurchaseDetails.Appearance.Options.UseBorderColor = true;
      this.groupPurchaseDetails.Appearance.Options.UseImage = true;
      this.groupPurchaseDetails.AppearanceCaption.BackColor = System.Drawing.SystemColors.Window;
      this.groupPurchaseDetails.AppearanceCaption.BorderColor = System.Drawing.Color.Transparent;
      this.groupPurchaseDetails.AppearanceCaption.Font = new System.Drawing.Font("Calibri", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.groupPurchaseDetails.AppearanceCaption.Options.UseBackColor = true;
      this.groupPurchaseDetails.AppearanceCaption.Options.UseBorderColor = true;
      this.groupPurchaseDetails.AppearanceCaption.Options.UseFont = true;
      this.groupPurchaseDetails.AppearanceCaption.Options.UseTextOptions = true;
      this.groupPurchaseDetails.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.groupPurchaseDetails.CaptionImageLocation = DevExpress.Utils.GroupElementLocation.AfterText;
      this.groupPurchaseDetails.CaptionLocation = DevExpress.Utils.Locations.Top;
      this.groupPurchaseDetails.ContentImageAlignment = System.Drawing.ContentAlignment.MiddleRight;
      this.groupPurchaseDetails.Controls.Add(this.layoutControl7);
      this.groupPurchaseDetails.Location = new System.Drawing.Point(262, 37);
      this.groupPurchaseDetails.Margin = new System.Windows.Forms.Padding(0);
      this.groupPurchaseDetails.MaximumSize = new System.Drawing.Size(0, 440);
      this.groupPurchaseDetails.MinimumSize = new System.Drawing.Size(719, 21);
      this.groupPurchaseDetails.Name = "groupPurchaseDetails";
      this.groupPurchaseDetails.Size = new System.Drawing.Size(719, 21);
      this.groupPurchaseDetails.TabIndex = 113;
      this.groupPurchaseDetails.Text = "פרטי עסקה";
      // 
      // layoutControl7
      // 
      this.layoutControl7.Appearance.Control.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
      this.layoutControl7.BackColor = System.Drawing.SystemColors.Window;
      this.layoutControl7.Dock = System.Windows.Forms.DockStyle.Fill;
      this.layoutControl7.Location = new System.Drawing.Point(2, 22);
      this.layoutControl7.LookAndFeel.UseDefaultLookAndFeel = false;
      this.layoutControl7.Name = "layoutControl7";
      this.layoutControl7.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1053, 102, 452, 767);
      this.layoutControl7.OptionsFocus.EnableAutoTabOrder = false;
      this.layoutControl7.OptionsView.UseDefaultDragAndDropRendering = false;
      this.layoutControl7.Root = this.layoutControlGroup7;
      this.layoutControl7.Size = new System.Drawing.Size(715, 0);
      this.layoutControl7.TabIndex = 0;
      this.layoutControl7.TabStop = false;
      this.layoutControl7.Text = "layoutControl7";
      // 
      // layoutControlGroup7
      // 
      this.layoutControlGroup7.AllowBorderColorBlending = true;
      this.layoutControlGroup7.CustomizationFormText = "layoutControlGroup7";
      this.layoutControlGroup7.DefaultLayoutType = DevExpress.XtraLayout.Utils.LayoutType.Horizontal;
      this.layoutControlGroup7.GroupBordersVisible = false;
      this.layoutControlGroup7.Location = new System.Drawing.Point(0, 0);
      this.layoutControlGroup7.Name = "Root";
      this.layoutControlGroup7.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
      this.layoutControlGroup7.Size = new System.Drawing.Size(698, 1);
      this.layoutControlGroup7.TextVisible = false;
      // 
      // grpPurchaseDetails
      // 
      this.grpPurchaseDetails.BackColor = System.Drawing.Color.White;
      this.grpPurchaseDetails.Controls.Add(this.GridPayments);
      this.grpPurchaseDetails.Controls.Add(this.pnlPhoneNumberShadow);
      this.grpPurchaseDetails.Controls.Add(this.pnlHouseNumber);
      this.grpPurchaseDetails.Controls.Add(this.pnlStreets);
      this.grpPurchaseDetails.Controls.Add(this.pnlCities);
      this.grpPurchaseDetails.Controls.Add(this.pnlCustomerLastName);
      this.grpPurchaseDetails.Controls.Add(this.pnlCustomerFirstName);
      this.grpPurchaseDetails.Controls.Add(this.pnlDateCombo);
      this.grpPurchaseDetails.Controls.Add(this.pnlVehicleYear);
      this.grpPurchaseDetails.Controls.Add(this.pnlCarNumber);
      this.grpPurchaseDetails.Controls.Add(this.pnlOrderNumber);
      this.grpPurchaseDetails.Controls.Add(this.pnlCustomerNumber);
      this.grpPurchaseDetails.Controls.Add(this.pnlPhoneNumber);
      this.grpPurchaseDetails.Controls.Add(this.pnlCompanyName);
      this.grpPurchaseDetails.Controls.Add(this.pnlGuarentorIdentity);
      this.grpPurchaseDetails.Controls.Add(this.pnlIdentity);
      this.grpPurchaseDetails.Controls.Add(this.pnlAccount);
      this.grpPurchaseDetails.Controls.Add(this.pnlBranchNumber);
      this.grpPurchaseDetails.Controls.Add(this.pnlBankNumber);
      this.grpPurchaseDetails.Controls.Add(this.pnlLastPaymentSum);
      this.grpPurchaseDetails.Controls.Add(this.pnlDate);
      this.grpPurchaseDetails.Controls.Add(this.pnlCheckNumber);
      this.grpPurchaseDetails.Controls.Add(this.pnlCheckSum);
      this.grpPurchaseDetails.Controls.Add(this.pnlNumberOfPayments);
      this.grpPurchaseDetails.Controls.Add(this.pnlPurchaseSum);
      this.grpPurchaseDetails.Location = new System.Drawing.Point(262, 52);
      this.grpPurchaseDetails.Name = "grpPurchaseDetails";
      this.grpPurchaseDetails.Size = new System.Drawing.Size(719, 421);
      this.grpPurchaseDetails.TabIndex = 114;
      this.grpPurchaseDetails.TabStop = false;
      // 
      // GridPayments
      // 
      this.GridPayments.Location = new System.Drawing.Point(10, 241);
      this.GridPayments.MainView = this.gridView1;
      this.GridPayments.Margin = new System.Windows.Forms.Padding(1);
      this.GridPayments.MaximumSize = new System.Drawing.Size(680, 0);
      this.GridPayments.MinimumSize = new System.Drawing.Size(700, 172);
      this.GridPayments.Name = "GridPayments";
      this.GridPayments.Padding = new System.Windows.Forms.Padding(1);
      this.GridPayments.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1});
      this.GridPayments.Size = new System.Drawing.Size(700, 172);
      this.GridPayments.TabIndex = 126;
      this.GridPayments.TabStop = false;
      this.GridPayments.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
      // 
      // gridView1
      // 
      this.gridView1.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.gridView1.Appearance.Row.Options.UseFont = true;
      this.gridView1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn4,
            this.gridColumn3,
            this.gridColumn2,
            this.gridColumn1});
      this.gridView1.CustomizationFormBounds = new System.Drawing.Rectangle(1093, 498, 210, 172);
      this.gridView1.DetailHeight = 335;
      this.gridView1.GridControl = this.GridPayments;
      this.gridView1.Name = "gridView1";
      this.gridView1.OptionsCustomization.AllowSort = false;
      this.gridView1.OptionsView.AnimationType = DevExpress.XtraGrid.Views.Base.GridAnimationType.AnimateFocusedItem;
      this.gridView1.OptionsView.ShowGroupPanel = false;
      this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
      this.gridView1.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.gridView1_ValidatingEditor);
      this.gridView1.InvalidValueException += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.gridView1_InvalidValueException);
      // 
      // gridColumn4
      // 
      this.gridColumn4.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
      this.gridColumn4.AppearanceCell.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
      this.gridColumn4.AppearanceCell.Font = new System.Drawing.Font("Calibri", 11F, System.Drawing.FontStyle.Bold);
      this.gridColumn4.AppearanceCell.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(95)))), ((int)(((byte)(95)))));
      this.gridColumn4.AppearanceCell.Options.UseBackColor = true;
      this.gridColumn4.AppearanceCell.Options.UseFont = true;
      this.gridColumn4.AppearanceCell.Options.UseForeColor = true;
      this.gridColumn4.AppearanceCell.Options.UseTextOptions = true;
      this.gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.gridColumn4.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
      this.gridColumn4.AppearanceHeader.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
      this.gridColumn4.AppearanceHeader.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold);
      this.gridColumn4.AppearanceHeader.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(95)))), ((int)(((byte)(95)))));
      this.gridColumn4.AppearanceHeader.Options.UseBackColor = true;
      this.gridColumn4.AppearanceHeader.Options.UseFont = true;
      this.gridColumn4.AppearanceHeader.Options.UseForeColor = true;
      this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn4.Caption = "תאריך פרעון";
      this.gridColumn4.DisplayFormat.FormatString = "dd/MM/yyyy";
      this.gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
      this.gridColumn4.FieldName = "DueDate";
      this.gridColumn4.Name = "gridColumn4";
      this.gridColumn4.OptionsColumn.AllowEdit = false;
      this.gridColumn4.Visible = true;
      this.gridColumn4.VisibleIndex = 0;
      this.gridColumn4.Width = 149;
      // 
      // gridColumn3
      // 
      this.gridColumn3.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
      this.gridColumn3.AppearanceCell.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
      this.gridColumn3.AppearanceCell.Font = new System.Drawing.Font("Calibri", 11F, System.Drawing.FontStyle.Bold);
      this.gridColumn3.AppearanceCell.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(95)))), ((int)(((byte)(95)))));
      this.gridColumn3.AppearanceCell.Options.UseBackColor = true;
      this.gridColumn3.AppearanceCell.Options.UseFont = true;
      this.gridColumn3.AppearanceCell.Options.UseForeColor = true;
      this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
      this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.gridColumn3.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
      this.gridColumn3.AppearanceHeader.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
      this.gridColumn3.AppearanceHeader.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold);
      this.gridColumn3.AppearanceHeader.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(95)))), ((int)(((byte)(95)))));
      this.gridColumn3.AppearanceHeader.Options.UseBackColor = true;
      this.gridColumn3.AppearanceHeader.Options.UseFont = true;
      this.gridColumn3.AppearanceHeader.Options.UseForeColor = true;
      this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn3.Caption = "סכום צ\'ק";
      this.gridColumn3.DisplayFormat.FormatString = "{0:#,#.00}";
      this.gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.gridColumn3.FieldName = "CheckSum";
      this.gridColumn3.Name = "gridColumn3";
      this.gridColumn3.OptionsColumn.AllowEdit = false;
      this.gridColumn3.Visible = true;
      this.gridColumn3.VisibleIndex = 2;
      this.gridColumn3.Width = 186;
      // 
      // gridColumn2
      // 
      this.gridColumn2.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
      this.gridColumn2.AppearanceCell.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
      this.gridColumn2.AppearanceCell.Font = new System.Drawing.Font("Calibri", 11F, System.Drawing.FontStyle.Bold);
      this.gridColumn2.AppearanceCell.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(95)))), ((int)(((byte)(95)))));
      this.gridColumn2.AppearanceCell.Options.UseBackColor = true;
      this.gridColumn2.AppearanceCell.Options.UseFont = true;
      this.gridColumn2.AppearanceCell.Options.UseForeColor = true;
      this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
      this.gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.gridColumn2.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
      this.gridColumn2.AppearanceHeader.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
      this.gridColumn2.AppearanceHeader.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold);
      this.gridColumn2.AppearanceHeader.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(95)))), ((int)(((byte)(95)))));
      this.gridColumn2.AppearanceHeader.Options.UseBackColor = true;
      this.gridColumn2.AppearanceHeader.Options.UseFont = true;
      this.gridColumn2.AppearanceHeader.Options.UseForeColor = true;
      this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn2.Caption = "מספר צ\'ק";
      this.gridColumn2.ColumnEdit = this.repositoryItemTextEdit1;
      this.gridColumn2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.gridColumn2.FieldName = "CheckNumber";
      this.gridColumn2.Name = "gridColumn2";
      this.gridColumn2.Visible = true;
      this.gridColumn2.VisibleIndex = 1;
      this.InitializeComponentPurchaseFields();
      this.InitializeComponentRibbon();
      this.InitializeComponentLayout();
    }
    #endregion

  }
}
