/*
 * Sets up the payment entry fields, the two purchase-type toggle buttons, the retailer details
 * group and the fixed-height ribbon across the top of the Main form. InitializeComponentRibbon
 * does all of this as one straight run of property assignments. It takes the image strips and the
 * ribbon page icon from one ComponentResourceManager, and single glyphs from Properties.Resources.
 * Every control and bar item it touches is a field of the partial Main class and must already be
 * constructed before this runs, because each line dereferences one. The method only subscribes the
 * event handlers; the work for clicks, key presses, text changes and validation is done in the
 * methods named in those subscriptions.
 */
using DevExpress.XtraLayout;
using DevExpress.XtraNavBar;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Miberex
{
    using DevExpress.Utils.CommonDialogs.Internal;
    using DevExpress.Utils.Design;
    using DevExpress.Utils.Drawing.Helpers;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Filtering;
    using DevExpress.XtraEditors.Filtering.Templates;
    using DevExpress.XtraEditors.ViewInfo;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraReports.UI;
    using NorriDor;
    using RalnoZo;
    using SydaTix;
    using BrabeLia;

    /// <summary>
    /// Main page form
    /// </summary>
    public partial class Main : DevExpress.XtraEditors.XtraForm, IForm
    {

        #region Methods

        /// <summary>
        /// Initialize components
        /// </summary>
        private void InitializeComponentRibbon()
        {
            // The resource manager reads the resources compiled for Main. It is created first
            // because three later assignments depend on it: the imageList1 stream, the imageList2
            // stream and the ribbonPage1 icon. Everything else in the method reads from
            // Properties.Resources or builds values inline.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            // This font applies to the edit box only. The UseFont flag on the next line makes it
            // take effect; without that flag the DevExpress appearance object keeps its default
            // font.
            this.txtCheckSum.Properties.Appearance.Font = new System.Drawing.Font("Calibri", 11F, System.Drawing.FontStyle.Bold);
            this.txtCheckSum.Properties.Appearance.Options.UseFont = true;
            // This format applies when the editor displays a value it is not editing. The "#,#"
            // part adds group separators and ".00" always shows two decimals. For example, 1234.5
            // is displayed as 1,234.50 using the current culture's separators.
            this.txtCheckSum.Properties.DisplayFormat.FormatString = "{0:#,#.00}";
            // The format string only takes effect with the Numeric type. With a different type the
            // stored text would be shown as it is, without grouping or padded decimals.
            this.txtCheckSum.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // The RegEx mask accepts one to six digits, optionally followed by a dot and one or
            // two more digits. "123456.78" is accepted. "1234567" is refused because it has seven
            // integer digits, and "1.234" is refused because it has three decimals. The outer
            // parentheses only group and do not change what matches.
            this.txtCheckSum.Properties.Mask.EditMask = "((\\d{1,6}(\\.\\d{1,2})?))";
            this.txtCheckSum.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            // With placeholders hidden, the user sees only the characters typed so far, not a
            // template for the mask.
            this.txtCheckSum.Properties.Mask.ShowPlaceHolders = false;
            // The longest text the mask allows is 9 characters (6 digits, a dot and 2 decimals).
            // The mask is therefore the tighter limit, and this cap of 10 is never reached by
            // valid input.
            this.txtCheckSum.Properties.MaxLength = 10;
            this.txtCheckSum.Size = new System.Drawing.Size(106, 24);
            this.txtCheckSum.TabIndex = 56;
            // Three handlers are attached. TextChanged fires on every accepted change and KeyDown
            // on every key press. Validating fires when focus leaves the editor, and its
            // CancelEventArgs lets the handler set Cancel to keep focus in the field.
            this.txtCheckSum.TextChanged += new System.EventHandler(this.txtCheckSum_TextChanged);
            this.txtCheckSum.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCheckSum_KeyDown);
            this.txtCheckSum.Validating += new System.ComponentModel.CancelEventHandler(this.txtCheckSum_Validating);

            // The panel stacks a caption label over its editor. The label spans y 4 to 17 and the
            // editor starts at y 21 with height 24, so both fit inside the panel's 49 pixels of
            // height without overlapping.
            this.pnlNumberOfPayments.Controls.Add(this.lblNumberOfPayments);
            this.pnlNumberOfPayments.Controls.Add(this.txtNumberOfPayments);
            // This panel sits at a fixed x of 478, while the purchase amount panel takes its x
            // from FIRST_PANEL_LEFT. Moving one panel does not move the other.
            this.pnlNumberOfPayments.Location = new System.Drawing.Point(478, 10);
            this.pnlNumberOfPayments.Name = "pnlNumberOfPayments";
            this.pnlNumberOfPayments.Size = new System.Drawing.Size(118, 49);
            this.pnlNumberOfPayments.TabIndex = 103;

            // The label font is built with an explicit GDI character set byte, the same way as
            // lblPurchaseSum's font further down.
            this.lblNumberOfPayments.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblNumberOfPayments.Location = new System.Drawing.Point(5, 4);
            this.lblNumberOfPayments.Name = "lblNumberOfPayments";
            // With RightToLeft set, WinForms mirrors the label's horizontal alignment. The
            // MiddleLeft set below is therefore drawn against the right-hand edge of the label.
            this.lblNumberOfPayments.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblNumberOfPayments.Size = new System.Drawing.Size(111, 13);
            this.lblNumberOfPayments.TabIndex = 56;
            // The caption reads "number of payments".
            this.lblNumberOfPayments.Text = "מספר תשלומים";
            this.lblNumberOfPayments.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // The editor is 106 wide at x 6 inside a 118-wide panel, which leaves a 6-pixel margin
            // on each side. The purchase amount editor uses the same geometry.
            this.txtNumberOfPayments.Location = new System.Drawing.Point(6, 21);
            this.txtNumberOfPayments.Name = "txtNumberOfPayments";
            // Font settings for the edit box. Each Use* flag makes its matching appearance value
            // take effect.
            this.txtNumberOfPayments.Properties.Appearance.Font = new System.Drawing.Font("Calibri", 11F, System.Drawing.FontStyle.Bold);
            this.txtNumberOfPayments.Properties.Appearance.Options.UseFont = true;
            this.txtNumberOfPayments.Properties.Appearance.Options.UseTextOptions = true;
            // The edit box and its drop-down list are both set to Far alignment, so the chosen
            // value and the list entries line up on the same side.
            this.txtNumberOfPayments.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            // The drop-down list uses a Tahoma font, which is separate from the Calibri font of
            // the edit box.
            this.txtNumberOfPayments.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNumberOfPayments.Properties.AppearanceDropDown.Options.UseFont = true;
            this.txtNumberOfPayments.Properties.AppearanceDropDown.Options.UseTextOptions = true;
            this.txtNumberOfPayments.Properties.AppearanceDropDown.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            // A single predefined Combo button opens the drop-down list. Nothing in this method
            // adds list entries.
            this.txtNumberOfPayments.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            // Typing into the box is disabled, so its value changes only when an entry is picked
            // from the list or code sets it. TextChanged below therefore fires on a selection
            // rather than on keystrokes.
            this.txtNumberOfPayments.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.txtNumberOfPayments.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtNumberOfPayments.Size = new System.Drawing.Size(106, 24);
            this.txtNumberOfPayments.TabIndex = 55;
            // This editor gets TextChanged and KeyDown handlers. Unlike the two amount fields, it
            // has no Validating handler attached here.
            this.txtNumberOfPayments.TextChanged += new System.EventHandler(this.txtNumberOfPayments_TextChanged);
            this.txtNumberOfPayments.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNumberOfPayments_KeyDown);

            // The purchase amount panel copies the payments panel's layout: a 118x49 panel with
            // the label at (5,4) and the editor at (6,21). Its TabIndex of 102 puts it ahead of
            // the payments panel (103) when tabbing between sibling controls.
            this.pnlPurchaseSum.Controls.Add(this.lblPurchaseSum);
            this.pnlPurchaseSum.Controls.Add(this.txtPurchaseSum);
            // The panel's left edge comes from the form's FIRST_PANEL_LEFT value. Only its y
            // position of 10 is fixed here.
            this.pnlPurchaseSum.Location = new System.Drawing.Point(FIRST_PANEL_LEFT, 10);
            this.pnlPurchaseSum.Name = "pnlPurchaseSum";
            this.pnlPurchaseSum.Size = new System.Drawing.Size(118, 49);
            this.pnlPurchaseSum.TabIndex = 102;
            this.lblPurchaseSum.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblPurchaseSum.Location = new System.Drawing.Point(5, 4);
            this.lblPurchaseSum.Name = "lblPurchaseSum";
            this.lblPurchaseSum.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblPurchaseSum.Size = new System.Drawing.Size(111, 13);
            this.lblPurchaseSum.TabIndex = 55;
            // The caption reads "purchase amount".
            this.lblPurchaseSum.Text = "סכום עסקה";
            this.txtPurchaseSum.Location = new System.Drawing.Point(6, 21);
            this.txtPurchaseSum.Name = "txtPurchaseSum";
            // The font is Calibri 11 bold, like the other two editors. Here it is built with the
            // full constructor, including a unit and a character set byte.
            this.txtPurchaseSum.Properties.Appearance.Font = new System.Drawing.Font("Calibri", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPurchaseSum.Properties.Appearance.Options.UseFont = true;
            // This field uses the same display format and regex mask as txtCheckSum, so both
            // accept values from 0 up to 999999.99 and display them the same way. For example,
            // typing 2500 displays as 2,500.00 once editing ends.
            this.txtPurchaseSum.Properties.DisplayFormat.FormatString = "{0:#,#.00}";
            this.txtPurchaseSum.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // When the mask rejects a keystroke, this field also beeps. txtCheckSum does not set
            // this option.
            this.txtPurchaseSum.Properties.Mask.BeepOnError = true;
            this.txtPurchaseSum.Properties.Mask.EditMask = "((\\d{1,6}(\\.\\d{1,2})?))";
            this.txtPurchaseSum.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPurchaseSum.Properties.Mask.ShowPlaceHolders = false;
            // As with txtCheckSum, a valid entry is at most 9 characters, so the mask limits input
            // before this length cap does.
            this.txtPurchaseSum.Properties.MaxLength = 10;
            this.txtPurchaseSum.Size = new System.Drawing.Size(106, 24);
            this.txtPurchaseSum.TabIndex = 54;
            // The handlers match txtCheckSum's set: TextChanged, KeyDown, and Validating, which
            // fires on leaving the field and can cancel the focus change.
            this.txtPurchaseSum.TextChanged += new System.EventHandler(this.txtPurchaseSum_TextChanged);
            this.txtPurchaseSum.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPurchaseSum_KeyDown);
            this.txtPurchaseSum.Validating += new System.ComponentModel.CancelEventHandler(this.txtPurchaseSum_Validating);

            // The test-environment banner uses red bold Arial text with an image anchored at the
            // middle right. The trailing spaces in its text push the centred caption away from
            // that image.
            this.lblTestEnv.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTestEnv.ForeColor = System.Drawing.Color.Red;
            // The banner image is taken directly from Properties.Resources instead of from an
            // image list.
            this.lblTestEnv.Image = global::Miberex.Properties.Resources.potion_test;
            this.lblTestEnv.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTestEnv.Location = new System.Drawing.Point(260, 0);
            this.lblTestEnv.Name = "lblTestEnv";
            this.lblTestEnv.Size = new System.Drawing.Size(113, 32);
            this.lblTestEnv.TabIndex = 110;
            this.lblTestEnv.Text = "סביבת טסט    ";
            this.lblTestEnv.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // The banner starts hidden, and nothing in this method makes it visible.
            this.lblTestEnv.Visible = false;

            // The two purchase-type buttons share one appearance scheme. Normal and hovered text
            // is light grey (224,224,224), disabled text is a darker grey (95), and pressed text
            // switches to a dark blue (0,0,64) in Tahoma. This lets the pressed state be told
            // apart from the normal state.
            this.ckbHokPurchaseType.Appearance.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold);
            this.ckbHokPurchaseType.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ckbHokPurchaseType.Appearance.Options.UseFont = true;
            this.ckbHokPurchaseType.Appearance.Options.UseForeColor = true;
            this.ckbHokPurchaseType.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(95)))), ((int)(((byte)(95)))));
            this.ckbHokPurchaseType.AppearanceDisabled.Options.UseForeColor = true;
            this.ckbHokPurchaseType.AppearanceHovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ckbHokPurchaseType.AppearanceHovered.Options.UseForeColor = true;
            this.ckbHokPurchaseType.AppearancePressed.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.ckbHokPurchaseType.AppearancePressed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.ckbHokPurchaseType.AppearancePressed.Options.UseFont = true;
            this.ckbHokPurchaseType.AppearancePressed.Options.UseForeColor = true;
            // The buttons sit side by side on one row. This one spans x 619 to 799 and the cheque
            // button spans x 802 to 981, leaving a 3-pixel gap. Both start at y 2 with height 32,
            // and a minimum height of 30 stops them from shrinking below that.
            this.ckbHokPurchaseType.Location = new System.Drawing.Point(619, 2);
            this.ckbHokPurchaseType.MinimumSize = new System.Drawing.Size(0, 30);
            this.ckbHokPurchaseType.Name = "ckbHokPurchaseType";
            this.ckbHokPurchaseType.Size = new System.Drawing.Size(180, 32);
            this.ckbHokPurchaseType.TabIndex = 112;
            // The caption names a direct-debit (account charge order) purchase.
            this.ckbHokPurchaseType.Text = "עסקת הוראה לחיוב חשבון";
            // Each button has its own CheckedChanged handler. Nothing set here groups the two
            // buttons, so toggling one does not change the other unless a handler does it.
            this.ckbHokPurchaseType.CheckedChanged += new System.EventHandler(this.ckbHokPurchaseType_CheckedChanged);

            this.ckbCheckPurchaseType.Appearance.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold);
            this.ckbCheckPurchaseType.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ckbCheckPurchaseType.Appearance.Options.UseFont = true;
            this.ckbCheckPurchaseType.Appearance.Options.UseForeColor = true;
            this.ckbCheckPurchaseType.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(95)))), ((int)(((byte)(95)))));
            this.ckbCheckPurchaseType.AppearanceDisabled.Options.UseForeColor = true;
            this.ckbCheckPurchaseType.AppearanceHovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ckbCheckPurchaseType.AppearanceHovered.Options.UseForeColor = true;
            this.ckbCheckPurchaseType.AppearancePressed.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.ckbCheckPurchaseType.AppearancePressed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.ckbCheckPurchaseType.AppearancePressed.Options.UseFont = true;
            this.ckbCheckPurchaseType.AppearancePressed.Options.UseForeColor = true;
            // The Stretch background layout is set only on this button. No background image is
            // assigned in this method.
            this.ckbCheckPurchaseType.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ckbCheckPurchaseType.Location = new System.Drawing.Point(802, 2);
            this.ckbCheckPurchaseType.MinimumSize = new System.Drawing.Size(0, 30);
            this.ckbCheckPurchaseType.Name = "ckbCheckPurchaseType";
            this.ckbCheckPurchaseType.Size = new System.Drawing.Size(179, 32);
            this.ckbCheckPurchaseType.TabIndex = 111;
            // The caption names a cheque purchase.
            this.ckbCheckPurchaseType.Text = "עסקת צ'קים";
            this.ckbCheckPurchaseType.CheckedChanged += new System.EventHandler(this.ckbCheckPurchaseType_CheckedChanged);

            // This group frames the retailer details panel with a light grey (232) background, no
            // border, and a bold Tahoma 12 caption with Far alignment. The caption text reads
            // "business details".
            this.groupErnIsrael.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.groupErnIsrael.Appearance.Options.UseBackColor = true;
            this.groupErnIsrael.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.groupErnIsrael.AppearanceCaption.Options.UseFont = true;
            this.groupErnIsrael.AppearanceCaption.Options.UseTextOptions = true;
            this.groupErnIsrael.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.groupErnIsrael.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // The caption image, if one is set, is drawn after the caption text. The content image
            // is anchored at the top right.
            this.groupErnIsrael.CaptionImageLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.groupErnIsrael.ContentImageAlignment = System.Drawing.ContentAlignment.TopRight;
            // The group's only child is layoutControl8. Because of the Fill dock set on it below,
            // it takes the whole client area, and the group's 249x350 size matches the layout
            // control's size.
            this.groupErnIsrael.Controls.Add(this.layoutControl8);
            this.groupErnIsrael.Location = new System.Drawing.Point(5, 5);
            this.groupErnIsrael.Name = "groupErnIsrael";
            this.groupErnIsrael.ScrollBarSmallChange = 10;
            this.groupErnIsrael.Size = new System.Drawing.Size(249, 350);
            this.groupErnIsrael.TabIndex = 6;
            this.groupErnIsrael.Text = "פרטי בית העסק";
            // 
            // layoutControl8
            // 
            this.layoutControl8.BackColor = System.Drawing.SystemColors.Window;
            // These child controls are handed to the layout control. The layout control positions
            // them through the items of its Root group, so the Location values set on them further
            // down are only their starting coordinates.
            this.layoutControl8.Controls.Add(this.picLineSeperatorRetailerDetailsHeader);
            this.layoutControl8.Controls.Add(this.picLineSeperatorRetailerDetails);
            this.layoutControl8.Controls.Add(this.labelControl1);
            this.layoutControl8.Controls.Add(this.lblEmpty);
            this.layoutControl8.Controls.Add(this.lblRetailerID);
            this.layoutControl8.Controls.Add(this.lblRetailerIdentity);
            this.layoutControl8.Controls.Add(this.label4);
            this.layoutControl8.Controls.Add(this.label2);
            this.layoutControl8.Controls.Add(this.label1);
            this.layoutControl8.Controls.Add(this.pictureEdit1);
            this.layoutControl8.Controls.Add(this.lblPhone);
            this.layoutControl8.Controls.Add(this.lblFax);
            this.layoutControl8.Controls.Add(this.label3);
            this.layoutControl8.Dock = System.Windows.Forms.DockStyle.Fill;
            // This font is the default that controls styled through layoutControl8 inherit when
            // they do not set their own.
            this.layoutControl8.Font = new System.Drawing.Font("Arial", 8.25F);
            this.layoutControl8.Location = new System.Drawing.Point(0, 0);
            // The maximum size caps the width at 250. The height of 0 means WinForms applies no
            // height limit.
            this.layoutControl8.MaximumSize = new System.Drawing.Size(250, 0);
            this.layoutControl8.Name = "layoutControl8";
            // This rectangle is only where the designer's customization form opens, and has no
            // effect at run time.
            this.layoutControl8.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(315, 227, 250, 350);
            // Automatic tab ordering is turned off, so focus moves by the TabIndex values given to
            // each child rather than by visual position in the layout.
            this.layoutControl8.OptionsFocus.EnableAutoTabOrder = false;
            this.layoutControl8.OptionsView.UseDefaultDragAndDropRendering = false;
            // Root is the top layout group that owns the layout items placing every control added
            // above.
            this.layoutControl8.Root = this.layoutControlGroup8;
            this.layoutControl8.Size = new System.Drawing.Size(249, 350);
            this.layoutControl8.TabIndex = 1;
            this.layoutControl8.Text = "layoutControl8";
            // 
            // picLineSeperatorRetailerDetailsHeader
            // 
            this.picLineSeperatorRetailerDetailsHeader.EditValue = global::Miberex.Properties.Resources.LineSeperator;
            // The header separator is a picture 3 pixels high stretched across the full width of
            // 249. It sits at y 23, just under labelControl1, which spans y 2 to 21.
            this.picLineSeperatorRetailerDetailsHeader.Location = new System.Drawing.Point(0, 23);
            // Using the ribbon as MenuManager makes the picture editor's context menu come from
            // the ribbon's bar manager, so it matches the ribbon's menus.
            this.picLineSeperatorRetailerDetailsHeader.MenuManager = this.ribbonControl1;
            this.picLineSeperatorRetailerDetailsHeader.Name = "picLineSeperatorRetailerDetailsHeader";
            this.picLineSeperatorRetailerDetailsHeader.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picLineSeperatorRetailerDetailsHeader.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.picLineSeperatorRetailerDetailsHeader.Size = new System.Drawing.Size(249, 3);
            // The StyleController lets the picture editor take its appearance defaults from
            // layoutControl8.
            this.picLineSeperatorRetailerDetailsHeader.StyleController = this.layoutControl8;
            this.picLineSeperatorRetailerDetailsHeader.TabIndex = 21;
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.AllowKeyTips = false;
            this.ribbonControl1.AllowMdiChildButtons = false;
            this.ribbonControl1.AllowMinimizeRibbon = false;
            this.ribbonControl1.AllowTrimPageText = false;
            this.ribbonControl1.ApplicationButtonKeyTip = " ";
            this.ribbonControl1.ApplicationButtonText = null;
            this.ribbonControl1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            // Group captions and group borders are not drawn, so the single group's "options" text
            // never appears on screen.
            this.ribbonControl1.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.DrawGroupsBorder = false;
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(86)))), ((int)(((byte)(120)))));
            // Small images come from imageList1 and large images from imageList2. Every
            // LargeImageIndex below therefore indexes into imageList2, not imageList1.
            this.ribbonControl1.Images = this.imageList1;
            // Every bar item has to be in this Items collection before ribbonPageGroup1 can link
            // it. The built-in expand/collapse item is registered together with the form's own
            // items.
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.barUpdateParameters,
            this.barConfigParameters,
            this.barAbout,
            this.barExit,
            this.barClearScreen,
            this.barEndDayReport,
            this.barLastReport,
            this.barCancelPurchase,
            this.barRefresh,
            this.barAutomaticUpdate,
            this.barReportDialog,
            this.barLanguage,
            this.barUIDesigner,
            this.btnUpdatePurchase,
            this.barUpdateCitiesAndStreets});
            this.ribbonControl1.LargeImages = this.imageList2;
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            // Setting the minimum and maximum height to the same 70 fixes the ribbon's height at
            // 70 pixels. The width of 0 in both sizes leaves the width unconstrained, and the
            // initial size below is 997x70.
            this.ribbonControl1.MaximumSize = new System.Drawing.Size(0, 70);
            this.ribbonControl1.MaxItemId = 1;
            this.ribbonControl1.MinimumSize = new System.Drawing.Size(0, 70);
            this.ribbonControl1.Name = "ribbonControl1";
            // The ribbon holds a single page. With ShowOnMultiplePages, page headers appear only
            // when there is more than one page, so this page's tab header is not shown.
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            // The combo box repository item is registered with the ribbon so that it can be used
            // as an in-ribbon editor.
            this.ribbonControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1});
            // The ribbon uses the Office2013 style. The application button, the caption category,
            // the expand/collapse button and the full-screen button are all switched off below.
            this.ribbonControl1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2013;
            this.ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowCategoryInCaption = false;
            this.ribbonControl1.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowFullScreenButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.ShowOnMultiplePages;
            this.ribbonControl1.ShowQatLocationSelector = false;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.Size = new System.Drawing.Size(997, 70);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            // The quick access toolbar is hidden and its customize item is turned off, so no
            // toolbar strip is drawn above or below the ribbon.
            this.ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            this.ribbonControl1.TransparentEditors = true;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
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
            this.imageList1.Images.SetKeyName(11, "error.gif");
            this.imageList1.Images.SetKeyName(12, "Error.ico");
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
            this.imageList1.Images.SetKeyName(50, "favicon.ico");
            this.imageList1.Images.SetKeyName(51, "Remote_Connexion.ico");
            this.imageList1.Images.SetKeyName(52, "Button Previous-01.png");
            this.imageList1.Images.SetKeyName(53, "MiberexExit.png");
            // 
            // barUpdateParameters
            // 
            this.barUpdateParameters.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barUpdateParameters.Caption = "עדכון פרמטרים";
            this.barUpdateParameters.Id = 3;
            // All the visible items share one appearance pattern: Calibri 8 in silver normally,
            // and Calibri 9 bold in WhiteSmoke when hovered. Each value needs its Use* flag set to
            // take effect.
            this.barUpdateParameters.ItemAppearance.Hovered.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold);
            this.barUpdateParameters.ItemAppearance.Hovered.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.barUpdateParameters.ItemAppearance.Hovered.Options.UseFont = true;
            this.barUpdateParameters.ItemAppearance.Hovered.Options.UseForeColor = true;
            this.barUpdateParameters.ItemAppearance.Normal.Font = new System.Drawing.Font("Calibri", 8F);
            this.barUpdateParameters.ItemAppearance.Normal.ForeColor = System.Drawing.Color.Silver;
            this.barUpdateParameters.ItemAppearance.Normal.Options.UseFont = true;
            this.barUpdateParameters.ItemAppearance.Normal.Options.UseForeColor = true;
            // The large glyph is assigned directly from resources instead of by LargeImageIndex. A
            // LargeWidth of 95 gives every visible button the same width.
            this.barUpdateParameters.LargeGlyph = global::Miberex.Properties.Resources.parameters;
            this.barUpdateParameters.LargeWidth = 95;
            this.barUpdateParameters.Name = "barUpdateParameters";
            // This click is routed to updateParameters_ItemClick, which does not follow the
            // bar-prefixed handler naming used by most other items.
            this.barUpdateParameters.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.updateParameters_ItemClick);
            // 
            // barConfigParameters
            // 
            this.barConfigParameters.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            // The caption reads "define parameters". Apart from its glyph and handler, this item's
            // appearance matches barUpdateParameters.
            this.barConfigParameters.Caption = "הגדרת פרמטרים";
            this.barConfigParameters.Id = 4;
            this.barConfigParameters.ItemAppearance.Hovered.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold);
            this.barConfigParameters.ItemAppearance.Hovered.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.barConfigParameters.ItemAppearance.Hovered.Options.UseFont = true;
            this.barConfigParameters.ItemAppearance.Hovered.Options.UseForeColor = true;
            this.barConfigParameters.ItemAppearance.Normal.Font = new System.Drawing.Font("Calibri", 8F);
            this.barConfigParameters.ItemAppearance.Normal.ForeColor = System.Drawing.Color.Silver;
            this.barConfigParameters.ItemAppearance.Normal.Options.UseFont = true;
            this.barConfigParameters.ItemAppearance.Normal.Options.UseForeColor = true;
            this.barConfigParameters.LargeGlyph = global::Miberex.Properties.Resources.parameters_settings;
            this.barConfigParameters.LargeWidth = 95;
            this.barConfigParameters.Name = "barConfigParameters";
            this.barConfigParameters.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.configParameters_ItemClick);
            // 
            // barAbout
            // 
            this.barAbout.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            // The caption is the About entry for the product, and its click goes to
            // about_ItemClick.
            this.barAbout.Caption = "אודות Paynexa";
            this.barAbout.Id = 5;
            this.barAbout.ItemAppearance.Hovered.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold);
            this.barAbout.ItemAppearance.Hovered.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.barAbout.ItemAppearance.Hovered.Options.UseFont = true;
            this.barAbout.ItemAppearance.Hovered.Options.UseForeColor = true;
            this.barAbout.ItemAppearance.Normal.Font = new System.Drawing.Font("Calibri", 8F);
            this.barAbout.ItemAppearance.Normal.ForeColor = System.Drawing.Color.Silver;
            this.barAbout.ItemAppearance.Normal.Options.UseFont = true;
            this.barAbout.ItemAppearance.Normal.Options.UseForeColor = true;
            this.barAbout.LargeGlyph = global::Miberex.Properties.Resources.about_ern;
            this.barAbout.LargeWidth = 95;
            this.barAbout.Name = "barAbout";
            this.barAbout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.about_ItemClick);
            // 
            // barExit
            // 
            this.barExit.Caption = "יציאה מהמערכת";
            this.barExit.Id = 2;
            this.barExit.ItemAppearance.Hovered.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold);
            this.barExit.ItemAppearance.Hovered.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.barExit.ItemAppearance.Hovered.Options.UseFont = true;
            this.barExit.ItemAppearance.Hovered.Options.UseForeColor = true;
            this.barExit.ItemAppearance.Normal.Font = new System.Drawing.Font("Calibri", 8F);
            this.barExit.ItemAppearance.Normal.ForeColor = System.Drawing.Color.Silver;
            this.barExit.ItemAppearance.Normal.Options.UseFont = true;
            this.barExit.ItemAppearance.Normal.Options.UseForeColor = true;
            this.barExit.LargeGlyph = global::Miberex.Properties.Resources.exit;
            this.barExit.LargeWidth = 95;
            this.barExit.Name = "barExit";
            this.barExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barExit_ItemClick);
            // 
            // barClearScreen
            // 
            this.barClearScreen.Caption = "נקה מסך";
            this.barClearScreen.Id = 3;
            this.barClearScreen.ItemAppearance.Hovered.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold);
            this.barClearScreen.ItemAppearance.Hovered.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.barClearScreen.ItemAppearance.Hovered.Options.UseFont = true;
            this.barClearScreen.ItemAppearance.Hovered.Options.UseForeColor = true;
            this.barClearScreen.ItemAppearance.Normal.Font = new System.Drawing.Font("Calibri", 8F);
            this.barClearScreen.ItemAppearance.Normal.ForeColor = System.Drawing.Color.Silver;
            this.barClearScreen.ItemAppearance.Normal.Options.UseFont = true;
            this.barClearScreen.ItemAppearance.Normal.Options.UseForeColor = true;
            this.barClearScreen.LargeGlyph = global::Miberex.Properties.Resources.clean_screen;
            this.barClearScreen.LargeWidth = 95;
            this.barClearScreen.Name = "barClearScreen";
            this.barClearScreen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barClearScreen_ItemClick);
            // 
            // barEndDayReport
            // 
            this.barEndDayReport.Caption = "דוח סוף יום";
            this.barEndDayReport.Id = 4;
            this.barEndDayReport.LargeImageIndex = 19;
            this.barEndDayReport.Name = "barEndDayReport";
            this.barEndDayReport.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barEndDayReport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barEndDayReport_ItemClick);

            // 
            // barLastReport
            // 
            this.barLastReport.Caption = "תדפיס אחרון";
            this.barLastReport.Id = 5;
            this.barLastReport.ItemAppearance.Disabled.ForeColor = System.Drawing.Color.White;
            this.barLastReport.ItemAppearance.Disabled.Options.UseForeColor = true;
            this.barLastReport.ItemAppearance.Hovered.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold);
            this.barLastReport.ItemAppearance.Hovered.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.barLastReport.ItemAppearance.Hovered.Options.UseFont = true;
            this.barLastReport.ItemAppearance.Hovered.Options.UseForeColor = true;
            this.barLastReport.ItemAppearance.Normal.Font = new System.Drawing.Font("Calibri", 8F);
            this.barLastReport.ItemAppearance.Normal.ForeColor = System.Drawing.Color.Silver;
            this.barLastReport.ItemAppearance.Normal.Options.UseFont = true;
            this.barLastReport.ItemAppearance.Normal.Options.UseForeColor = true;
            this.barLastReport.LargeGlyph = global::Miberex.Properties.Resources.lastdeal;
            this.barLastReport.LargeWidth = 95;
            this.barLastReport.Name = "barLastReport";
            this.barLastReport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barLastReport_ItemClick);
            // 
            // barCancelPurchase
            // 
            this.barCancelPurchase.Caption = "ביטול עסקה";
            this.barCancelPurchase.Id = 6;
            this.barCancelPurchase.ItemAppearance.Hovered.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold);
            this.barCancelPurchase.ItemAppearance.Hovered.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.barCancelPurchase.ItemAppearance.Hovered.Options.UseFont = true;
            this.barCancelPurchase.ItemAppearance.Hovered.Options.UseForeColor = true;
            this.barCancelPurchase.ItemAppearance.Normal.Font = new System.Drawing.Font("Calibri", 8F);
            this.barCancelPurchase.ItemAppearance.Normal.ForeColor = System.Drawing.Color.Silver;
            this.barCancelPurchase.ItemAppearance.Normal.Options.UseFont = true;
            this.barCancelPurchase.ItemAppearance.Normal.Options.UseForeColor = true;
            this.barCancelPurchase.LargeGlyph = global::Miberex.Properties.Resources.redo;
            this.barCancelPurchase.LargeWidth = 95;
            this.barCancelPurchase.Name = "barCancelPurchase";
            this.barCancelPurchase.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCancelPurchase_ItemClick);
            // 
            // barRefresh
            // 
            this.barRefresh.Caption = "ריענון";
            this.barRefresh.Id = 7;
            this.barRefresh.LargeImageIndex = 5;
            this.barRefresh.Name = "barRefresh";
            this.barRefresh.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barRefresh_ItemClick);
            // 
            // barAutomaticUpdate
            // 
            this.barAutomaticUpdate.Caption = "עדכון תוכנה";
            this.barAutomaticUpdate.Id = 8;
            this.barAutomaticUpdate.ItemAppearance.Hovered.BackColor = System.Drawing.Color.Transparent;
            this.barAutomaticUpdate.ItemAppearance.Hovered.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold);//For Update button
            this.barAutomaticUpdate.ItemAppearance.Hovered.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.barAutomaticUpdate.ItemAppearance.Hovered.Options.UseBackColor = true;
            this.barAutomaticUpdate.ItemAppearance.Hovered.Options.UseFont = true;
            this.barAutomaticUpdate.ItemAppearance.Hovered.Options.UseForeColor = true;
            this.barAutomaticUpdate.ItemAppearance.Hovered.Options.UseImage = true;
            this.barAutomaticUpdate.ItemAppearance.Normal.Font = new System.Drawing.Font("Calibri", 8F);
            this.barAutomaticUpdate.ItemAppearance.Normal.ForeColor = System.Drawing.Color.Silver;
            this.barAutomaticUpdate.ItemAppearance.Normal.Options.UseFont = true;
            this.barAutomaticUpdate.ItemAppearance.Normal.Options.UseForeColor = true;
            this.barAutomaticUpdate.LargeGlyph = global::Miberex.Properties.Resources.NewUpdate;
            this.barAutomaticUpdate.LargeWidth = 95;
            this.barAutomaticUpdate.Name = "barAutomaticUpdate";
            this.barAutomaticUpdate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barAutomaticUpdate_ItemClick);
            // 
            // barReportDialog
            // 
            this.barReportDialog.Caption = "תדפיסים אחרונים";
            this.barReportDialog.Id = 9;
            this.barReportDialog.LargeImageIndex = 21;
            this.barReportDialog.Name = "barReportDialog";
            this.barReportDialog.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barReportDialog.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barReportDialog_ItemClick);
            // 
            // barLanguage
            // 
            this.barLanguage.Caption = "עברית";
            this.barLanguage.Id = 13;
            this.barLanguage.ItemAppearance.Hovered.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold);
            this.barLanguage.ItemAppearance.Hovered.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.barLanguage.ItemAppearance.Hovered.Options.UseBackColor = true;
            this.barLanguage.ItemAppearance.Hovered.Options.UseFont = true;
            this.barLanguage.ItemAppearance.Hovered.Options.UseForeColor = true;
            this.barLanguage.ItemAppearance.Hovered.Options.UseImage = true;
            this.barLanguage.ItemAppearance.Normal.Font = new System.Drawing.Font("Calibri", 8F);
            this.barLanguage.ItemAppearance.Normal.ForeColor = System.Drawing.Color.Silver;
            this.barLanguage.ItemAppearance.Normal.Options.UseFont = true;
            this.barLanguage.ItemAppearance.Normal.Options.UseForeColor = true;
            // The drop-down list has its own appearance layers: a Calibri font for the entries and
            // a Tahoma font for the menu, with black text normally and navy text when hovered.
            this.barLanguage.ItemInMenuAppearance.Hovered.Font = new System.Drawing.Font("Calibri", 10F, System.Drawing.FontStyle.Bold);
            this.barLanguage.ItemInMenuAppearance.Hovered.Options.UseFont = true;
            this.barLanguage.ItemInMenuAppearance.Normal.Font = new System.Drawing.Font("Calibri", 8F);
            this.barLanguage.ItemInMenuAppearance.Normal.Options.UseFont = true;
            this.barLanguage.LargeGlyph = global::Miberex.Properties.Resources.leng;
            this.barLanguage.LargeWidth = 95;
            this.barLanguage.MenuAppearance.AppearanceMenu.Hovered.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.barLanguage.MenuAppearance.AppearanceMenu.Hovered.ForeColor = System.Drawing.Color.Navy;
            this.barLanguage.MenuAppearance.AppearanceMenu.Hovered.Options.UseFont = true;
            this.barLanguage.MenuAppearance.AppearanceMenu.Hovered.Options.UseForeColor = true;
            this.barLanguage.MenuAppearance.AppearanceMenu.Normal.Font = new System.Drawing.Font("Tahoma", 9F);
            this.barLanguage.MenuAppearance.AppearanceMenu.Normal.ForeColor = System.Drawing.Color.Black;
            this.barLanguage.MenuAppearance.AppearanceMenu.Normal.Options.UseFont = true;
            this.barLanguage.MenuAppearance.AppearanceMenu.Normal.Options.UseForeColor = true;
            this.barLanguage.MenuAppearance.MenuCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.barLanguage.MenuAppearance.MenuCaption.Options.UseFont = true;
            this.barLanguage.Name = "barLanguage";
            // The menu caption is shown above the list of languages, using the bold Tahoma font
            // set just above.
            this.barLanguage.ShowMenuCaption = true;
            // The order of these strings sets the indexes that the ListItemClick handler receives:
            // 0 is Hebrew, 1 is English, 2 is Russian and 3 is the fourth entry. Reordering the
            // list changes what each index means.
            this.barLanguage.Strings.AddRange(new object[] {
            "עברית",
            "English",
            "Русский",
            "الشئك"});
            this.barLanguage.ListItemClick += new DevExpress.XtraBars.ListItemClickEventHandler(this.barLanguage_ListItemClick);
            // 
            // barUIDesigner
            // 
            this.barUIDesigner.Caption = "עיצוב ממשק";
            this.barUIDesigner.Id = 14;
            this.barUIDesigner.LargeImageIndex = 2;
            this.barUIDesigner.Name = "barUIDesigner";
            this.barUIDesigner.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barUIDesigner.ListItemClick += new DevExpress.XtraBars.ListItemClickEventHandler(this.barUIDesigner_ListItemClick);
            // 
            // btnUpdatePurchase
            // 
            this.btnUpdatePurchase.Caption = "עדכון פרטי עסקה";
            this.btnUpdatePurchase.Id = 23;
            this.btnUpdatePurchase.ItemAppearance.Hovered.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold);
            this.btnUpdatePurchase.ItemAppearance.Hovered.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnUpdatePurchase.ItemAppearance.Hovered.Options.UseFont = true;
            this.btnUpdatePurchase.ItemAppearance.Hovered.Options.UseForeColor = true;
            this.btnUpdatePurchase.ItemAppearance.Normal.Font = new System.Drawing.Font("Calibri", 8F);
            this.btnUpdatePurchase.ItemAppearance.Normal.ForeColor = System.Drawing.Color.Silver;
            this.btnUpdatePurchase.ItemAppearance.Normal.Options.UseFont = true;
            this.btnUpdatePurchase.ItemAppearance.Normal.Options.UseForeColor = true;
            this.btnUpdatePurchase.LargeGlyph = global::Miberex.Properties.Resources.NewUpdate;
            this.btnUpdatePurchase.LargeWidth = 95;
            this.btnUpdatePurchase.Name = "btnUpdatePurchase";
            this.btnUpdatePurchase.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnUpdatePurchase_ItemClick);
            // 
            // barUpdateCitiesAndStreets
            // 
            this.barUpdateCitiesAndStreets.Caption = " ערים ורחובות";
            this.barUpdateCitiesAndStreets.Id = 25;
            this.barUpdateCitiesAndStreets.LargeImageIndex = 22;
            this.barUpdateCitiesAndStreets.Name = "barUpdateCitiesAndStreets";
            this.barUpdateCitiesAndStreets.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barUpdateCitiesAndStreets.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barUpdateCitiesAndStreets_ItemClick);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "ern_logo.gif");
            this.imageList2.Images.SetKeyName(1, "Setting.ico");
            this.imageList2.Images.SetKeyName(2, "Application.ico");
            this.imageList2.Images.SetKeyName(3, "Earth.ico");
            this.imageList2.Images.SetKeyName(4, "Intranet.ico");
            this.imageList2.Images.SetKeyName(5, "iSync.ico");
            this.imageList2.Images.SetKeyName(6, "Windows_Luna.ico");
            this.imageList2.Images.SetKeyName(7, "Critical.ico");
            this.imageList2.Images.SetKeyName(8, "Delete.ico");
            this.imageList2.Images.SetKeyName(9, "Error.ico");
            this.imageList2.Images.SetKeyName(10, "Files_Download.ico");
            this.imageList2.Images.SetKeyName(11, "Forbidden.ico");
            this.imageList2.Images.SetKeyName(12, "Games1.ico");
            this.imageList2.Images.SetKeyName(13, "Globe.ico");
            this.imageList2.Images.SetKeyName(14, "Security1.ico");
            this.imageList2.Images.SetKeyName(15, "Tips.ico");
            this.imageList2.Images.SetKeyName(16, "Warning.ico");
            this.imageList2.Images.SetKeyName(17, "Windows_Download.ico");
            this.imageList2.Images.SetKeyName(18, "Remote_Connexion.ico");
            this.imageList2.Images.SetKeyName(19, "TextEdit.ico");
            this.imageList2.Images.SetKeyName(20, "Edit Document-01.png");
            this.imageList2.Images.SetKeyName(21, "folder_blue_mypictures.ico");
            this.imageList2.Images.SetKeyName(22, "Regional_Settings.ico");
            this.imageList2.Images.SetKeyName(23, "miberex_small_logo.png");
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.ribbonPage1.Image = ((System.Drawing.Image)(resources.GetObject("ribbonPage1.Image")));
            this.ribbonPage1.KeyTip = " ";
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Miberex";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.AllowTextClipping = false;
            // The order of these links sets the display order in the group. Items whose Visibility
            // is Never stay linked but take up no space.
            this.ribbonPageGroup1.ItemLinks.Add(this.barExit);
            this.ribbonPageGroup1.ItemLinks.Add(this.barClearScreen);
            this.ribbonPageGroup1.ItemLinks.Add(this.barConfigParameters);
            this.ribbonPageGroup1.ItemLinks.Add(this.barUpdateParameters);
            this.ribbonPageGroup1.ItemLinks.Add(this.barAutomaticUpdate);
            this.ribbonPageGroup1.ItemLinks.Add(this.barLanguage);
            this.ribbonPageGroup1.ItemLinks.Add(this.barAbout);
            this.ribbonPageGroup1.ItemLinks.Add(this.barCancelPurchase);
            this.ribbonPageGroup1.ItemLinks.Add(this.btnUpdatePurchase);
            this.ribbonPageGroup1.ItemLinks.Add(this.barLastReport);
            this.ribbonPageGroup1.ItemLinks.Add(this.barUIDesigner);
            this.ribbonPageGroup1.ItemLinks.Add(this.barRefresh);
            this.ribbonPageGroup1.ItemLinks.Add(this.barUpdateCitiesAndStreets);
            this.ribbonPageGroup1.ItemLinks.Add(this.barEndDayReport);
            this.ribbonPageGroup1.ItemLinks.Add(this.barReportDialog);
            this.ribbonPageGroup1.KeyTip = " ";
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            // The caption button is turned off for this group. Its "options" text is not drawn,
            // because group captions are disabled on the ribbon.
            this.ribbonPageGroup1.ShowCaptionButton = false;
            this.ribbonPageGroup1.Text = "אפשרויות";
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";

            // The second separator sits at y 64, just below the retailer ID row that spans y 28 to
            // 62. Its background is transparent, unlike the header separator.
            this.picLineSeperatorRetailerDetails.EditValue = global::Miberex.Properties.Resources.LineSeperator;
            this.picLineSeperatorRetailerDetails.Location = new System.Drawing.Point(0, 64);
            this.picLineSeperatorRetailerDetails.MenuManager = this.ribbonControl1;
            this.picLineSeperatorRetailerDetails.Name = "picLineSeperatorRetailerDetails";
            this.picLineSeperatorRetailerDetails.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picLineSeperatorRetailerDetails.Properties.Appearance.Options.UseBackColor = true;
            this.picLineSeperatorRetailerDetails.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picLineSeperatorRetailerDetails.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.picLineSeperatorRetailerDetails.Size = new System.Drawing.Size(249, 3);
            this.picLineSeperatorRetailerDetails.StyleController = this.layoutControl8;
            this.picLineSeperatorRetailerDetails.TabIndex = 20;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(2, 2);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(46, 19);
            this.labelControl1.StyleController = this.layoutControl8;
            this.labelControl1.TabIndex = 18;
            // lblEmpty
            // 
            this.lblEmpty.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblEmpty.Location = new System.Drawing.Point(2, 69);
            this.lblEmpty.Name = "lblEmpty";
            this.lblEmpty.Size = new System.Drawing.Size(95, 19);
            this.lblEmpty.StyleController = this.layoutControl8;
            this.lblEmpty.TabIndex = 17;
            // 
            // lblRetailerID
            // 
            this.lblRetailerID.Font = new System.Drawing.Font("Calibri", 10F, System.Drawing.FontStyle.Bold);
            this.lblRetailerID.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(56)))), ((int)(((byte)(98)))));
            this.lblRetailerID.Location = new System.Drawing.Point(2, 28);
            this.lblRetailerID.Name = "lblRetailerID";
            this.lblRetailerID.Size = new System.Drawing.Size(85, 34);
            this.lblRetailerID.TabIndex = 12;
            this.lblRetailerID.Text = "label1";
            this.lblRetailerID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // The identity label sits beside the ID label, from x 91 to 247, inside the 249-wide
            // area, in grey bold Calibri with Far alignment.
            this.lblRetailerIdentity.Appearance.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRetailerIdentity.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.lblRetailerIdentity.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblRetailerIdentity.Location = new System.Drawing.Point(91, 28);
            this.lblRetailerIdentity.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.lblRetailerIdentity.Name = "lblRetailerIdentity";
            // The padding insets the text 5 pixels from the top and 5 from the right within the
            // 34-pixel row. The 1-pixel left margin separates it from lblRetailerID.
            this.lblRetailerIdentity.Padding = new System.Windows.Forms.Padding(0, 5, 5, 0);
            this.lblRetailerIdentity.Size = new System.Drawing.Size(156, 34);
        }

        #endregion

    }
}
