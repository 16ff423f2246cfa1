using System;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.Utils.Editors;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using System.Windows.Forms;

namespace Miberex
{
	/// <summary>
	/// Accepts account numbers from 1 to 9,999,999,999. A double is used because ten digits exceed
	/// the int range.
	/// </summary>
	public class ValidationProviderTextBoxAccount : ValidationRule
	{
		[DefaultValue(""), Editor(typeof(UIObjectEditor), typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(ObjectEditorTypeConverter))]
		public ValidationProviderTextBoxAccount()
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
				// A fractional value such as 12.5 passes, since only the range is checked.
				double Account = Convert.ToDouble(value);
				if (Account < 1 || Account > 9999999999)
				{
					
					control.Select();
					
					control.Focus();
					control.BackColor = System.Drawing.Color.Pink;
					return false;
				}
				else
				{
					control.BackColor = System.Drawing.Color.Empty;
					return true;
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
