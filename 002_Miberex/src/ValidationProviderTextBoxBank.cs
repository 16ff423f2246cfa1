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
	/// Accepts a bank code from 1 to 99. An invalid value takes the focus back so the clerk
	/// corrects it before moving on.
	/// </summary>
	public class ValidationProviderTextBoxBank : ValidationRule
	{
		[DefaultValue(""), Editor(typeof(UIObjectEditor), typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(ObjectEditorTypeConverter))]
		public ValidationProviderTextBoxBank()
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
				// Convert.ToInt32 of null gives 0, which is rejected. Non-numeric text throws and
				// is caught as invalid.
				int iBank = Convert.ToInt32(value);
				if (iBank < 1 || iBank > 99)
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
