/*
 * Accepts a house number that int.TryParse reads as greater than zero. Zero, negatives,
 * non-numeric text and null paint the control pink, and focus is not moved.
 */
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.Utils.Editors;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using System.Windows.Forms;

namespace Miberex
{
    public class ValidationProviderTextBoxHouseNumber : ValidationRule 
    {
        [DefaultValue(""), Editor(typeof(UIObjectEditor), typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(ObjectEditorTypeConverter))]
        public ValidationProviderTextBoxHouseNumber()
        { 
        }

        /// <summary>
        /// Validate the value
        /// </summary>
        /// <param name="control">The control (You need to cast it to the right type...)</param>
        /// <param name="value">The actual value</param>
        /// <returns>true if valid</returns>
        public override bool Validate(Control control, object value)
        {
            try
            {
                int houseNumber = 0;
                // TryParse allows surrounding spaces, so " 12 " passes, while "12א" or "12/3"
                // fail; a null value throws in ToString and lands in the catch.
                if (!int.TryParse(value.ToString(), out houseNumber))
                {
                    control.BackColor = System.Drawing.Color.Pink;
                    return false;
                }
                // Positive is the only accepted range: "0" and "-5" parse but are rejected below.
                if (houseNumber > 0)
                {
                    control.BackColor = System.Drawing.Color.Empty;
                    return true;
                }
                control.BackColor = System.Drawing.Color.Pink;
                return false;
            }
            catch
            {
                control.BackColor = System.Drawing.Color.Pink;
                return false;
            }
        }
    }
}
