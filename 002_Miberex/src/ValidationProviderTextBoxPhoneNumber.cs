/*
 * Accepts a phone number that parses as an int and has a known prefix. Numbers starting with "05"
 * or "07" must be exactly ten characters long. Numbers starting with "02", "03", "04", "08" or
 * "09" may be eight to ten characters long. Any other prefix, or text that does not parse, paints
 * the control pink without moving focus.
 */
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.Utils.Editors;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using System.Windows.Forms;

namespace Miberex
{
	public class ValidationProviderTextBoxPhoneNumber : ValidationRule
	{
		[DefaultValue(""), Editor(typeof(UIObjectEditor), typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(ObjectEditorTypeConverter))]
		public ValidationProviderTextBoxPhoneNumber()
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
				int number = 0;
				// The parse only proves the text is numeric; the prefix and length checks below
				// use the original string, so leading zeros count.
				if (!int.TryParse(value.ToString(), out number))
				{
					control.BackColor = System.Drawing.Color.Pink;
					return false;
				}
				if (value.ToString().StartsWith("05") || value.ToString().StartsWith("07"))
				{
					// "0501234567" has ten characters and passes; "050123456" has nine and fails.
					if (value.ToString().Length != 10)
					{
						control.BackColor = System.Drawing.Color.Pink;
						return false;
					}
					control.BackColor = System.Drawing.Color.Empty;
					return true;
				}
				else if (value.ToString().StartsWith("02") || value.ToString().StartsWith("03") || value.ToString().StartsWith("04")
					|| value.ToString().StartsWith("08") || value.ToString().StartsWith("09"))
				{

					// "031234567" (nine characters) passes, while "0312345" (seven) fails.
					if (value.ToString().Length > 10 || value.ToString().Length < 8)
					{
						control.BackColor = System.Drawing.Color.Pink;
						return false;
					}
					control.BackColor = System.Drawing.Color.Empty;
					return true;
				}
				else
				{
					control.BackColor = System.Drawing.Color.Pink;
					return false;
				}
			}
			catch
			{
				control.BackColor = System.Drawing.Color.Pink;
				return false;
			}
		}
	}
}
