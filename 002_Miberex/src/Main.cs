/*
 * Builds and starts the main entry form. The constructor lays out the designer controls, shows an
 * intro dialog on first load, swaps in a pending updater executable, prunes old transaction files,
 * records the rows of input panels, loads defaults and validation, then refreshes parameters and
 * clears the screen. The PurchaseType property switches between two modes: it recolors the two
 * mode toggle buttons and then has the form update its GUI. InitializePanelsContainer stores five
 * rows of panel names in dictRowsOfPanels, each with a height and top read from the designer
 * layout, so it must run after InitializeComponent. Static fields are shared by every Main in the
 * process, and each constructor step sits in one try block whose failures are only logged.
 */
#region Namespaces

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BrabeLia;
using SydaTix;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.Utils;

using System.Collections.Generic;
using System.ComponentModel;
using System.IO.Ports;
using System.Runtime.InteropServices;
using DevExpress.XtraEditors.DXErrorProvider;
using RalnoZo;
using NorriDor;

#endregion Namespaces

namespace Miberex
{
    public partial class Main : DevExpress.XtraEditors.XtraForm, IForm
    {
        public static AutoUpdate AU;
        public static string strUnexpectedError;
        /// <summary>
        /// Matches the length of each of the first four row arrays built in
        /// InitializePanelsContainer, which hold six panel names apiece.
        /// </summary>
        const int MAX_PANELS_PER_ROW = 6;
        const int FIRST_PANEL_LEFT = 596;
        /// <summary>
        /// Set to 4 in InitializePanelsContainer. That counts the four rows of input panels and
        /// leaves out the fifth row, which holds only the payments grid.
        /// </summary>
        int MaxPanelRows;

        /// <summary>
        /// Purchase is pinned to 0, so Cancel is 1 and ConfirmationNumber is 2. Code that stores or
        /// compares the numeric value depends on this order.
        /// </summary>
        enum TransactionType 
        {
            PurchaseTransaction = 0,
            CancelTransaction,
            ConfirmationNumberTransaction
        };

        /// <summary>
        /// The kind of text shown in the system messages box.
        /// </summary>
        public enum MessageTypes
        {
            None,
            Failed,
            Success,
            System
        };

        /// <summary>
        /// Its signature matches a method that takes a message kind and its text, so such a method
        /// can be passed around as a delegate.
        /// </summary>
        private delegate void MessageDlg(MessageTypes messageType, string Message);

        /// <summary>
        /// Assigned only near the end of the constructor, after setup has run. While an earlier
        /// step is running, or if one throws, this still holds null or whichever instance was
        /// stored before.
        /// </summary>
        private static Main MainInstance;
        /// <summary>
        /// Static, so it is shared by every Main in the process. The constructor shows the intro
        /// dialog only while this is true and clears it after setup, so a later Main skips the
        /// intro. If the constructor throws before that point, the flag stays true.
        /// </summary>
        private static bool _isFirstTimeLoading = true;
        private bool _isSwiped;

        private TransactionType _transactionType;
        private string lastPurchaseType { get; set; }

        private Transaction t;
        private Transaction cancelTransaction;
        private LastTransaction lt;
        private LastTransaction ltHistory;
        private ErnParameters _ep;
        private TransactionResult tr;
        private TransactionResult CancelResult;
        private TransactionResult updateResult;
        int GetHokRequestRetCode;
        string GetHokRequestMessageOutput;
        private LocalParams lp;
        private MethodInvoker TransactionResultInvoker;
        private MethodInvoker CancelTransactionResultInvoker;
        private MethodInvoker GetHokRequestResultInvoker;
        private MethodInvoker UpdateParametersInvoker;
        private MethodInvoker SerialPortThreadInvoker;
        private MethodInvoker SetMessageInvoker;
        /// <summary>
        /// Starts at zero for each new form instance.
        /// </summary>
        private int _cancelAttempt=0;
        SerialPort port;
        bool blnIsUserChangedFirstCheckSum;
        /// <summary>
        /// The initializer only gives the field a non-null value. InitializePanelsContainer
        /// replaces it with a new dictionary keyed "1" to "5".
        /// </summary>
        private Dictionary<string, PanelRow> dictRowsOfPanels = new Dictionary<string, PanelRow>();
        /// <summary>
        /// The fixed seed 1 makes this generator yield the same sequence of numbers on every run.
        /// </summary>
        private Random random = new Random(1);
        /// <summary>
        /// Singleton shared through GetInstance. Its logger is where every catch block in this
        /// class sends exceptions.
        /// </summary>
        private GlobalObject _Global = GlobalObject.GetInstance();

