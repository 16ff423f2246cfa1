/*
 * Checks a customer number typed as text. It must be non-empty and at least five characters long.
 * A number starting with "3" must be exactly nine digits with no hyphens; any other number may mix
 * digits and hyphens. Failures paint the control pink and leave focus where it is.
 */
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.Utils.Editors;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using System.Windows.Forms;
using System.Text.RegularExpressions;


namespace Miberex
{
    public class ValidationProviderTextBoxCustomerNumber : ValidationRule
    {
        [DefaultValue(""), Editor(typeof(UIObjectEditor), typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(ObjectEditorTypeConverter))]
        public ValidationProviderTextBoxCustomerNumber()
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
                if (value.ToString() == string.Empty)
                {
                    control.BackColor = System.Drawing.Color.Pink;
                    return false;
                }

                // For example, "1234" is rejected here before any pattern is applied.
                if (value.ToString().Length < 5)
                {
                    control.BackColor = System.Drawing.Color.Pink;
                    return false;
                }

                string customerNumber = value.ToString();
                // Default pattern: digits and hyphens in any order, so "12-345" and even "-----"
                // pass.
                Regex regex = new Regex("^[0-9-]*$");

                // Only numbers starting with "3" get the stricter rule: "312345678" passes,
                // "31234-678" fails the digits-only pattern, and "31234567" fails the length
                // check.
                if (customerNumber.Substring(0, 1) == "3")
                {
                    if (customerNumber.Length != 9)
                    {
                        control.BackColor = System.Drawing.Color.Pink;
                        return false;
                    }
                    regex = new Regex("^[0-9]*$");
                }
                
                // Whichever pattern was chosen above, it must match the whole string.
                if (!regex.IsMatch(customerNumber))
                {
                    control.BackColor = System.Drawing.Color.Pink;
                    return false;
                }

                control.BackColor = System.Drawing.Color.Empty;
                return true;
            }
            catch
            {
                control.BackColor = System.Drawing.Color.Pink;
                return false;
            }
        }
    }
}
