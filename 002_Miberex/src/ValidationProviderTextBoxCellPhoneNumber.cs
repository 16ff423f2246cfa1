/*
 * Accepts a cell number only if the text parses as an int, starts with "05" and is exactly ten
 * characters long. Failures paint the control pink without moving focus.
 */
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.Utils.Editors;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using System.Windows.Forms;

namespace Miberex
{
	public class ValidationProviderTextBoxCellPhoneNumber : ValidationRule
	{
		[DefaultValue(""), Editor(typeof(UIObjectEditor), typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(ObjectEditorTypeConverter))]
		public ValidationProviderTextBoxCellPhoneNumber()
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
				int x = 0;
				// Ten digits fit in an int only because of the leading zero: "0501234567" parses
				// as 501234567. Surrounding spaces parse but then fail the prefix or length
				// checks, because those checks use the raw string.
				if (!int.TryParse(value.ToString(), out x))
				{
					control.BackColor = System.Drawing.Color.Pink;
					return false;
				}
				if (!value.ToString().StartsWith("05"))
				{
					control.BackColor = System.Drawing.Color.Pink;
					return false;
				}
				if (value.ToString().Length != 10)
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