        private string _webServiceUrl = string.Empty;
        private string _version = string.Empty;
        private string _shownVersion = string.Empty;
        /// <summary>
        /// Both default to the text "0" rather than to an empty string or null.
        /// </summary>
        private string _checkType = "0";
        private string _securityDigit = "0";
        private string _SerialPortString = string.Empty;
        private string _lastTransactionAuthorizationNumber = string.Empty;
        private string _PurchaseType;
        public DataTable dtCities;
        public DataTable dtFullStreets;
        public DataTable dtCityStreets;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.GroupControl groupErnIsrael;
        private DevExpress.XtraEditors.GroupControl groupSystemMessages;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraBars.BarButtonItem barUpdateParameters;
        private DevExpress.XtraBars.BarButtonItem barConfigParameters;
        private DevExpress.XtraBars.BarButtonItem barAbout;
        private DevExpress.XtraEditors.SimpleButton simpleButton7;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem9;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private DevExpress.XtraLayout.LayoutControl layoutControl8;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup8;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem38;
        private DevExpress.XtraEditors.LabelControl lblRetailerIdentity;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem barExit;
        private DevExpress.XtraBars.BarButtonItem barClearScreen;
        private DevExpress.XtraBars.BarButtonItem barEndDayReport;
        private DevExpress.XtraBars.BarButtonItem barLastReport;
        private System.Windows.Forms.ImageList imageList2;
        private DevExpress.XtraBars.BarButtonItem barCancelPurchase;
        private DevExpress.XtraBars.BarButtonItem barRefresh;
        private DevExpress.XtraBars.BarButtonItem barAutomaticUpdate;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider1;
        private DevExpress.XtraBars.BarButtonItem barReportDialog;
        private DevExpress.XtraLayout.LayoutControl layoutControl6;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private System.Windows.Forms.Label lblVisitSite;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private System.Windows.Forms.Label lblRetailerID;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.Label lblFax;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private System.Windows.Forms.ImageList imageList3;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraBars.BarListItem barLanguage;
        private DevExpress.XtraBars.BarListItem barUIDesigner;
        private DevExpress.XtraBars.BarButtonGroup barAgents;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private DevExpress.XtraBars.BarButtonItem btnUpdatePurchase;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraBars.BarButtonItem barUpdateCitiesAndStreets;
        private System.Windows.Forms.BindingSource dataSet1BindingSource;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraEditors.LabelControl lblEmpty;
        private DevExpress.XtraLayout.LayoutControlItem lblContactERN;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraLayout.LayoutControlItem lblRetailerDetails;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private DevExpress.XtraEditors.PictureEdit picLineSeperatorRetailerDetails;
        private DevExpress.XtraLayout.LayoutControlItem lblLineSeperatorRetailerDetails;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraEditors.PictureEdit pictureEdit2;
        private DevExpress.XtraLayout.LayoutControlItem lblLineSystemMessage;
        private DevExpress.XtraEditors.PictureEdit picLineSeperatorRetailerDetailsHeader;
        private DevExpress.XtraLayout.LayoutControlItem lblLineSeperatorRetailerDetailsHeader;
        private DevExpress.XtraEditors.GroupControl groupAuthorization;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private System.Windows.Forms.GroupBox grpAuthorization;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private System.Windows.Forms.Panel pnlAuthorizationNumber;
        private DevExpress.XtraEditors.TextEdit txtAuthorizationNumber;
        private System.Windows.Forms.Label lblAuthorizationNumber;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl lblMessage;
        private DevExpress.XtraEditors.SimpleButton btnSendTransaction;
        private DevExpress.XtraEditors.GroupControl groupPurchaseDetails;
        private DevExpress.XtraLayout.LayoutControl layoutControl7;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7;
        private System.Windows.Forms.GroupBox grpPurchaseDetails;
        private DevExpress.XtraGrid.GridControl GridPayments;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private System.Windows.Forms.Panel pnlPhoneNumberShadow;
        private System.Windows.Forms.Label lblPhoneNumberShadow;
        private DevExpress.XtraEditors.TextEdit txtPhoneNumberShadow;
        private System.Windows.Forms.Panel pnlHouseNumber;
        private System.Windows.Forms.Label lblHouseNumber;
        private DevExpress.XtraEditors.TextEdit txtHouseNumber;
        private System.Windows.Forms.Panel pnlStreets;
        private System.Windows.Forms.Label lblStreets;
        private DevExpress.XtraEditors.LookUpEdit lkpStreets;
        private System.Windows.Forms.Panel pnlCities;
        private System.Windows.Forms.Label lblCities;
        private DevExpress.XtraEditors.LookUpEdit lkpCities;
        private System.Windows.Forms.Panel pnlCustomerLastName;
        private System.Windows.Forms.Label lblCustomerLastName;
        private DevExpress.XtraEditors.TextEdit txtCustomerLastName;
        private System.Windows.Forms.Panel pnlCustomerFirstName;
        private System.Windows.Forms.Label lblCustomerFirstName;
        private DevExpress.XtraEditors.TextEdit txtCustomerFirstName;
        private System.Windows.Forms.Panel pnlDateCombo;
        private System.Windows.Forms.Label lblDateCombo;
        private DevExpress.XtraEditors.ComboBoxEdit cmbDateShadow;
        private System.Windows.Forms.Panel pnlVehicleYear;
        private System.Windows.Forms.Label lblVehicleYear;
        private DevExpress.XtraEditors.ComboBoxEdit cmbVehicleYear;
        private System.Windows.Forms.Panel pnlCarNumber;
        private System.Windows.Forms.Label lblCarNumber;
        private DevExpress.XtraEditors.TextEdit txtCarNumber;
        private System.Windows.Forms.Panel pnlOrderNumber;
        private System.Windows.Forms.Label lblOrderNumber;
        private DevExpress.XtraEditors.TextEdit txtOrderNumber;
        private System.Windows.Forms.Panel pnlCustomerNumber;
        private System.Windows.Forms.Label lblCustomerNumber;
        private DevExpress.XtraEditors.TextEdit txtCustomerNumber;
        private System.Windows.Forms.Panel pnlPhoneNumber;
        private System.Windows.Forms.Label lblPhoneNumber;
        private DevExpress.XtraEditors.TextEdit txtPhoneNumber;
        private System.Windows.Forms.Panel pnlCompanyName;
        private System.Windows.Forms.Label lblCompanyName;
        private DevExpress.XtraEditors.TextEdit txtCompanyName;
        private System.Windows.Forms.Panel pnlGuarentorIdentity;
        private System.Windows.Forms.Label lblGuarentorIdentity;
        private DevExpress.XtraEditors.TextEdit txtGuarentyID;
        private System.Windows.Forms.Panel pnlIdentity;
        private System.Windows.Forms.Label lblIdentity;
        private DevExpress.XtraEditors.TextEdit txtCustomerID;
        private System.Windows.Forms.Panel pnlAccount;
        private System.Windows.Forms.Label lblAccount;
        private DevExpress.XtraEditors.TextEdit txtAccount;
        private System.Windows.Forms.Panel pnlBranchNumber;
        private System.Windows.Forms.Label lblBranchNumber;
        private DevExpress.XtraEditors.TextEdit txtBranchNumber;
        private System.Windows.Forms.Panel pnlBankNumber;
        private System.Windows.Forms.Label lblBankNumber;
        private DevExpress.XtraEditors.TextEdit txtBankNumber;
        private System.Windows.Forms.Panel pnlLastPaymentSum;
        private System.Windows.Forms.Label lblLastPaymentSum;
        private DevExpress.XtraEditors.TextEdit txtLastPaymentSum;
        private System.Windows.Forms.Panel pnlDate;
        private System.Windows.Forms.Label lblDate;
        private DevExpress.XtraEditors.DateEdit txtDate;
        private System.Windows.Forms.Panel pnlCheckNumber;
        private System.Windows.Forms.Label lblCheckNumber;
        private DevExpress.XtraEditors.TextEdit txtCheckNumber;
        private System.Windows.Forms.Panel pnlCheckSum;
        private System.Windows.Forms.Label lblCheckSum;
        private DevExpress.XtraEditors.TextEdit txtCheckSum;
        private System.Windows.Forms.Panel pnlNumberOfPayments;
        private System.Windows.Forms.Label lblNumberOfPayments;
        private DevExpress.XtraEditors.ComboBoxEdit txtNumberOfPayments;
        private System.Windows.Forms.Panel pnlPurchaseSum;
        private System.Windows.Forms.Label lblPurchaseSum;
        private DevExpress.XtraEditors.TextEdit txtPurchaseSum;
        private System.Windows.Forms.Label lblTestEnv;
        private DevExpress.XtraEditors.CheckButton ckbHokPurchaseType;
        private DevExpress.XtraEditors.CheckButton ckbCheckPurchaseType;

