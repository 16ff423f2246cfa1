/*
 * Accepts a retailer ID that parses as an int from 100000 to 999999, both inclusive; anything else
 * paints the control pink without moving focus.
 */
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.Utils.Editors;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using System.Windows.Forms;

namespace Miberex
{
	public class ValidationProviderTextBoxRetailerID : ValidationRule
	{
		[DefaultValue(""), Editor(typeof(UIObjectEditor), typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(ObjectEditorTypeConverter))]
		public ValidationProviderTextBoxRetailerID()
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
                int retailerID = 0;
                // Surrounding spaces are allowed by TryParse, so " 123456" passes.
                if (!int.TryParse(value.ToString(), out retailerID))
                {
                    control.BackColor = System.Drawing.Color.Pink;
                    return false;
                }
                // The range works on the parsed number, so "012345" becomes 12345 and fails, while
                // "999999" passes and "1000000" fails.
                if (retailerID < 100000 || retailerID > 999999)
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
