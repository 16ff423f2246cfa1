/*
 * Puts the local settings behind a password and then lets the user edit and save them. The form
 * holds two panels at the same place. The sign-in panel shows first; a correct password hides it,
 * fills the settings panel from a freshly read LocalParams and resizes the form to fit. Save
 * copies every field back into that same object, writes it and closes the dialog with OK. One
 * error label below both panels shows wrong passwords and any exception message.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Miberex
{
    /// <summary>
    /// Sign-in before the local settings (LocalParams.xml). The password is the security password
    /// of the retailer's merchant id, the rule the transaction service uses
    /// (SydaTix.Utils.GetSecurityPassword). After a correct password the settings panel replaces
    /// the sign-in panel; Save writes them with LocalParams.SaveToFile and reloads Main.
    /// </summary>
    public class Login : DevExpress.XtraEditors.XtraForm
    {
        private Panel pnlLogin;
        private LabelControl lblPassword;
        private TextBox txtPassword;
        private SimpleButton btnLogin;
        private Panel pnlSettings;
        private TextEdit txtVoucherNumber;
        private TextEdit txtCashierNumber;
        private TextEdit txtCheckReader;
        private ComboBox cmbCheckReaderType;
        private TextEdit txtEnvironment;
        private ComboBox cmbProtocol;
        private TextEdit txtWebServiceUrl;
        private CheckBox chkAutoCompletePayments;
        private CheckBox chkSaveReciptInFile;
        private CheckBox chkNarrowPrint;
        private CheckBox chkTouchScreen;
        private SimpleButton btnSave;
        private SimpleButton btnCancel;
        private LabelControl lblError;

        /// <summary>
        /// Assigned only after a correct password, and Save can be reached only on the settings
        /// panel, which is shown from that point on.
        /// </summary>
        private LocalParams lp;
        private GlobalObject _Global = GlobalObject.GetInstance();

        public Login()
        {
            InitializeComponent();
            this.Text = _Global.lang.GetString("parameterssettings");
            lblPassword.Text = _Global.lang.GetString("password");
            btnLogin.Text = _Global.lang.GetString("_continue");
            btnSave.Text = _Global.lang.GetString("save");
            btnCancel.Text = _Global.lang.GetString("exit");
        }

        /// <summary>
        /// The merchant id is taken as a number, as Transaction sends it, so leading zeros do not
        /// count. A missing or non-numeric retailer id lets no password through.
        /// </summary>
        private bool IsValidPassword(string password)
        {
            try
            {
                ErnParameters ep = new ErnParameters();
                // Example: a stored id of 00123 becomes 123 before the password is generated; the
                // typed text must then match exactly, case included, since == compares ordinally.
                return password == SydaTix.Utils.GetSecurityPassword(Convert.ToInt32(ep.RetailerID).ToString());
            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex, "", "IsValidPassword");
                return false;
            }
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            // Spaces around the entered password are trimmed before it is checked.
            if (!IsValidPassword(txtPassword.Text.Trim()))
            {
                lblError.Text = _Global.lang.GetString("wrongpassword");
                // A wrong password clears the box and returns focus to it, leaving the settings
                // hidden.
                txtPassword.Text = string.Empty;
                txtPassword.Focus();
                return;
            }
            try
            {
                lp = new LocalParams();
                txtVoucherNumber.Text = lp.VoucherNumber;
                txtCashierNumber.Text = lp.CashierNumber;
                txtCheckReader.Text = lp.CheckReader;
                cmbCheckReaderType.Text = lp.CheckReaderType;
                txtEnvironment.Text = lp.Environment;
                cmbProtocol.Text = lp.Protocol;
                txtWebServiceUrl.Text = lp.WebServiceUrl;
                chkAutoCompletePayments.Checked = lp.AutoCompletePayments;
                chkSaveReciptInFile.Checked = lp.SaveReciptInFile;
                chkNarrowPrint.Checked = lp.NarrowPrint;
                // TouchScreen is kept as a string, and only "1" counts as on.
                chkTouchScreen.Checked = lp.TouchScreen == "1";
                lblError.Text = string.Empty;
                pnlLogin.Visible = false;
                pnlSettings.Visible = true;
                // The error label moves below the taller settings panel: its bottom at 380 puts
                // the label at 385, and the client height becomes 385 + 20 + 10 = 415.
                lblError.Top = pnlSettings.Bottom + 5;
                this.ClientSize = new Size(420, lblError.Bottom + 10);
            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex, "", "btnLogin_Click");
                lblError.Text = ex.Message;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                lp.VoucherNumber = txtVoucherNumber.Text.Trim();
                lp.CashierNumber = txtCashierNumber.Text.Trim();
                lp.CheckReader = txtCheckReader.Text.Trim();
                // The combo boxes keep their typed text, so a value outside the listed choices is
                // saved as typed.
                lp.CheckReaderType = cmbCheckReaderType.Text;
                lp.Environment = txtEnvironment.Text.Trim();
                lp.Protocol = cmbProtocol.Text;
                lp.WebServiceUrl = txtWebServiceUrl.Text.Trim();
                lp.AutoCompletePayments = chkAutoCompletePayments.Checked;
                lp.SaveReciptInFile = chkSaveReciptInFile.Checked;
                lp.NarrowPrint = chkNarrowPrint.Checked;
                lp.TouchScreen = chkTouchScreen.Checked ? "1" : "0";
                lp.SaveToFile();

                // Main keeps its own LocalParams; it reloads from the file so its next save does
                // not write the old values back. On the first start Main is not built yet and
                // reloads by itself after this dialog.
                Main main = Main.GetInstance();
                if (main != null)
                {
                    main.RefreshObjects();
                }
                // Setting DialogResult closes the dialog when it is shown modally; a failed save
                // keeps it open with the message shown.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex, "", "btnSave_Click");
                lblError.Text = ex.Message;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Adds a caption (the message of the given key) and its control as one row of the
        /// settings panel.
        /// </summary>
        private T AddRow<T>(T control, string name, string key, int row) where T : Control
        {
            LabelControl label = new LabelControl();
            // Rows are 28 pixels apart, and each caption sits two pixels below its control's top
            // so the text lines up; row 10 lands at 290, just above the buttons at 320.
            label.Location = new Point(10, 12 + row * 28);
            label.Size = new Size(160, 20);
            label.Text = _Global.lang.GetString(key);
            control.Location = new Point(180, 10 + row * 28);
            control.Name = name;
            control.Size = new Size(220, 22);
            pnlSettings.Controls.Add(label);
            pnlSettings.Controls.Add(control);
            return control;
        }

        /// <summary>
        /// Both panels sit at the origin with the settings panel hidden, and the error label starts
        /// below the sign-in panel, at 105 in a form 135 high.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.pnlLogin = new Panel();
            this.pnlLogin.Location = new Point(0, 0);
            this.pnlLogin.Name = "pnlLogin";
            this.pnlLogin.Size = new Size(420, 100);
            this.lblPassword = new LabelControl();
            this.lblPassword.Location = new Point(10, 22);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new Size(160, 20);
            this.txtPassword = new TextBox();
            this.txtPassword.Location = new Point(180, 20);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new Size(220, 22);
            this.txtPassword.UseSystemPasswordChar = true;
            this.btnLogin = new SimpleButton();
            this.btnLogin.Location = new Point(275, 55);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new Size(125, 32);
            this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
            this.pnlLogin.Controls.Add(this.lblPassword);
            this.pnlLogin.Controls.Add(this.txtPassword);
            this.pnlLogin.Controls.Add(this.btnLogin);

            this.pnlSettings = new Panel();
            this.pnlSettings.Location = new Point(0, 0);
            this.pnlSettings.Name = "pnlSettings";
            this.pnlSettings.Size = new Size(420, 380);
            this.pnlSettings.Visible = false;
            this.txtVoucherNumber = AddRow(new TextEdit(), "txtVoucherNumber", "vouchernumber", 0);
            this.txtCashierNumber = AddRow(new TextEdit(), "txtCashierNumber", "cashiernumber", 1);
            this.txtCheckReader = AddRow(new TextEdit(), "txtCheckReader", "checkreader", 2);
            this.cmbCheckReaderType = AddRow(new ComboBox(), "cmbCheckReaderType", "checkreadertype", 3);
            this.cmbCheckReaderType.Items.AddRange(new object[] { "Verifone", "Magtek" });
            this.txtEnvironment = AddRow(new TextEdit(), "txtEnvironment", "environment", 4);
            this.cmbProtocol = AddRow(new ComboBox(), "cmbProtocol", "protocol", 5);
            this.cmbProtocol.Items.AddRange(new object[] { "WEBSERVICE", "TCPIP" });
            this.txtWebServiceUrl = AddRow(new TextEdit(), "txtWebServiceUrl", "webserviceurl", 6);
            this.chkAutoCompletePayments = AddRow(new CheckBox(), "chkAutoCompletePayments", "autocompletepayments", 7);
            this.chkSaveReciptInFile = AddRow(new CheckBox(), "chkSaveReciptInFile", "savereceiptinfile", 8);
            this.chkNarrowPrint = AddRow(new CheckBox(), "chkNarrowPrint", "narrowprint", 9);
            this.chkTouchScreen = AddRow(new CheckBox(), "chkTouchScreen", "touchscreen", 10);
            this.btnSave = new SimpleButton();
            this.btnSave.Location = new Point(140, 320);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(125, 32);
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnCancel = new SimpleButton();
            this.btnCancel.Location = new Point(275, 320);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(125, 32);
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.pnlSettings.Controls.Add(this.btnSave);
            this.pnlSettings.Controls.Add(this.btnCancel);

            this.lblError = new LabelControl();
            this.lblError.ForeColor = Color.Red;
            this.lblError.Location = new Point(10, 105);
            this.lblError.Name = "lblError";
            this.lblError.Size = new Size(400, 20);
            this.Controls.Add(this.pnlLogin);
            this.Controls.Add(this.pnlSettings);
            this.Controls.Add(this.lblError);
            this.ClientSize = new Size(420, 135);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "Login";
            this.ResumeLayout(false);
        }
    }
}