        /// <summary>
        /// Declares a native import from user32.dll. HandleRef keeps the object that owns the
        /// handle reachable until the call returns.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", ExactSpelling = true, CharSet = CharSet.Auto)]
        public static extern IntPtr SetForeGroundWindow(HandleRef hWnd);
        /// <summary>
        /// Declares a native import that takes a raw window handle and an integer show command.
        /// </summary>
        [DllImport("coredll.dll", CharSet = CharSet.Auto)]
        private static extern bool ShowWindow(IntPtr hwnd, int nCmdShow);

        public Main()
        {
            // Every setup step below shares this one try block. Once a step throws, the remaining
            // steps are skipped, the exception is logged, and the form is still constructed, only
            // partly set up.
            try
            {
                InitializeComponent();
                Version assemblyVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                string majorVersion = assemblyVersion.Major.ToString();
                string minorVersion = assemblyVersion.Minor.ToString();
                string revision = assemblyVersion.Revision.ToString();
                string build = assemblyVersion.Build.ToString();

                _version = majorVersion + "." + minorVersion + "." + build + "." + revision;
                _shownVersion = majorVersion + "." + minorVersion;

                ribbonControl1.ToolTipController = toolTipController1;

                // The intro dialog is modal, so construction waits here until the user closes it.
                // It receives only the short major.minor version.
                if (_isFirstTimeLoading)
                {
                    Intro i = new Intro(_shownVersion);
                    i.ShowDialog();
                }

                // If a new updater file is waiting beside the executable, the old updater is
                // deleted and the new one is renamed into its place. File.Move throws when the
                // destination already exists, so the delete must come first. If the old file
                // cannot be deleted, the IOException skips the rest of the constructor.
                if (System.IO.File.Exists(AppDomain.CurrentDomain.BaseDirectory + "ErnUpdater_new.exe"))
                {                    
                    System.IO.File.Delete(AppDomain.CurrentDomain.BaseDirectory + "ErnUpdater.exe");
                    System.IO.File.Move(AppDomain.CurrentDomain.BaseDirectory + "ErnUpdater_new.exe", AppDomain.CurrentDomain.BaseDirectory + "ErnUpdater.exe");
                }  

                // Both clean-up helpers receive the same value, 35, and run before this session
                // handles any transaction.
                Utils.RemoveOldTransactionFiles(35);
                Utils.RemoveOldEndOfDayTransactionFiles(35);

                // Reads Height and Top from designer-created panels, so it depends on
                // InitializeComponent having already run.
                InitializePanelsContainer();
                LoadDefaultParameters();
                SetValidationProvider();

                // Reads the mode as left by the earlier setup. An unset _PurchaseType is null and
                // falls through to the else branch, just as any other value that is not "Check"
                // does.
                if (PurchaseType == "Check")
                {
                    txtDate.DateTime = DateTime.Now;
                }
                else
                {
                    CopyHokDateComboToCheckDateTextbox();
                }
                
                // Published only after layout, defaults and validation have been set up, so
                // anything reading MainInstance gets a form that has passed those steps.
                MainInstance = this;
                _isFirstTimeLoading = false;                

                UpdateParameters();
                ClearScreen();

                // Hidden unconditionally once setup finishes, whatever the loaded parameters
                // contain.
                barUpdateCitiesAndStreets.Visibility = BarItemVisibility.Never;
            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex);
            }
        }

