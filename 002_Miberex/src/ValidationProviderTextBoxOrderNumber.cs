/*
 * Validates an order number according to the ERP type string given to the constructor. Every type
 * requires a non-empty value. For "סיבל", a value must be at least eight characters and begin with
 * "3-", "6-" or "1-", unless it is the twenty-zero string; in every case everything after the
 * first two characters must be digits. For "כללי" the whole value must be digits. Any other type
 * accepts any non-empty text.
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
    public class ValidationProviderTextBoxOrderNumber : ValidationRule
    {
        /// <summary>
        /// These attributes are attached to the _ErpType field.
        /// </summary>
        [DefaultValue(""), Editor(typeof(UIObjectEditor), typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(ObjectEditorTypeConverter))]
        private string _ErpType;

        public ValidationProviderTextBoxOrderNumber(string ErpType)
        {
            _ErpType = ErpType;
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

                // The twenty-zero value skips the length and prefix checks but still goes through
                // the digit check below.
                if (value.ToString() != "00000000000000000000" && _ErpType == "סיבל")
                {
                    if (value.ToString().Length < 8)
                    {
                        control.BackColor = System.Drawing.Color.Pink;
                        return false;
                    }
                    else if (value.ToString().Substring(0, 2) != "3-" && value.ToString().Substring(0, 2) != "6-" && value.ToString().Substring(0, 2) != "1-")
                    {
                        control.BackColor = System.Drawing.Color.Pink;
                        return false;
                    }
                }

                if (_ErpType == "סיבל")
                {
                    // Drops the two-character prefix: "3-123456" leaves "123456" and passes, while
                    // "3-12a456" fails. For the twenty-zero value the remainder is eighteen zeros.
                    string nums = value.ToString().Substring(2, value.ToString().Length - 2);
                    Regex ErpRegex = new Regex("^[0-9]*$");
                    if (!ErpRegex.IsMatch(nums))
                    {
                        control.BackColor = System.Drawing.Color.Pink;
                        return false;
                    }
                }
                else if(_ErpType == "כללי")
                {
                    // \d in .NET matches any Unicode decimal digit, not just 0-9.
                    Regex regex = new Regex("^\\d+$");
                    if (!regex.IsMatch(value.ToString()))
                    {
                        control.BackColor = System.Drawing.Color.Pink;
                        return false;
                    }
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
