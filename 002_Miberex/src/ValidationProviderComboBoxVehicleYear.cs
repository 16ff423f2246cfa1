/*
 * Accepts any value with non-empty text and rejects an empty one. The editor background shows the
 * result: pink for a rejected value and the default colour for an accepted one.
 */
using DevExpress.XtraEditors.DXErrorProvider;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils.Editors;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace Miberex
{
    public class ValidationProviderComboBoxVehicleYear : ValidationRule
    {
        #region Ctor

        [DefaultValue("")]
        [Editor(typeof(UIObjectEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverter(typeof(ObjectEditorTypeConverter))]
        public ValidationProviderComboBoxVehicleYear()
            : base()
        { }

        #endregion

        public override bool Validate(Control control, object value)
        {
            try
            {
                // Calling ToString on null throws, so a missing value goes through the catch and
                // is rejected in the same way as an empty string.
                if (value.ToString() == string.Empty)
                {
                    control.BackColor = Color.Pink;
                    return false;
                }

                control.BackColor = Color.Empty;
                return true;
            }
            catch
            {
                control.BackColor = Color.Pink;
                return false;
            }
        }
    }
}