        /// <summary>
        /// Only the exact, case-sensitive string "Check" selects the first branch. Any other value,
        /// including null, selects the second.
        /// </summary>
        public string PurchaseType
        {
            get
            {
                return _PurchaseType;
            }
            // The setter has no equality check. Assigning the current value again still recolors
            // the buttons and reruns UpdateGUIByPurchaseType.
            set
            {
                _PurchaseType = value;
                
                // In the "Check" mode the Hok toggle is marked checked. The Hok toggle's text
                // turns black and the Check toggle's turns light gray (224, 224, 224). The else
                // branch swaps both.
                if (_PurchaseType == "Check")
                {
                    ckbHokPurchaseType.Checked = true;
                    ckbHokPurchaseType.ForeColor = Color.Black;
                    ckbCheckPurchaseType.ForeColor = Color.FromArgb(224, 224, 224);
                }
                else
                {
                    ckbCheckPurchaseType.Checked = true;
                    ckbHokPurchaseType.ForeColor = Color.FromArgb(224, 224, 224);
                    ckbCheckPurchaseType.ForeColor = Color.Black;
                }
                // Runs after both toggles have been updated, so the GUI refresh sees the new
                // checked states and colors.
                UpdateGUIByPurchaseType();
            }
        }

        /// <summary>
        /// Describes the input area as five rows, keyed "1" to "5". Each row records the names of
        /// its panels, the height and top of its first control, and an original row and current
        /// row, both starting equal to the key. Rows begin visible, and only row 5 (the payments
        /// grid) is marked as a grid.
        /// </summary>
        private void InitializePanelsContainer()
        {
            try
            {
                // Panels are listed by control name, not by reference. Rows 1 to 4 each hold six
                // names, and row 5 holds only the grid.
                string[] row1 = { "pnlPurchaseSum", "pnlNumberOfPayments", "pnlCheckSum", "pnlCheckNumber", "pnlDate", "pnlLastPaymentSum" };
                string[] row2 = { "pnlBankNumber", "pnlBranchNumber", "pnlAccount", "pnlIdentity", "pnlGuarentorIdentity", "pnlCompanyName" };
                string[] row3 = { "pnlPhoneNumber", "pnlCustomerNumber", "pnlOrderNumber", "pnlCarNumber", "pnlVehicleYear", "pnlDateCombo" };
                string[] row4 = { "pnlCustomerFirstName", "pnlCustomerLastName", "pnlCities", "pnlStreets", "pnlHouseNumber", "pnlPhoneNumberShadow" };
                string[] row5 = { "GridPayments" };

                MaxPanelRows = 4;

                // A new dictionary is created on each call. Dictionary.Add throws
                // ArgumentException on a duplicate key, so without this a second call would fail
                // at the first Add.
                dictRowsOfPanels = new Dictionary<string, PanelRow>();

                PanelRow rnk1 = new PanelRow();
                rnk1.panels = row1;
                // Row geometry is read from the row's first panel, pnlPurchaseSum. Any difference
                // in height or top among the other five panels is not recorded.
                rnk1.PanelHeight = pnlPurchaseSum.Height;
                rnk1.PanelTop = pnlPurchaseSum.Top;
                // OriginalRow and CurrentRow both start as the dictionary key. Code that moves
                // rows can compare the two to see whether a row has shifted from its designer
                // position.
                rnk1.OriginalRow = "1";
                rnk1.CurrentRow = "1";
                rnk1.IsHidden = false;
                rnk1.IsGrid = false;
                dictRowsOfPanels.Add("1", rnk1);

                PanelRow rnk2 = new PanelRow();
                rnk2.panels = row2;
                rnk2.PanelHeight = pnlBankNumber.Height;
                rnk2.PanelTop = pnlBankNumber.Top;
                rnk2.OriginalRow = "2";
                rnk2.CurrentRow = "2";
                rnk2.IsHidden = false;
                rnk2.IsGrid = false;
                dictRowsOfPanels.Add("2", rnk2);

                PanelRow rnk3 = new PanelRow();
                rnk3.panels = row3;
                rnk3.PanelHeight = pnlPhoneNumber.Height;
                rnk3.PanelTop = pnlPhoneNumber.Top;
                rnk3.OriginalRow = "3";
                rnk3.CurrentRow = "3";
                rnk3.IsHidden = false;
                rnk3.IsGrid = false;
                dictRowsOfPanels.Add("3", rnk3);

                PanelRow rnk4 = new PanelRow();
                rnk4.panels = row4;
                rnk4.PanelHeight = pnlCustomerFirstName.Height;
                rnk4.PanelTop = pnlCustomerFirstName.Top;
                rnk4.OriginalRow = "4";
                rnk4.CurrentRow = "4";
                rnk4.IsHidden = false;
                rnk4.IsGrid = false;
                dictRowsOfPanels.Add("4", rnk4);

                PanelRow rnk5 = new PanelRow();
                rnk5.panels = row5;
                // The grid row takes its height and top from GridPayments itself, since the grid
                // is the only control in this row.
                rnk5.PanelHeight = GridPayments.Height;
                rnk5.PanelTop = GridPayments.Top;
                rnk5.OriginalRow = "5";
                rnk5.CurrentRow = "5";
                rnk5.IsHidden = false;
                // Only this row is flagged as a grid, which distinguishes the payments grid from
                // the four rows of input panels.
                rnk5.IsGrid = true;
                dictRowsOfPanels.Add("5", rnk5);
            }
            catch (Exception ex)
            {
                // A failure midway leaves the dictionary with only the rows added before the
                // exception. MaxPanelRows stays 4 once that line has run.
                _Global.logger.WriteLog(ex);
            }
        }
    }
}
