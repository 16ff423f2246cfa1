/*
 * Demands a street choice only when the lookup editor offers rows. A missing data table, or one
 * with no rows, lets any value through. A null or "0" value is rejected whenever at least one row
 * exists, and the background turns pink. In every other case the background is reset.
 */
using System;
using DevExpress.XtraEditors.DXErrorProvider;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils.Editors;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using System.Data;

namespace Miberex
{
    public class ValidationProviderComboBoxStreet : ValidationRule
    {
        #region Ctor

        [DefaultValue("")]
        [Editor(typeof(UIObjectEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverter(typeof(ObjectEditorTypeConverter))]
        public ValidationProviderComboBoxStreet()
            : base()
        { }

        #endregion

        public override bool Validate(Control control, object value)
        {
            try
            {
                // The code expects a LookUpEdit bound to a DataTable. Any other control or
                // data-source type throws, and the catch treats that as invalid.
                DataTable gridSource = (DataTable)(control as LookUpEdit).Properties.DataSource;

                if (gridSource == null)
                {
                    control.BackColor = Color.Empty;
                    return true;
                }

                // Null is tested before ToString, so it is rejected without an exception. Example:
                // a null value with 3 rows returns false, and "0" with 0 rows returns true.
                if ((value == null || value.ToString() == "0") && gridSource.Rows.Count > 0)
                {
                    control.BackColor = Color.Pink;
                    return false;
                }

                control.BackColor = Color.Empty;
                return true;
            }
            catch (Exception)
            {
                control.BackColor = Color.Pink;
                return false;
            }
        }
    }
}
