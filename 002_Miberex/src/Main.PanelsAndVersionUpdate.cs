/*
 * Runs part of the main form: field validation and key handlers, a row-based layout engine that
 * shows, hides and moves named panels, and the version-update check that can download and start an
 * external updater. The layout state is held in dictRowsOfPanels, keyed by each row's original
 * number as a string. Each PanelRow there holds its panel names, its current slot, a hidden flag
 * and whether it is the payments grid. ShowPanels and MovePanel change that state and call
 * RaisePanelRows or LowerPanelRows to close or open a row's vertical slot. They then recompute
 * each panel's Left from right to left, starting at FIRST_PANEL_LEFT. CheckForVersionUpdateMessage
 * picks a message from the AU flags and hands off to UpdateMiberexVersion, which ends the process
 * once the updater has started.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Controls;
using System.Globalization;
using System.IO;
using System.Data.OleDb;
using System.Net.Cache;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraNavBar;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;
using Microsoft.Win32;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid;
using DevExpress.Utils.Menu;



namespace Miberex
{
    public partial class Main : DevExpress.XtraEditors.XtraForm, IForm
    {
        #region Events

        /// <summary>
        /// Runs only when the last payment, purchase sum and check sum fields all hold text, so
        /// partly filled amounts raise no errors. It then checks the last payment and the check sum
        /// together, but not the purchase sum.
        /// </summary>
        private void txtLastPaymentSum_Validating(object sender, CancelEventArgs e)
        {
            if (txtLastPaymentSum.Text != string.Empty && txtPurchaseSum.Text != string.Empty && txtCheckSum.Text != string.Empty)
            {
                SetValidationProvider();
                dxValidationProvider1.Validate(txtLastPaymentSum);
                dxValidationProvider1.Validate(txtCheckSum);
            }
        }

        #endregion               

        #region CheckAmount

    	/// <summary>
    	/// Suppresses tooltips for ribbon bar-button links. When the mouse is over such a link in
    	/// ribbonControl1, e.Info is set to null so no tooltip appears. Other controls and other
    	/// ribbon areas keep their tooltips.
    	/// </summary>
    	private void toolTipController1_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
		{
			if (e.SelectedControl == ribbonControl1)
			{
				DevExpress.XtraBars.Ribbon.ViewInfo.RibbonHitInfo hi; hi = ribbonControl1.CalcHitInfo(e.ControlMousePosition);
			if (hi.InItem && hi.Item is DevExpress.XtraBars.BarButtonItemLink)
			{
				e.Info = null;
			}

			}
		}        
        
        #endregion

        /// <summary>
        /// When the phone field gets focus, this sets the tab order of the controls after it
        /// according to _ep.ERP. Each control is chained one TabIndex past the one before it. An
        /// unrecognised value leaves the order as it is.
        /// </summary>
        private void txtPhoneNumber_Enter(object sender, EventArgs e)
        {
            switch (_ep.ERP)
            {
                case "ללא":
                    // First value: focus goes from the phone field straight to the check purchase
                    // type box.
                    ckbCheckPurchaseType.TabIndex = txtPhoneNumber.TabIndex + 1;
                    break;
                case "כללי":
                    // Second value: phone, then order number, then the send button. For example,
                    // phone TabIndex 10 gives order number 11 and send 12.
                    txtOrderNumber.TabIndex = txtPhoneNumber.TabIndex + 1;
                    btnSendTransaction.TabIndex = txtOrderNumber.TabIndex + 1;
                    break;
                case "סיבל":
                    // Third value puts the customer number between the phone and the order number,
                    // so send ends up three past the phone.
                    txtCustomerNumber.TabIndex = txtPhoneNumber.TabIndex + 1;
                    txtOrderNumber.TabIndex = txtCustomerNumber.TabIndex + 1;
                    btnSendTransaction.TabIndex = txtOrderNumber.TabIndex + 1;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Validates the vehicle year only once something has been chosen or typed. An empty combo
        /// is not checked.
        /// </summary>
        private void cmbVehicleYear_Validating(object sender, CancelEventArgs e)
        {
            if (cmbVehicleYear.Text != string.Empty)
            {
                SetValidationProvider();
                dxValidationProvider1.Validate(cmbVehicleYear);
            }
        }

        /// <summary>
        /// Sets each named panel's Visible to show, after first opening or closing its row's
        /// vertical slot, and then lays out again every row it touched. Any exception is logged and
        /// stops the method, and changes made before it stay in place. This covers the row limit
        /// below and a name that matches no panel.
        /// </summary>
        private void ShowPanels(bool show,params string[] PanelsArgs)
        {
            try
            {

                // The form is shown first because a WinForms control reports Visible as false
                // while its parent form is hidden, and GetVisiblePanelInRow reads that value.
                this.Visible = true;

                List<string> visiblePanelInRow = null;
                // Collects each affected row once, keyed by OriginalRow, so a row named by several
                // panels is laid out only once.
                Dictionary<string, PanelRow> dictRows = new Dictionary<string, PanelRow>();

                foreach (string panel in PanelsArgs)
                {
                    // Each panel belongs to the first row whose panels array contains it. The
                    // break statements below end the search for that panel once the row is found.
                    foreach (PanelRow row in dictRowsOfPanels.Values)
                    {
                        if (Array.IndexOf(row.panels, panel) >= 0)
                        {
                            visiblePanelInRow = GetVisiblePanelInRow(row.panels);                            

                            // This check runs before the Visible change. If the panel is its row's
                            // only visible one and is being hidden, the row becomes empty and
                            // RaisePanelRows moves the rows below it up.
                            if (visiblePanelInRow.Count == 1 &&  visiblePanelInRow[0] == panel && !show)
                            {
                                RaisePanelRows(row);
                            }
                            // Showing a panel in a collapsed row reopens that row's slot before
                            // the panel appears.
                            if (show && row.IsHidden)
                            {
                                LowerPanelRows(row);
                            }
                           
                            // Controls.Find searches the whole control tree. A name with no match
                            // gives null, and the resulting exception is caught below.
                            Panel currPanel = this.Controls.Find(panel, true).FirstOrDefault() as Panel; 
                            currPanel.Visible = show;

                            string OriginalRow = row.OriginalRow;

                            if (dictRows.ContainsKey(OriginalRow))
                            {
                                break;
                            }
                            else
                            {
                                dictRows.Add(OriginalRow,row);
                            }
                            break;
                        }
                    }
                }

                foreach (PanelRow row in dictRows.Values)	
                {
                    visiblePanelInRow = GetVisiblePanelInRow(row.panels);
                    // The row limit is checked after the visibility changes. A row that is too
                    // full throws, and the catch only logs it, so panels already made visible stay
                    // visible.
                    if(visiblePanelInRow.Count > MAX_PANELS_PER_ROW)
                    {
                        throw new Exception(string.Format("Cannot display a row of panels that has more than {0} visible panels! ; row = {1} ", MAX_PANELS_PER_ROW,row.ToString()));
                    }
                    // Places panels from right to left: the first at FIRST_PANEL_LEFT, each next
                    // one ending where the previous one starts. For example, if the first is at
                    // Left 600 and the second is 200 wide, the second gets Left 400. Hidden panels
                    // are skipped, so they leave no gap.
                    for (int i = 0; i < visiblePanelInRow.Count; i++)
                    {
                        Panel panel = this.Controls.Find(visiblePanelInRow.ElementAt(i), true).FirstOrDefault() as Panel;

                        if (i == 0)
                        {
                            panel.Left = FIRST_PANEL_LEFT;
                        }
                        else
                        {
                            Panel PreviousPanel = this.Controls.Find(visiblePanelInRow.ElementAt(i - 1), true).FirstOrDefault() as Panel;
                            panel.Left = PreviousPanel.Left - (panel.Width);
                        }
                    }
                }
  
            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex, "", "ShowPanels");
            }
        }

        /// <summary>
        /// Moves a panel out of its row and into the row of Relative_Panel, next to it on the side
        /// DirectionToMove gives. It updates dictRowsOfPanels and the layout of both rows. Nothing
        /// happens if either panel is in no row or both share a row. Errors are logged and not
        /// rethrown.
        /// </summary>
        private void MovePanel(Panel Panel_To_Move,Panel Relative_Panel,enmLocationMove DirectionToMove)
        {
            try
            {
                
                string PanelToMove = Panel_To_Move.Name;
                string RelativePanel = Relative_Panel.Name;

                string[] PanelRow_Old = null, PanelRow_New = null;
                string OriginalRowOfPanel_Old = string.Empty, OriginalRowOfPanel_New = string.Empty;

                // One pass finds both rows, and the loop breaks only once both are known. When
                // both panels are in the same row, that row fills both results.
                foreach (PanelRow Row in dictRowsOfPanels.Values)
                {
                            if (Array.IndexOf(Row.panels, PanelToMove) >= 0)
                            {
                                PanelRow_Old = Row.panels;
                                OriginalRowOfPanel_Old = Row.OriginalRow ;
                                
                                if (OriginalRowOfPanel_New != string.Empty)
                                {
                                    break;
                                }
                            }

                            if ( Array.IndexOf(Row.panels, RelativePanel) >= 0 )
                            {
                                PanelRow_New = Row.panels;
                                OriginalRowOfPanel_New = Row.OriginalRow;
                                
                                if (OriginalRowOfPanel_Old != string.Empty)
                                {
                                    break;
                                }
                            }                        
                }

                
                if ( PanelRow_Old == null || PanelRow_New == null)
                {
                    return;
                }

                // Equal original rows mean the panels already share a row, so there is nothing to
                // move.
                if (OriginalRowOfPanel_Old == OriginalRowOfPanel_New)
                {
                    return;
                }

                // Counts the target row's visible panels before the moved panel is added. An error
                // is raised only when this count already exceeds MAX_PANELS_PER_ROW.
                int CountPanelVisible = 0; 
                for (int i = 0; i < PanelRow_New.Length; i++)
                {
                    Panel currPanel = this.Controls.Find(PanelRow_New[i], true).FirstOrDefault() as Panel;
                    if (currPanel.Visible)
                    {
                        CountPanelVisible++;
                    }
                }

                if (CountPanelVisible > MAX_PANELS_PER_ROW)
                {
                    throw new Exception(string.Format("Cannot move a panel to a row that has more than {0} visible panels! ; panelToMove = {1} ; RelativePanel = {2}",MAX_PANELS_PER_ROW, PanelToMove, RelativePanel));
                }



                List<string> visiblePanelInRow = GetVisiblePanelInRow(PanelRow_Old);

                // If the moved panel is the last visible one in its old row, that row closes and
                // the rows below it move up.
                if (visiblePanelInRow.Count == 1 && visiblePanelInRow[0] == PanelToMove)
                {
                    RaisePanelRows(dictRowsOfPanels[OriginalRowOfPanel_Old]);
                }

                // A hidden target row is reopened so the moved panel has a slot to go to.
                if (dictRowsOfPanels[OriginalRowOfPanel_New].IsHidden)
                {
                    LowerPanelRows(dictRowsOfPanels[OriginalRowOfPanel_New]);
                }

                
                // Builds the old row without the moved panel and places its remaining panels
                // again, hidden ones included. Example: old row A, B, C with B moved gives index
                // 1. At i=0, A goes to slot 0. At i=1, j skips to 2 and C fills slot 1, giving A,
                // C.
                int index = Array.IndexOf(PanelRow_Old, PanelToMove);
                if (index >= 0)
                {
                    string[] newPanelRow = new string[PanelRow_Old.Length - 1];
                    bool iAmFirst = false;
                    for (int i = 0, j = 0; i < newPanelRow.Length; i++)
                    {
                        if (i == index)
                        {
                            j++;                            
                        }
                        // Every slot of the new row is placed, the one the moved panel leaves included.
                        {
                            Panel panel = this.Controls.Find(PanelRow_Old[j], true).FirstOrDefault() as Panel; 

                            if (!iAmFirst)
                            {
                                panel.Left = FIRST_PANEL_LEFT;
                                iAmFirst = true;
                            }
                            else
                            {
                                Panel PreviousPanel = this.Controls.Find(newPanelRow[i-1], true).FirstOrDefault() as Panel;
                                panel.Left = PreviousPanel.Left - (panel.Width);
                            }
                        }
                        newPanelRow[i] = PanelRow_Old[j];
                        j++;
                    }

                    PanelRow_Old = newPanelRow;
                    // The shorter array replaces the row's entry, so later searches no longer find
                    // the panel in its old row.
                    dictRowsOfPanels[OriginalRowOfPanel_Old].panels = PanelRow_Old;
                }


                List<string> newPanelRT = new List<string>(PanelRow_New);
                // The earlier search proved the relative panel is in this row, so this loop always
                // finds its index.
                int relative_panel_location = 0;

                for (int i = 0; i < PanelRow_New.Length; i++)
                {
                    if (PanelRow_New[i] == RelativePanel)
                    {
                        relative_panel_location = i;
                        break;
                    }
                }



                // Rows run from right to left. MoveToLeft therefore inserts after the relative
                // panel (index + 1), and MoveToRight inserts at its index, before it. Example: in
                // row X, R with R at 1, MoveToLeft gives X, R, P and MoveToRight gives X, P, R.
                switch (DirectionToMove)
                {
                    case enmLocationMove.MoveToLeft:
                        newPanelRT.Insert(relative_panel_location + 1, PanelToMove);
                        break;

                    case enmLocationMove.MoveToRight:
                        if (relative_panel_location == 0)
                        {
                            newPanelRT.Insert(relative_panel_location, PanelToMove);
                        }
                        else
                        {
                            newPanelRT.Insert(relative_panel_location, PanelToMove);
                        }
                        break;

                    // Any other direction leaves the list as it is, but it is still stored back
                    // and the row is laid out again.
                    default:
                        break;
                }
                PanelRow_New = newPanelRT.ToArray();
                dictRowsOfPanels[OriginalRowOfPanel_New].panels = PanelRow_New;
                

                // The moved panel takes the relative panel's Top, which puts it on that row's
                // line.
                Panel_To_Move.Top = Relative_Panel.Top;
                
                // Every panel in the new row is placed, visible or not, using the same
                // right-to-left rule as ShowPanels.
                for (int i = 0; i < newPanelRT.Count; i++)
                {
                    Panel panel = this.Controls.Find(newPanelRT.ElementAt(i), true).FirstOrDefault() as Panel; 

	                if(i == 0)
	                {
                        panel.Left = FIRST_PANEL_LEFT;
                    }
	                else
	                {
                        Panel PreviousPanel = this.Controls.Find(newPanelRT.ElementAt(i-1), true).FirstOrDefault() as Panel; 
                        panel.Left = PreviousPanel.Left - (panel.Width);
	                }
                }                
            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex, "", "MovePanel");
            }
        }

        /// <summary>
        /// Returns the names of the row's visible panels, in row order. If a name matches no panel,
        /// the error is logged and null is returned instead of a list.
        /// </summary>
        private List<string> GetVisiblePanelInRow(string[] PanelsRow)
        {
            try
            {
                List<string> VisiblePanelsRow = new List<string>();

                for (int i = 0; i < PanelsRow.Length; i++)
                {
                    Panel currPanel = this.Controls.Find(PanelsRow[i], true).FirstOrDefault() as Panel; 

                    if (currPanel.Visible)
                    {
                        VisiblePanelsRow.Add(PanelsRow[i]);
                    }
                }

                return VisiblePanelsRow;
            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex, "", "GetVisiblePanelInRow");
                return null;
            }
            
        }

        /// <summary>
        /// Reopens RowToShow's slot by marking it not hidden and pushing the panel rows below it
        /// down. Rows are read by key from RowToShow's CurrentRow up to the row count. The grid row
        /// is handled in the else branch.
        /// </summary>
        private void LowerPanelRows(PanelRow RowToShow)
        {
            string panel_row = string.Empty;
            try
            {
                RowToShow.IsHidden = false;

                for (int i = Convert.ToInt16(RowToShow.CurrentRow); i <= dictRowsOfPanels.Count; i++)
                {
                    PanelRow RowDown = dictRowsOfPanels[i.ToString()];

                    if (!RowDown.IsGrid)
                    {                        
                        // Only rows after RowToShow move; RowToShow itself keeps its place.
                        if (i >= (Convert.ToInt16(RowToShow.CurrentRow) + 1))
                        {
                            // CurrentRow goes up by one unless the next-numbered row is the grid,
                            // so a panel row never takes the grid's number.
                            if (!dictRowsOfPanels[(Convert.ToInt16(RowDown.CurrentRow) + 1).ToString()].IsGrid)
                            {
                                RowDown.CurrentRow = (Convert.ToInt16(RowDown.CurrentRow) + 1).ToString();
                            }
                            // The new Top is read from the slot whose key is the row's original
                            // number minus the hidden rows above it. Example: original row 5 with
                            // one hidden row above it takes the PanelTop of row 4.
                            panel_row = (Convert.ToInt16(RowDown.OriginalRow) - GetHiddenRowsSumAboveMe(Convert.ToInt16(RowDown.OriginalRow))).ToString();

                            for (int j = 0; j < RowDown.panels.Length; j++)
                            {
                                Panel currPanel = this.Controls.Find(RowDown.panels[j], true).FirstOrDefault() as Panel; 

                                currPanel.Top = dictRowsOfPanels[panel_row].PanelTop;
                            }
                        }
                    }
                    else
                    {
                        // The grid moves to slot Count minus the hidden rows above it. Its Height
                        // grows by the amount its Top rises, so its bottom edge stays in place.
                        // Example: a Top of 300 moving to 260 adds 40 to Height, and moving down
                        // shrinks it by the same amount.
                        panel_row = (dictRowsOfPanels.Count - GetHiddenRowsSumAboveMe(Convert.ToInt16(RowDown.OriginalRow))).ToString();
                        int GridTopValue = dictRowsOfPanels[panel_row].PanelTop;
                        RowDown.CurrentRow = panel_row;
                        GridPayments.Height += GridPayments.Top - GridTopValue;
                        GridPayments.Top = dictRowsOfPanels[panel_row].PanelTop;
                    }
                }
            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex, "", "LowerPanelRows");
            }
        }

        /// <summary>
        /// Closes RowToHide's slot by marking it hidden and moving every panel row after it up one
        /// slot. The grid is then placed the same way as in LowerPanelRows.
        /// </summary>
        private void RaisePanelRows(PanelRow RowToHide)
        {
            try
            {
                RowToHide.IsHidden = true;
                
                for (int i = Convert.ToInt16(RowToHide.CurrentRow) ; i <= dictRowsOfPanels.Count; i++)
                {
                    PanelRow RowUp = dictRowsOfPanels[i.ToString()];

                    if (!RowUp.IsGrid)
                    {
                        if (i >= (Convert.ToInt16(RowToHide.CurrentRow) + 1))
                        {
                            // Each following row drops one slot number, and its panels take the
                            // PanelTop of the row keyed by the new number.
                            RowUp.CurrentRow = (Convert.ToInt16(RowUp.CurrentRow) - 1).ToString();
                            
                            for (int j = 0; j < RowUp.panels.Length; j++)
                            {
                                Panel currPanel = this.Controls.Find(RowUp.panels[j], true).FirstOrDefault() as Panel; 

                                currPanel.Top = dictRowsOfPanels[RowUp.CurrentRow].PanelTop;
                            }
                        }
                    }
                    else
                    {
                        // The grid's slot is recomputed from the count of hidden rows rather than
                        // shifted by one. This keeps it right after the last open row.
                        string panel_row = (dictRowsOfPanels.Count - GetHiddenRowsSumAboveMe(Convert.ToInt16(RowUp.OriginalRow))).ToString();
                        int GridTopValue = dictRowsOfPanels[panel_row].PanelTop;
                        RowUp.CurrentRow = panel_row;
                        GridPayments.Height += GridPayments.Top - GridTopValue;
                        GridPayments.Top = dictRowsOfPanels[panel_row].PanelTop;
                    }

                }
            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex, "", "RaisePanelRows");
            }
        }

        /// <summary>
        /// Counts the hidden rows among keys 1 to CurrentRow - 1. Example: with rows 2 and 3
        /// hidden, row 5 gets 2 and row 3 gets 1. A failed lookup is logged and counts as 0.
        /// </summary>
        private int GetHiddenRowsSumAboveMe(int CurrentRow)
        {
            try
            {
                int HiddenRowsSum = 0;

                for (int i = 1; i < CurrentRow; i++)
                {
                    if (dictRowsOfPanels[i.ToString()].IsHidden)
                    {
                        HiddenRowsSum++;
                    }
                }
                return HiddenRowsSum;
            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex, "", "GetHiddenRowsSumAboveMe");
                return 0;
            }
        }

        private void cmbVehicleYear_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Pressing Enter sends a Tab, so focus moves to the next control in the tab order.
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Enables or disables every panel of every non-grid row, visible or hidden. The grid row
        /// is left as it is.
        /// </summary>
        private void EnableAllFields(bool EnableFields)
        {
            try
            {
                foreach (PanelRow row in dictRowsOfPanels.Values)
                {
                    if (!row.IsGrid)
                    {
                        for (int i = 0; i < row.panels.Length; i++)
                        {
                            Panel currPanel = this.Controls.Find(row.panels[i], true).FirstOrDefault() as Panel; 

                            currPanel.Enabled = EnableFields;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _Global.logger.WriteLog(ex, "", "EnableAllFields");
            }
        }

        private void txtCustomerFirstName_Validating(object sender, CancelEventArgs e)
        {

            
                // Unlike the other field handlers, the first name is validated even when it is
                // empty.
                SetValidationProvider();
                dxValidationProvider1.Validate(txtCustomerFirstName);
            
        }

        private void txtCustomerLastName_Validating(object sender, CancelEventArgs e)
        {
            // An empty last name is not checked here.
            if (txtCustomerLastName.Text != string.Empty)
            {
                SetValidationProvider();
                dxValidationProvider1.Validate(txtCustomerLastName);
            }
        }
        

        /// <summary>
        /// Tells the user about required or pending updates, based on the AU flags and the _ep
        /// permissions. Returns true only when a must-update message was shown after the first
        /// load. Returns false with no message when AU is null.
        /// </summary>
        public bool CheckForVersionUpdateMessage(bool ShowMessageOnlyWhenMustUpdate, string ServiveType)
        {
            string winText;
            // _WhatTransactionType collects the names of the allowed services that need an update,
            // separated by commas. _latestVersionDateTime keeps the earliest due date among them,
            // and DateTime.MaxValue means no date was found.
            string _WhatTransactionType = string.Empty;
            bool CloseTransactionWindow = false;
            DateTime _latestVersionDateTime = DateTime.MaxValue;
            
            if (AU != null)
            {
                if(AU.UpdateHokNeeded && _ep.AllowedHokClearing)
                {
                    _WhatTransactionType = _Global.lang.GetString("HokPlus");
                    // DateTime.MinValue marks an unset due date, so it is skipped.
                    if (AU._HokMinimumVersionDueDate != DateTime.MinValue)
                    {
                        _latestVersionDateTime = AU._HokMinimumVersionDueDate;
                    }
                }
                if(AU.UpdateCheckNeeded && _ep.AllowedCheckTransaction)
                {
                    if(_WhatTransactionType == string.Empty)
                    {
                        _WhatTransactionType = _Global.lang.GetString("CheckPlus");
                    }
                    else
                    {
                        _WhatTransactionType += "," + _Global.lang.GetString("CheckPlus");
                    }
                    // Keeps the earlier date: a check due date before the hok date replaces it.
                    if (AU._CheckMinimumVersionDueDate != DateTime.MinValue && _latestVersionDateTime > AU._CheckMinimumVersionDueDate)
                    {
                        _latestVersionDateTime = AU._CheckMinimumVersionDueDate;
                    }
                }
                
                //If we need to disable current version -> we will show the MustUpdate message
                if (    (AU.MustUpdateCheckVersion && (ServiveType != "HokClearing" || ServiveType == "Both") && _ep.AllowedCheckTransaction) || 
                        (AU.MustUpdateHokVersion && (ServiveType == "HokClearing" || ServiveType == "Both") && _ep.AllowedHokClearing))
                {
                    // Reached when the check version must be updated and ServiveType is anything
                    // other than HokClearing. It is also reached when the hok version must be
                    // updated and ServiveType is HokClearing or Both. In both cases the service
                    // must also be allowed. The message lists the services collected above.
                    winText = string.Format(_Global.lang.GetString("MustUpdateVersion"), _WhatTransactionType);
                    if (XtraMessageBox.Show(winText, _Global.lang.GetString("updateapplication"), MessageBoxButtons.YesNo, MessageBoxIcon.Stop) == System.Windows.Forms.DialogResult.Yes)
                    {
                        // Yes starts the update without a second prompt. A successful update ends
                        // the process, so the lines below run only if it returns.
                        UpdateMiberexVersion(true);
                    }                    

                    // During the first load the result stays false. Afterwards, a must-update
                    // tells the caller to close its transaction window.
                    if (!_isFirstTimeLoading)
                    {
                        CloseTransactionWindow = true;
                    }


                }
                else if (!ShowMessageOnlyWhenMustUpdate)
                {                    
                    // The optional notice is shown only when the caller asked for more than
                    // must-update messages and an allowed service has an update.
                    if( (AU.UpdateHokNeeded && _ep.AllowedHokClearing) || AU.UpdateCheckNeeded && _ep.AllowedCheckTransaction )
                    {
                        if (_latestVersionDateTime != DateTime.MaxValue)
                        {
                            // The date is formatted dd/MM/yyyy with the invariant culture, so the
                            // text does not depend on the machine's regional settings.
                            winText = string.Format(_Global.lang.GetString("NeedToUpdateVersionOnFutureWithDate"), _latestVersionDateTime.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture), _WhatTransactionType);
                        }
                        else
                        {
                            winText = _Global.lang.GetString("NeedToUpdateVersionOnFutureWithoutDate");
                        }
                        if (XtraMessageBox.Show(winText, _Global.lang.GetString("updateapplication"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                        {
                            UpdateMiberexVersion(true);
                        }
                    }
                    
                }
            }
            
            return CloseTransactionWindow;

            
        }

        /// <summary>
        /// Downloads the updater, starts it with the install folder, language and current version,
        /// and then exits. When SkipMessage is false, the user confirms first. The .NET Framework
        /// is checked before anything else, and if it is still missing after an install attempt,
        /// the update stops.
        /// </summary>
        private void UpdateMiberexVersion(bool SkipMessage)
        {
            string FullPath = Directory.GetParent(System.Reflection.Assembly.GetExecutingAssembly().Location).FullName;
            string MajorVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major.ToString();
            string MinorVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Minor.ToString();
            string Revision = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Revision.ToString();
            string Build = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Build.ToString();

            bool DotNetNotInstalled = false;

            DialogResult mbr = DialogResult.Yes;

            string CurrentVersion = MajorVersion + MinorVersion + Build + Revision;

            if (!SkipMessage)
            {
                mbr = XtraMessageBox.Show(_Global.lang.GetString("processupdate"), _Global.lang.GetString("updateapplication"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            
            if (mbr == System.Windows.Forms.DialogResult.Yes)
            {
                try
                {
                    //first check for .net v4 installation
                    RegistryKey rk = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full", false);
                    if (rk != null) rk.Close();
                    // If the framework is absent, the user is asked unless SkipMessage is set.
                    // With consent, the installer is downloaded and run. A failed download blocks
                    // the update and tells the user.
                    if (!ExistNetFramework())
                    {
                        if (!SkipMessage)
                        {
                            mbr = MessageBox.Show(_Global.lang.GetString("DotNetFrameworkRequiredForMiberex"), "Miberex", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading);
                        }

                        if (mbr == System.Windows.Forms.DialogResult.Yes || SkipMessage)
                        {
                            //Download .Net Framework Installation Files:
                            if(DownloadNetFrameworkInstallFile())
                            {
                                RunDotNetFrameworkInstallation();
                            }
                            else
                            {
                                //From some reason we do not have the .Net Installation - so we are not installing the new version.
                                DotNetNotInstalled = true;
                                MessageBox.Show(_Global.lang.GetString("NoDownloadDotNetFramework"), "Miberex", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading);
                            }

                            
                        }
                        else
                        {
                            // Declining the framework install blocks the update.
                            DotNetNotInstalled = true;
                        }


                        // Checks the framework again after the install attempt. An installer that
                        // is still running counts as not installed.
                        bool IsDotNetFrameWorkInstallRunning = IsDotNetFrameworkInstallRunning();



                        if (!ExistNetFramework() || IsDotNetFrameWorkInstallRunning)
                        {
                            if (!DotNetNotInstalled)//so because of it didn't get in the first if
                            {
                                MessageBox.Show(_Global.lang.GetString("NoDotNetFramework"), "Miberex", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RtlReading);
                            }

                            DotNetNotInstalled = true;

                        }
                    }
                    //only if .net v4 installed or user continue with old .Net Framwork successfully we will continue:
                    if (!DotNetNotInstalled)
                    {
                        // clean old updater exe file
                        if (System.IO.File.Exists(AppDomain.CurrentDomain.BaseDirectory + "ErnUpdater.exe_old"))
                        {
                            // Removes the previous backup so the current updater can be renamed to
                            // it, because File.Move throws when the target already exists.
                            System.IO.File.Delete(AppDomain.CurrentDomain.BaseDirectory + "ErnUpdater.exe_old");
                        }

                        // clean updater exe file
                        if (System.IO.File.Exists(AppDomain.CurrentDomain.BaseDirectory + "ErnUpdater.exe"))
                        {
                            // The existing updater is kept as the _old copy before the download
                            // writes a new one.
                            System.IO.File.Move(AppDomain.CurrentDomain.BaseDirectory + "ErnUpdater.exe", AppDomain.CurrentDomain.BaseDirectory + "ErnUpdater.exe_old");
                        }

                        WebDownload wb = new WebDownload(120000); //2m          

                        //Set no cache policy    
                        RequestCachePolicy CachePolicy = new RequestCachePolicy(RequestCacheLevel.NoCacheNoStore);

                        //Add cache policy's header:
                        wb.CachePolicy = CachePolicy;


                        // Any Environment value other than TEST downloads from the production
                        // folder under lp.UpdateServerUrl. The download is saved as the updater
                        // executable.
                        if (_Global.Environment != "TEST")//PRODUCTION
                        {
                            wb.DownloadFile(lp.UpdateServerUrl + @"/Miberex_Version_Update\ErnUpdater.zip", FullPath + "\\ErnUpdater.exe");
                        }
                        else//TEST
                        {
                            wb.DownloadFile(lp.UpdateServerUrl + @"/Miberex_Version_Update_Test\ErnUpdater.zip", FullPath + "\\ErnUpdater.exe");
                        }

                        //start the process:
                        if (System.IO.File.Exists(AppDomain.CurrentDomain.BaseDirectory + "ErnUpdater.exe"))
                        {
                            // The install folder is wrapped in quotes so a path with spaces stays
                            // one argument. The language code and CurrentVersion follow it.
                            string Argument = "\"" + FullPath + "\" " + _Global.lang.GetLanguage() + " " + CurrentVersion;

                            // The launch command is logged by passing it to WriteLog inside an
                            // Exception.
                            _Global.logger.WriteLog(new Exception(AppDomain.CurrentDomain.BaseDirectory + "ErnUpdater.exe" + "::" + Argument), "", "UpdateMiberexVersion");
                            System.Diagnostics.Process.Start(AppDomain.CurrentDomain.BaseDirectory + "ErnUpdater.exe", "\"" + FullPath + "\" " + _Global.lang.GetLanguage() + " " + CurrentVersion);
                            // Exit(0) ends the process at once without the form's closing events,
                            // so nothing after the launch runs in this instance.
                            Environment.Exit(0);
                        }
                        else
                        {
                            // Reached when no updater file exists after the download; the user
                            // gets the access-error message.
                            _Global.logger.WriteLine(_Global.lang.GetString("NoDownloadUpdateFiles"), "UpdateMiberexVersion");

                            XtraMessageBox.Show(_Global.lang.GetString("InstallationFilesAccessError"));
                        }
                    }
                    
                }
                catch (Exception ex)
                {
                    // Any failure while deleting, moving, downloading or starting ends up here. It
                    // is logged and the same access-error message is shown.
                    _Global.logger.WriteLog(ex, "", "UpdateMiberexVersion");
                    XtraMessageBox.Show(_Global.lang.GetString("InstallationFilesAccessError"));
                }
            }
        }

        /// <summary>
        /// Releases the components container only when disposing is true, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }             
    }
}
