/*
 * Shows a borderless, topmost notice with the server and local version numbers and a localized
 * new-version message over a banner; its only button closes it.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Miberex
{
	public class UpdateVersionDemo : DevExpress.XtraEditors.XtraForm
	{
		private IContainer components;

		private PictureEdit pictureEdit1;

		private Label lblCurrentVersion;

		private SimpleButton btnOK;

		private ImageList imageList1;

		private Label lblServerVersion;

		private Label lblMessage;

		private GlobalObject _Global = GlobalObject.GetInstance();

		public UpdateVersionDemo(string ServerVersion, string CurrentVersion)
		{
			this.InitializeComponent();
			// These texts come from the shared language table and overwrite the "label1"
			// placeholders set in InitializeComponent, so they must follow it; a server version
			// "3.2" gives the localized prefix followed by ":3.2".
			this.lblServerVersion.Text = _Global.lang.GetString("newversion") + ":" + ServerVersion;
			this.lblCurrentVersion.Text = _Global.lang.GetString("currentversion") + ":" + CurrentVersion;
			this.lblMessage.Text = _Global.lang.GetString("newversionexist");
			this.btnOK.Text = _Global.lang.GetString("_continue");
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The button shows imageList1 entry 51, so the image order in the resource stream matters.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(UpdateVersionDemo));
			this.pictureEdit1 = new PictureEdit();
			this.lblCurrentVersion = new Label();
			this.btnOK = new SimpleButton();
			this.imageList1 = new ImageList(this.components);
			this.lblServerVersion = new Label();
			this.lblMessage = new Label();
			((System.ComponentModel.ISupportInitialize)this.pictureEdit1.Properties).BeginInit();
			base.SuspendLayout();
			this.pictureEdit1.EditValue = Properties.Resources.UpdateVersionDemo2;
			this.pictureEdit1.Location = new Point(17, 26);
			this.pictureEdit1.Name = "pictureEdit1";
			this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pictureEdit1.Size = new Size(582, 141);
			this.pictureEdit1.TabIndex = 0;
			this.lblCurrentVersion.AutoSize = true;
			this.lblCurrentVersion.BackColor = Color.Transparent;
			this.lblCurrentVersion.Font = new Font("Tahoma", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblCurrentVersion.ForeColor = Color.White;
			this.lblCurrentVersion.Location = new Point(14, 186);
			this.lblCurrentVersion.Name = "lblCurrentVersion";
			this.lblCurrentVersion.Size = new Size(43, 14);
			this.lblCurrentVersion.TabIndex = 1;
			this.lblCurrentVersion.Text = "label1";
			this.btnOK.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnOK.Appearance.Options.UseFont = true;
			this.btnOK.ImageIndex = 51;
			this.btnOK.ImageList = this.imageList1;
			this.btnOK.Location = new Point(474, 213);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(125, 32);
			this.btnOK.TabIndex = 5;
			this.btnOK.Text = "המשך";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			this.imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "Add.png");
			this.imageList1.Images.SetKeyName(1, "Administrator.png");
			this.imageList1.Images.SetKeyName(2, "Adobe Illustator.png");
			this.imageList1.Images.SetKeyName(3, "Applications Cascade.png");
			this.imageList1.Images.SetKeyName(4, "Attach.png");
			this.imageList1.Images.SetKeyName(5, "Bank Check.png");
			this.imageList1.Images.SetKeyName(6, "Barcode.png");
			this.imageList1.Images.SetKeyName(7, "Cancel.png");
			this.imageList1.Images.SetKeyName(8, "Chat.png");
			this.imageList1.Images.SetKeyName(9, "Clients.png");
			this.imageList1.Images.SetKeyName(10, "Clipboard.png");
			this.imageList1.Images.SetKeyName(11, "Close 2.png");
			this.imageList1.Images.SetKeyName(12, "Close.png");
			this.imageList1.Images.SetKeyName(13, "Coin.png");
			this.imageList1.Images.SetKeyName(14, "Coinstack.png");
			this.imageList1.Images.SetKeyName(15, "Contract.png");
			this.imageList1.Images.SetKeyName(16, "Copy.png");
			this.imageList1.Images.SetKeyName(17, "Delete.png");
			this.imageList1.Images.SetKeyName(18, "Document Blank.png");
			this.imageList1.Images.SetKeyName(19, "Document Write.png");
			this.imageList1.Images.SetKeyName(20, "Document.png");
			this.imageList1.Images.SetKeyName(21, "Download.png");
			this.imageList1.Images.SetKeyName(22, "Favorite.png");
			this.imageList1.Images.SetKeyName(23, "Files.png");
			this.imageList1.Images.SetKeyName(24, "Folder Open.png");
			this.imageList1.Images.SetKeyName(25, "Folder.png");
			this.imageList1.Images.SetKeyName(26, "Font Open Type.png");
			this.imageList1.Images.SetKeyName(27, "Gold Bar.png");
			this.imageList1.Images.SetKeyName(28, "Help.png");
			this.imageList1.Images.SetKeyName(29, "Home.png");
			this.imageList1.Images.SetKeyName(30, "Info.png");
			this.imageList1.Images.SetKeyName(31, "Lamp.png");
			this.imageList1.Images.SetKeyName(32, "Mail.png");
			this.imageList1.Images.SetKeyName(33, "Money.png");
			this.imageList1.Images.SetKeyName(34, "Monitor.png");
			this.imageList1.Images.SetKeyName(35, "Network Connections.png");
			this.imageList1.Images.SetKeyName(36, "Network.png");
			this.imageList1.Images.SetKeyName(37, "Notes.png");
			this.imageList1.Images.SetKeyName(38, "Office Girl.png");
			this.imageList1.Images.SetKeyName(39, "Ok.png");
			this.imageList1.Images.SetKeyName(40, "Paste.png");
			this.imageList1.Images.SetKeyName(41, "Pen.png");
			this.imageList1.Images.SetKeyName(42, "Preppy.png");
			this.imageList1.Images.SetKeyName(43, "Preview.png");
			this.imageList1.Images.SetKeyName(44, "Statistics.png");
			this.imageList1.Images.SetKeyName(45, "Text Bubble.png");
			this.imageList1.Images.SetKeyName(46, "User Group.png");
			this.imageList1.Images.SetKeyName(47, "Windows Magnifier.png");
			this.imageList1.Images.SetKeyName(48, "World.png");
			this.imageList1.Images.SetKeyName(49, "Zoom.png");
			this.imageList1.Images.SetKeyName(50, "Yahoo Widget Engine.ico");
			this.imageList1.Images.SetKeyName(51, "Button Next-01.png");
			this.lblServerVersion.AutoSize = true;
			this.lblServerVersion.BackColor = Color.Transparent;
			this.lblServerVersion.Font = new Font("Tahoma", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblServerVersion.ForeColor = Color.White;
			this.lblServerVersion.Location = new Point(14, 213);
			this.lblServerVersion.Name = "lblServerVersion";
			this.lblServerVersion.Size = new Size(43, 14);
			this.lblServerVersion.TabIndex = 6;
			this.lblServerVersion.Text = "label1";
			this.lblMessage.AutoSize = true;
			this.lblMessage.BackColor = Color.Transparent;
			this.lblMessage.Font = new Font("Tahoma", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblMessage.ForeColor = Color.White;
			this.lblMessage.Location = new Point(202, 170);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new Size(46, 16);
			this.lblMessage.TabIndex = 7;
			this.lblMessage.Text = "label1";
			base.Appearance.BackColor = Color.Black;
			base.Appearance.BorderColor = Color.Black;
			base.Appearance.Options.UseBackColor = true;
			base.Appearance.Options.UseBorderColor = true;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.BackgroundImageLayoutStore = ImageLayout.Tile;
			base.BackgroundImageStore = Properties.Resources.ernbk;
			base.ClientSize = new Size(619, 247);
			base.Controls.Add(this.lblMessage);
			base.Controls.Add(this.lblServerVersion);
			base.Controls.Add(this.btnOK);
			base.Controls.Add(this.lblCurrentVersion);
			base.Controls.Add(this.pictureEdit1);
			base.FormBorderStyle = FormBorderStyle.None;
			base.Name = "UpdateVersionDemo";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "UpdateVersionDemo";
			base.TopMost = true;
			((System.ComponentModel.ISupportInitialize)this.pictureEdit1.Properties).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
