/*
 * Sets the properties that remain on the main window's controls, then ends their initialization
 * and resumes layout. It configures the retailer-details panel: number labels, gray captions, the
 * logo and separator lines. It also configures the system-messages panel, the three group boxes
 * inside layoutControl3, an image list, a hidden button and the form itself. Every line writes to
 * fields that already hold created controls. The closing block calls EndInit on each
 * ISupportInitialize component and resumes suspended layouts. It ends with one PerformLayout for
 * the whole form, so every size set above is in place before the first full layout pass.
 */
using DevExpress.XtraEditors;
using RalnoZo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net.Mail;
using System.Transactions;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraNavBar;
using BrabeLia;
using Image = System.Drawing.Image;
using DevExpress.XtraBars;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils.Menu;
using DevExpress.XtraReports.UI;
using System.Drawing.Drawing2D;
using System.Web;
using DevExpress.XtraBars.Ribbon;
using Array = System.Array;

namespace Miberex
{
    public partial class Main : DevExpress.XtraEditors.XtraForm, IForm
    {

        #region Private Methods

        /// <summary>
        /// Sets the remaining control properties, then ends initialization and resumes layout. Keep
        /// the EndInit and ResumeLayout calls after every assignment so layout runs with the final
        /// values.
        /// </summary>
        private void InitializeComponentLayout()
        {
            // The resource manager reads the resources stored for Main. It supplies the image list
            // stream and the form icon below, so those resource names must exist in Main's
            // resources.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            // StyleController makes the label take its appearance from layoutControl8 instead of
            // its own settings. pictureEdit1 below does the same.
            this.lblRetailerIdentity.StyleController = this.layoutControl8;
            this.lblRetailerIdentity.TabIndex = 0;
            // The caption is right-to-left Hebrew for the retailer number. layoutControlItem9
            // places this label at x 89, to the right of lblRetailerID at x 0 in
            // layoutControlItem10.
            this.lblRetailerIdentity.Text = ":מספר בית עסק";
            // label4, label2 and label1 form the left column of the contact block. They share the
            // same bold font and fixed color, sit at y 182, 138 and 92, and each shares a row with
            // a gray caption at x 91.
            this.label4.Font = new System.Drawing.Font("Calibri", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(56)))), ((int)(((byte)(98)))));
            this.label4.Location = new System.Drawing.Point(2, 182);
            // A top padding of 5 moves the text down inside its height, and a left margin of 1
            // keeps it off the panel's edge. The other two number labels repeat this.
            this.label4.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.label4.Name = "label4";
            this.label4.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.label4.Size = new System.Drawing.Size(85, 43);
            this.label4.TabIndex = 16;
            // The number texts are fixed literals set here, so changing them means editing these
            // three assignments.
            this.label4.Text = "03-5550102";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2.Font = new System.Drawing.Font("Calibri", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(56)))), ((int)(((byte)(98)))));
            this.label2.Location = new System.Drawing.Point(2, 138);
            this.label2.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.label2.Size = new System.Drawing.Size(85, 40);
            this.label2.TabIndex = 15;
            this.label2.Text = "03-5550101";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Font = new System.Drawing.Font("Calibri", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(56)))), ((int)(((byte)(98)))));
            this.label1.Location = new System.Drawing.Point(2, 92);
            this.label1.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.label1.Size = new System.Drawing.Size(85, 42);
            this.label1.TabIndex = 14;
            this.label1.Text = "03-5550100";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // The logo comes from the project resources. With no border and a transparent
            // background it blends into the panel.
            this.pictureEdit1.EditValue = global::Miberex.Properties.Resources.ERNLogoHighRes;
            this.pictureEdit1.Location = new System.Drawing.Point(30, 247);
            // MaximumSize equals Size, so the logo stays 184 by 81 inside the larger 249 by 123
            // item. Zoom mode scales the image to fit that box and keeps its proportions.
            this.pictureEdit1.MaximumSize = new System.Drawing.Size(184, 81);
            // MenuManager connects the editor's context menu to the ribbon, so the menu follows
            // the ribbon's look. pictureEdit2 does the same.
            this.pictureEdit1.MenuManager = this.ribbonControl1;
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit1.Properties.PictureAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.pictureEdit1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEdit1.Size = new System.Drawing.Size(184, 81);
            this.pictureEdit1.StyleController = this.layoutControl8;
            this.pictureEdit1.TabIndex = 13;
            // The three gray captions use a smaller 9-point font than the number labels beside
            // them, and all three are 156 wide at x 91.
            this.lblPhone.Font = new System.Drawing.Font("Calibri", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))));
            this.lblPhone.ForeColor = System.Drawing.Color.Gray;
            this.lblPhone.Location = new System.Drawing.Point(91, 92);
            this.lblPhone.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            // The captions are right-to-left so the Hebrew text and its trailing colon read
            // correctly. The number labels on the left stay left-to-right.
            this.lblPhone.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblPhone.Size = new System.Drawing.Size(156, 42);
            this.lblPhone.TabIndex = 12;
            // The trailing spaces are part of the shown text and add a gap on the left side of the
            // right-to-left caption.
            this.lblPhone.Text = "מחלקת חיתום עסקאות:  ";
            this.lblPhone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblFax.Font = new System.Drawing.Font("Calibri", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))));
            this.lblFax.ForeColor = System.Drawing.Color.Gray;
            this.lblFax.Location = new System.Drawing.Point(91, 138);
            this.lblFax.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.lblFax.Name = "lblFax";
            this.lblFax.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblFax.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblFax.Size = new System.Drawing.Size(156, 40);
            this.lblFax.TabIndex = 11;
            this.lblFax.Text = "פקס: ";
            this.lblFax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label3.Font = new System.Drawing.Font("Calibri", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))));
            this.label3.ForeColor = System.Drawing.Color.Gray;
            this.label3.Location = new System.Drawing.Point(91, 182);
            this.label3.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.label3.Name = "label3";
            this.label3.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.label3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label3.Size = new System.Drawing.Size(156, 43);
            this.label3.TabIndex = 10;
            this.label3.Text = "מחלקת שרות לקוחות: ";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label3.Visible = false;
            //
            // layoutControlGroup8
            //
            this.layoutControlGroup8.CustomizationFormText = "layoutControlGroup8";
            // With GroupBordersVisible false the root group draws no frame and no caption. A
            // padding of 4 on every side insets the items within the 249 by 350 area.
            this.layoutControlGroup8.GroupBordersVisible = false;
            // Only items in this list belong to the root group. An item left out would not be
            // shown even if its Control is set. Each item's Location and Size below place it.
            this.layoutControlGroup8.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem22, this.layoutControlItem23, this.layoutControlItem24, this.layoutControlItem11, this.layoutControlItem1, this.layoutControlItem14, this.layoutControlItem15, this.lblContactERN, this.layoutControlItem9, this.layoutControlItem10, this.lblRetailerDetails, this.lblLineSeperatorRetailerDetails, this.lblLineSeperatorRetailerDetailsHeader });
            this.layoutControlGroup8.Location = new System.Drawing.Point(0, 0);
            // Several root groups share the Name "Root". Each belongs to a different layout
            // control, so the names do not clash.
            this.layoutControlGroup8.Name = "Root";
            this.layoutControlGroup8.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            // The items stack down this 350-high area. The header is at y 0 (23 high), its line at
            // y 23 (3), the retailer row at y 26 (38) and the second line at y 64 (3). The contact
            // header is at y 67 (23), the contact rows at y 90, 136 and 180, and the logo at y
            // 227, whose 123 height ends exactly at 350.
            this.layoutControlGroup8.Size = new System.Drawing.Size(249, 350);
            this.layoutControlGroup8.TextVisible = false;
            //
            // layoutControlItem22
            //
            this.layoutControlItem22.Control = this.label3;
            this.layoutControlItem22.CustomizationFormText = "layoutControlItem22";
            // Caption items sit at x 89 and are 160 wide, while number items sit at x 0 and are 89
            // wide, so 89 + 160 fills the 249 width.
            this.layoutControlItem22.Location = new System.Drawing.Point(89, 180);
            this.layoutControlItem22.Name = "layoutControlItem22";
            // Each item is 4 pixels larger than its control in both directions, for the default
            // 2-pixel padding on each side. Here the label is 156 by 43 and the item is 160 by 47.
            this.layoutControlItem22.Size = new System.Drawing.Size(160, 47);
            this.layoutControlItem22.TextSize = new System.Drawing.Size(0, 0);
            // The item draws no caption of its own; the hosted label carries the text. The other
            // plain items here repeat this.
            this.layoutControlItem22.TextVisible = false;
            //
            // layoutControlItem23
            //
            this.layoutControlItem23.Control = this.lblFax;
            this.layoutControlItem23.CustomizationFormText = "layoutControlItem23";
            this.layoutControlItem23.Location = new System.Drawing.Point(89, 136);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(160, 44);
            this.layoutControlItem23.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem23.TextVisible = false;
            //
            // layoutControlItem24
            //
            this.layoutControlItem24.Control = this.lblPhone;
            this.layoutControlItem24.CustomizationFormText = "layoutControlItem24";
            this.layoutControlItem24.Location = new System.Drawing.Point(89, 90);
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Size = new System.Drawing.Size(160, 46);
            this.layoutControlItem24.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem24.TextVisible = false;
            //
            // layoutControlItem11
            //
            this.layoutControlItem11.Control = this.pictureEdit1;
            // The item's padding is 30 left, 2 right, 20 top and 2 bottom. That puts the logo at x
            // 0 + 30 = 30 and y 227 + 20 = 247, matching pictureEdit1's Location.
            this.layoutControlItem11.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.layoutControlItem11.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 227);
            // MinSize counts only because SizeConstraintsType is Custom. It lets the item shrink
            // to 24 by 32 instead of a limit taken from the control.
            this.layoutControlItem11.MinSize = new System.Drawing.Size(24, 32);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Padding = new DevExpress.XtraLayout.Utils.Padding(30, 2, 20, 2);
            this.layoutControlItem11.Size = new System.Drawing.Size(249, 123);
            this.layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            // The caption is a single space, but TextVisible is false, so no caption is drawn.
            this.layoutControlItem11.Text = " ";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            //
            // layoutControlItem1
            //
            this.layoutControlItem1.Control = this.label1;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 90);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(89, 46);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            //
            // layoutControlItem14
            //
            this.layoutControlItem14.Control = this.label2;
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 136);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(89, 44);
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            //
            // layoutControlItem15
            //
            this.layoutControlItem15.Control = this.label4;
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 180);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(89, 47);
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            //
            // lblContactERN
            //
            this.lblContactERN.AppearanceItemCaption.Font = new System.Drawing.Font("Calibri", 10F, System.Drawing.FontStyle.Bold);
            this.lblContactERN.AppearanceItemCaption.Options.UseFont = true;
            // The item hosts lblEmpty. What the user sees is the item's own bold caption, drawn on
            // the right because of TextLocation.
            this.lblContactERN.Control = this.lblEmpty;
            this.lblContactERN.CustomizationFormText = "Norvel ליצירת קשר";
            this.lblContactERN.ImageAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblContactERN.Location = new System.Drawing.Point(0, 67);
            this.lblContactERN.Name = "lblContactERN";
            this.lblContactERN.Size = new System.Drawing.Size(249, 23);
            // The caption includes its leading spaces. Together with the fixed TextSize of 147 by
            // 17 below, they set where the words fall within the caption area.
            this.lblContactERN.Text = "                   Norvel ליצירת קשר";
            this.lblContactERN.TextLocation = DevExpress.Utils.Locations.Right;
            this.lblContactERN.TextSize = new System.Drawing.Size(147, 17);
            //
            // layoutControlItem9
            //
            this.layoutControlItem9.Control = this.lblRetailerIdentity;
            this.layoutControlItem9.Location = new System.Drawing.Point(89, 26);
            // The retailer row may shrink to 95 by 22, and layoutControlItem10 beside it to 24 by
            // 24, because both use Custom size constraints.
            this.layoutControlItem9.MinSize = new System.Drawing.Size(95, 22);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(160, 38);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            //
            // layoutControlItem10
            //
            this.layoutControlItem10.Control = this.lblRetailerID;
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(24, 24);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(89, 38);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            //
            // lblRetailerDetails
            //
            this.lblRetailerDetails.AppearanceItemCaption.Font = new System.Drawing.Font("Calibri", 10F, System.Drawing.FontStyle.Bold);
            this.lblRetailerDetails.AppearanceItemCaption.Options.UseFont = true;
            // This header item works like lblContactERN: it hosts labelControl1, and the visible
            // element is its bold caption ("retailer details") on the right.
            this.lblRetailerDetails.Control = this.labelControl1;
            this.lblRetailerDetails.ImageAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRetailerDetails.Location = new System.Drawing.Point(0, 0);
            this.lblRetailerDetails.MaxSize = new System.Drawing.Size(200, 0);
            this.lblRetailerDetails.MinSize = new System.Drawing.Size(156, 23);
            this.lblRetailerDetails.Name = "lblRetailerDetails";
            this.lblRetailerDetails.Size = new System.Drawing.Size(249, 23);
            this.lblRetailerDetails.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lblRetailerDetails.Text = "                       פרטי בית עסק";
            this.lblRetailerDetails.TextLocation = DevExpress.Utils.Locations.Right;
            this.lblRetailerDetails.TextSize = new System.Drawing.Size(147, 17);
            //
            // lblLineSeperatorRetailerDetails
            //
            this.lblLineSeperatorRetailerDetails.Control = this.picLineSeperatorRetailerDetails;
            this.lblLineSeperatorRetailerDetails.Location = new System.Drawing.Point(0, 64);
            // A MinSize of 3 in height with Custom constraints lets this item stay exactly as tall
            // as the 3-pixel separator line.
            this.lblLineSeperatorRetailerDetails.MinSize = new System.Drawing.Size(158, 3);
            this.lblLineSeperatorRetailerDetails.Name = "lblLineSeperatorRetailerDetails";
            // Zero padding lets the picture fill its 3-pixel-high item. With the default 2-pixel
            // padding on each side, no height would be left for the line.
            this.lblLineSeperatorRetailerDetails.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lblLineSeperatorRetailerDetails.Size = new System.Drawing.Size(249, 3);
            this.lblLineSeperatorRetailerDetails.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lblLineSeperatorRetailerDetails.TextSize = new System.Drawing.Size(0, 0);
            this.lblLineSeperatorRetailerDetails.TextVisible = false;
            //
            // lblLineSeperatorRetailerDetailsHeader
            //
            this.lblLineSeperatorRetailerDetailsHeader.Control = this.picLineSeperatorRetailerDetailsHeader;
            // The header line sits at y 23, directly under the 23-high header item at y 0.
            this.lblLineSeperatorRetailerDetailsHeader.Location = new System.Drawing.Point(0, 23);
            this.lblLineSeperatorRetailerDetailsHeader.MinSize = new System.Drawing.Size(194, 3);
            this.lblLineSeperatorRetailerDetailsHeader.Name = "lblLineSeperatorRetailerDetailsHeader";
            this.lblLineSeperatorRetailerDetailsHeader.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lblLineSeperatorRetailerDetailsHeader.Size = new System.Drawing.Size(249, 3);
            this.lblLineSeperatorRetailerDetailsHeader.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lblLineSeperatorRetailerDetailsHeader.TextSize = new System.Drawing.Size(0, 0);
            this.lblLineSeperatorRetailerDetailsHeader.TextVisible = false;
            //
            // groupSystemMessages
            //
            this.groupSystemMessages.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.groupSystemMessages.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this.groupSystemMessages.Appearance.Options.UseBackColor = true;
            this.groupSystemMessages.Appearance.Options.UseFont = true;
            this.groupSystemMessages.AppearanceCaption.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.groupSystemMessages.AppearanceCaption.Options.UseFont = true;
            this.groupSystemMessages.AppearanceCaption.Options.UseTextOptions = true;
            // Far alignment right-aligns caption text for Hebrew. It applies only if the caption
            // is shown.
            this.groupSystemMessages.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.groupSystemMessages.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupSystemMessages.CaptionImageLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.groupSystemMessages.Controls.Add(this.layoutControl6);
            this.groupSystemMessages.Location = new System.Drawing.Point(5, 375);
            this.groupSystemMessages.Name = "groupSystemMessages";
            // Each small scroll step moves the panel's content by 10 pixels.
            this.groupSystemMessages.ScrollBarSmallChange = 10;
            this.groupSystemMessages.ShowCaption = false;
            this.groupSystemMessages.Size = new System.Drawing.Size(249, 222);
            this.groupSystemMessages.TabIndex = 7;
            //
            // layoutControl6
            //
            this.layoutControl6.Controls.Add(this.pictureEdit2);
            this.layoutControl6.Controls.Add(this.labelControl2);
            this.layoutControl6.Controls.Add(this.lblVisitSite);
            this.layoutControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl6.Location = new System.Drawing.Point(0, 0);
            // In WinForms a 0 in MaximumSize means no limit on that axis. The docked layout can
            // widen freely but never grows taller than 220, inside a panel 222 high.
            this.layoutControl6.MaximumSize = new System.Drawing.Size(0, 220);
            this.layoutControl6.Name = "layoutControl6";
            // This only sets where the customization form appears in the designer. It has no
            // effect at run time.
            this.layoutControl6.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(315, 467, 250, 350);
            this.layoutControl6.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layoutControl6.Padding = new System.Windows.Forms.Padding(2);
            this.layoutControl6.Root = this.layoutControlGroup6;
            this.layoutControl6.Size = new System.Drawing.Size(249, 220);
            this.layoutControl6.TabIndex = 0;
            this.layoutControl6.Text = "layoutControl6";
            //
            // pictureEdit2
            //
            this.pictureEdit2.EditValue = global::Miberex.Properties.Resources.LineSeperator;
            this.pictureEdit2.Location = new System.Drawing.Point(0, 23);
            this.pictureEdit2.MenuManager = this.ribbonControl1;
            this.pictureEdit2.Name = "pictureEdit2";
            this.pictureEdit2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit2.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit2.Size = new System.Drawing.Size(249, 3);
            this.pictureEdit2.StyleController = this.layoutControl6;
            this.pictureEdit2.TabIndex = 6;
            //
            // labelControl2
            //
            this.labelControl2.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.labelControl2.Appearance.BackColor2 = System.Drawing.SystemColors.Window;
            this.labelControl2.Appearance.BorderColor = System.Drawing.SystemColors.Window;
            this.labelControl2.Location = new System.Drawing.Point(2, 2);
            // labelControl2 is a hidden placeholder capped at 1 pixel wide. It exists only so
            // layoutControlItem16 has a control under its caption.
            this.labelControl2.MaximumSize = new System.Drawing.Size(1, 0);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(1, 13);
            this.labelControl2.StyleController = this.layoutControl6;
            this.labelControl2.TabIndex = 5;
            this.labelControl2.Visible = false;
            //
            // lblVisitSite
            //
            this.lblVisitSite.BackColor = System.Drawing.SystemColors.Window;
            this.lblVisitSite.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVisitSite.Location = new System.Drawing.Point(2, 28);
            // The message text may be from 105 to 210 pixels high. Its layout item enforces at
            // least 160 under Custom constraints.
            this.lblVisitSite.MaximumSize = new System.Drawing.Size(0, 210);
            this.lblVisitSite.MinimumSize = new System.Drawing.Size(0, 105);
            this.lblVisitSite.Name = "lblVisitSite";
            this.lblVisitSite.Size = new System.Drawing.Size(245, 190);
            this.lblVisitSite.TabIndex = 4;
            // The initial text is a fixed Hebrew "no messages".
            this.lblVisitSite.Text = "אין הודעות";
            // TopRight alignment makes right-to-left message text start at the top right corner.
            this.lblVisitSite.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // layoutControlGroup6
            //
            this.layoutControlGroup6.CustomizationFormText = "Root";
            this.layoutControlGroup6.GroupBordersVisible = false;
            this.layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem3, this.layoutControlItem16, this.lblLineSystemMessage });
            this.layoutControlGroup6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup6.Name = "Root";
            this.layoutControlGroup6.Size = new System.Drawing.Size(249, 220);
            this.layoutControlGroup6.TextVisible = false;
            //
            // layoutControlItem3
            //
            this.layoutControlItem3.Control = this.lblVisitSite;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            // The messages layout stacks the title at y 0 (23 high), the line at y 23 (3) and the
            // text at y 26 (194). 26 + 194 = 220 fills the group exactly.
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(24, 160);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(249, 194);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            //
            // layoutControlItem16
            //
            this.layoutControlItem16.AppearanceItemCaption.Font = new System.Drawing.Font("Calibri", 10F, System.Drawing.FontStyle.Bold);
            this.layoutControlItem16.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem16.Control = this.labelControl2;
            this.layoutControlItem16.CustomizationFormText = "הודעות מערכת";
            // With FillControlToClientArea false the 1-pixel placeholder keeps its own size and is
            // not stretched over the item.
            this.layoutControlItem16.FillControlToClientArea = false;
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 0);
            // A MaxSize height of 23 with 0 width fixes the title row at 23 pixels and leaves its
            // width unlimited. MinSize keeps it at least 123 wide.
            this.layoutControlItem16.MaxSize = new System.Drawing.Size(0, 23);
            this.layoutControlItem16.MinSize = new System.Drawing.Size(123, 23);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(249, 23);
            this.layoutControlItem16.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem16.Text = "   הודעות מערכת  ";
            this.layoutControlItem16.TextLocation = DevExpress.Utils.Locations.Right;
            // The caption ("system messages") is drawn in a fixed 95 by 17 area on the item's
            // right. The leading and trailing spaces pad it within that area.
            this.layoutControlItem16.TextSize = new System.Drawing.Size(95, 17);
            //
            // lblLineSystemMessage
            //
            this.lblLineSystemMessage.Control = this.pictureEdit2;
            this.lblLineSystemMessage.Location = new System.Drawing.Point(0, 23);
            this.lblLineSystemMessage.MinSize = new System.Drawing.Size(143, 3);
            this.lblLineSystemMessage.Name = "lblLineSystemMessage";
            this.lblLineSystemMessage.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lblLineSystemMessage.Size = new System.Drawing.Size(249, 3);
            this.lblLineSystemMessage.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lblLineSystemMessage.TextSize = new System.Drawing.Size(0, 0);
            this.lblLineSystemMessage.TextVisible = false;
            //
            // layoutControlGroup1
            //
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.GroupBordersVisible = false;
            // This root group holds one item, which fills the whole 997 by 633 area with
            // panelControl2.
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem38 });
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(997, 633);
            this.layoutControlGroup1.TextVisible = false;
            //
            // layoutControlItem38
            //
            this.layoutControlItem38.Control = this.panelControl2;
            this.layoutControlItem38.CustomizationFormText = "layoutControlItem38";
            this.layoutControlItem38.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem38.MinSize = new System.Drawing.Size(5, 5);
            this.layoutControlItem38.Name = "layoutControlItem38";
            // The padding is 10 left, 2 right, 10 top and 2 bottom, so panelControl2 starts 10
            // pixels in from the top-left corner of the item.
            this.layoutControlItem38.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 2, 10, 2);
            this.layoutControlItem38.Size = new System.Drawing.Size(997, 633);
            this.layoutControlItem38.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem38.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem38.TextVisible = false;
            //
            // imageList3
            //
            this.imageList3.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList3.ImageStream")));
            this.imageList3.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList3.Images.SetKeyName(0, "Time Machine.ico");
            this.imageList3.Images.SetKeyName(1, "Console.ico");
            this.imageList3.Images.SetKeyName(2, "iSync.ico");
            this.imageList3.Images.SetKeyName(3, "TextEdit.ico");
            //
            // simpleButton7
            //
            this.simpleButton7.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))));
            this.simpleButton7.Appearance.Options.UseFont = true;
            this.simpleButton7.ImageIndex = 19;
            this.simpleButton7.ImageList = this.imageList1;
            this.simpleButton7.Location = new System.Drawing.Point(820, 28);
            this.simpleButton7.Name = "simpleButton7";
            this.simpleButton7.Size = new System.Drawing.Size(151, 32);
            this.simpleButton7.TabIndex = 13;
            // The caption is Hebrew for "fill fields".
            this.simpleButton7.Text = "מילוי שדות";
            this.simpleButton7.Visible = false;
            this.simpleButton7.Click += new System.EventHandler(this.simpleButton7_Click);
            //
            // groupControl3
            //
            this.groupControl3.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupControl3.AppearanceCaption.Options.UseFont = true;
            this.groupControl3.AppearanceCaption.Options.UseTextOptions = true;
            this.groupControl3.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.groupControl3.Location = new System.Drawing.Point(2, 2);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(559, 191);
            this.groupControl3.TabIndex = 0;
            // The captions are Hebrew: this one is purchase details, groupControl4 is customer
            // details and groupControl5 is authorization number. All are right-aligned by Far.
            this.groupControl3.Text = "פרטי עסקה";
            //
            // groupControl4
            //
            this.groupControl4.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.groupControl4.AppearanceCaption.Options.UseFont = true;
            this.groupControl4.AppearanceCaption.Options.UseTextOptions = true;
            this.groupControl4.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.groupControl4.Location = new System.Drawing.Point(2, 197);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(559, 138);
            this.groupControl4.TabIndex = 0;
            this.groupControl4.Text = "נתוני לקוח";
            //
            // layoutControl3
            //
            this.layoutControl3.Controls.Add(this.groupControl5);
            this.layoutControl3.Controls.Add(this.groupControl4);
            this.layoutControl3.Controls.Add(this.groupControl3);
            this.layoutControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl3.Location = new System.Drawing.Point(3, 3);
            this.layoutControl3.Name = "layoutControl3";
            // With EnableAutoTabOrder false, Tab moves through the controls by their TabIndex
            // values instead of by their place in the layout.
            this.layoutControl3.OptionsFocus.EnableAutoTabOrder = false;
            this.layoutControl3.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layoutControl3.Root = this.layoutControlGroup3;
            this.layoutControl3.Size = new System.Drawing.Size(563, 404);
            this.layoutControl3.TabIndex = 1;
            this.layoutControl3.Text = "layoutControl3";
            //
            // groupControl5
            //
            this.groupControl5.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.groupControl5.AppearanceCaption.Options.UseFont = true;
            this.groupControl5.AppearanceCaption.Options.UseTextOptions = true;
            this.groupControl5.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.groupControl5.Location = new System.Drawing.Point(2, 339);
            this.groupControl5.Name = "groupControl5";
            this.groupControl5.Size = new System.Drawing.Size(559, 63);
            this.groupControl5.TabIndex = 1;
            this.groupControl5.Text = "מספר אישור";
            //
            // layoutControlGroup3
            //
            this.layoutControlGroup3.CustomizationFormText = "layoutControlGroup3";
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem4, this.layoutControlItem5, this.layoutControlItem6 });
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            // Unlike the other root groups in this method, this one keeps its field name as its
            // Name.
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(563, 404);
            this.layoutControlGroup3.TextVisible = false;
            //
            // layoutControlItem4
            //
            this.layoutControlItem4.Control = this.groupControl3;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(563, 195);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            //
            // layoutControlItem5
            //
            this.layoutControlItem5.Control = this.groupControl4;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 195);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(563, 142);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            //
            // layoutControlItem6
            //
            this.layoutControlItem6.Control = this.groupControl5;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 337);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(563, 67);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            //
            // simpleLabelItem9
            //
            this.simpleLabelItem9.AllowHotTrack = false;
            // Both label items use a bold 9.75-point caption aligned Far. Their captions are
            // Hebrew for a voucher number and a register number.
            this.simpleLabelItem9.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.simpleLabelItem9.AppearanceItemCaption.Options.UseFont = true;
            this.simpleLabelItem9.AppearanceItemCaption.Options.UseTextOptions = true;
            this.simpleLabelItem9.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.simpleLabelItem9.CustomizationFormText = "מספר שובר";
            this.simpleLabelItem9.Location = new System.Drawing.Point(104, 66);
            this.simpleLabelItem9.Name = "simpleLabelItem3";
            this.simpleLabelItem9.Size = new System.Drawing.Size(104, 32);
            this.simpleLabelItem9.Text = "מספר שובר";
            this.simpleLabelItem9.TextSize = new System.Drawing.Size(94, 20);
            //
            // simpleLabelItem10
            //
            this.simpleLabelItem10.AllowHotTrack = false;
            this.simpleLabelItem10.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.simpleLabelItem10.AppearanceItemCaption.Options.UseFont = true;
            this.simpleLabelItem10.AppearanceItemCaption.Options.UseTextOptions = true;
            this.simpleLabelItem10.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.simpleLabelItem10.CustomizationFormText = "מספר קופה";
            // Each label item's caption area is fixed at 94 by 20 by TextSize. The extra item
            // height, 43 here and 32 for simpleLabelItem9, is space around it.
            this.simpleLabelItem10.Location = new System.Drawing.Point(104, 69);
            this.simpleLabelItem10.Name = "simpleLabelItem2";
            this.simpleLabelItem10.Size = new System.Drawing.Size(104, 43);
            this.simpleLabelItem10.Text = "מספר קופה";
            this.simpleLabelItem10.TextSize = new System.Drawing.Size(94, 20);
            //
            // layoutControlItem27
            //
            this.layoutControlItem27.CustomizationFormText = "layoutControlItem27";
            this.layoutControlItem27.Location = new System.Drawing.Point(0, 43);
            this.layoutControlItem27.Name = "layoutControlItem27";
            this.layoutControlItem27.Size = new System.Drawing.Size(569, 48);
            this.layoutControlItem27.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem27.TextVisible = false;
            //
            // barAgents
            //
            this.barAgents.Caption = "סוכנים";
            this.barAgents.Id = 17;
            this.barAgents.ImageIndex = 1;
            this.barAgents.Name = "barAgents";
            //
            // emptySpaceItem1
            //
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem4";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem4";
            this.emptySpaceItem1.Size = new System.Drawing.Size(114, 58);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            //
            // emptySpaceItem3
            //
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem4";
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem3.Name = "emptySpaceItem4";
            this.emptySpaceItem3.Size = new System.Drawing.Size(114, 58);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            //
            // emptySpaceItem6
            //
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.CustomizationFormText = "emptySpaceItem4";
            this.emptySpaceItem6.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem6.Name = "emptySpaceItem4";
            this.emptySpaceItem6.Size = new System.Drawing.Size(114, 58);
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            //
            // toolTipController1
            //
            this.toolTipController1.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController1_GetActiveObjectInfo);
            //
            // Main
            //
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseTextOptions = true;
            this.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            // With Font scaling, the sizes and positions in this method are in design-time units.
            // They are scaled at run time against the 6 by 13 character size recorded here.
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            // Width is pinned by equal minimum and maximum widths of 1013. Height may only range
            // from 708 to 742. FixedSingle borders and no maximize box also keep the user from
            // resizing the window.
            this.ClientSize = new System.Drawing.Size(997, 703);
            this.Controls.Add(this.simpleButton7);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.ribbonControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            // KeyPreview sends key presses to Main_KeyDown before the focused control receives
            // them.
            this.KeyPreview = true;
            // The skin is set on the form's LookAndFeel. DevExpress controls that use their
            // parent's look and feel take it from here.
            this.LookAndFeel.SkinName = "Office 2007 Black";
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1013, 742);
            this.MinimumSize = new System.Drawing.Size(1013, 708);
            this.Name = "Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Miberex Generation 4 quamezo דור ";
            // Handlers for closing, loading and key presses are attached last, after the form's
            // properties are set.
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
            this.Load += new System.EventHandler(this.Main_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Main_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupAuthorization)).EndInit();
            this.groupAuthorization.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            // Containers with no EndInit here only resume their suspended layout.
            this.grpAuthorization.ResumeLayout(false);
            this.pnlAuthorizationNumber.ResumeLayout(false);
            // pnlAuthorizationNumber is the only panel laid out at once. The other panels wait for
            // the form's final pass.
            this.pnlAuthorizationNumber.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAuthorizationNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupPurchaseDetails)).EndInit();
            this.groupPurchaseDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).EndInit();
            this.grpPurchaseDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridPayments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            this.pnlPhoneNumberShadow.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtPhoneNumberShadow.Properties)).EndInit();
            this.pnlHouseNumber.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtHouseNumber.Properties)).EndInit();
            this.pnlStreets.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lkpStreets.Properties)).EndInit();
            this.pnlCities.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lkpCities.Properties)).EndInit();
            this.pnlCustomerLastName.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerLastName.Properties)).EndInit();
            this.pnlCustomerFirstName.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerFirstName.Properties)).EndInit();
            this.pnlDateCombo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbDateShadow.Properties)).EndInit();
            this.pnlVehicleYear.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbVehicleYear.Properties)).EndInit();
            this.pnlCarNumber.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtCarNumber.Properties)).EndInit();
            this.pnlOrderNumber.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtOrderNumber.Properties)).EndInit();
            this.pnlCustomerNumber.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerNumber.Properties)).EndInit();
            this.pnlPhoneNumber.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtPhoneNumber.Properties)).EndInit();
            this.pnlCompanyName.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyName.Properties)).EndInit();
            this.pnlGuarentorIdentity.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtGuarentyID.Properties)).EndInit();
            this.pnlIdentity.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtCustomerID.Properties)).EndInit();
            this.pnlAccount.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtAccount.Properties)).EndInit();
            this.pnlBranchNumber.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtBranchNumber.Properties)).EndInit();
            this.pnlBankNumber.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtBankNumber.Properties)).EndInit();
            this.pnlLastPaymentSum.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtLastPaymentSum.Properties)).EndInit();
            this.pnlDate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDate.Properties)).EndInit();
            this.pnlCheckNumber.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtCheckNumber.Properties)).EndInit();
            this.pnlCheckSum.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtCheckSum.Properties)).EndInit();
            this.pnlNumberOfPayments.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtNumberOfPayments.Properties)).EndInit();
            this.pnlPurchaseSum.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtPurchaseSum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupErnIsrael)).EndInit();
            this.groupErnIsrael.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl8)).EndInit();
            this.layoutControl8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLineSeperatorRetailerDetailsHeader.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLineSeperatorRetailerDetails.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblContactERN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRetailerDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLineSeperatorRetailerDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLineSeperatorRetailerDetailsHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupSystemMessages)).EndInit();
            // The messages panel is ended and resumed before layoutControl6 inside it. The
            // retailer block follows the same pattern with groupErnIsrael and layoutControl8.
            this.groupSystemMessages.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl6)).EndInit();
            this.layoutControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLineSystemMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1BindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl3)).EndInit();
            this.layoutControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            // The form resumes layout only after every component has finished initializing.
            // PerformLayout then runs one layout pass for the whole window with the final sizes.
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
