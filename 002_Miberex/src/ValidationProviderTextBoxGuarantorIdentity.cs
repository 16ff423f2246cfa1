/*
 * Accepts a guarantor ID that converts to an int from 1 to 999999999 and that BrabeLia's
 * isValidIDButNotBusinessRegitered accepts. Failures select and focus the control and paint it
 * pink; conversion errors only paint it.
 */
using System;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.Utils.Editors;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using System.Windows.Forms;
using BrabeLia;

namespace Miberex
{
	public class ValidationProviderTextBoxGuarantorIdentity : ValidationRule
	{
		/// <summary>
		/// Created once per rule instance and reused on every validation.
		/// </summary>
		BrabeLia.Validation _validation;
		[DefaultValue(""), Editor(typeof(UIObjectEditor), typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(ObjectEditorTypeConverter))]
		public ValidationProviderTextBoxGuarantorIdentity()
		{
			_validation = new BrabeLia.Validation();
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
				// A null value converts to 0 and fails the range check; non-integer text such as
				// "12.5" throws and is caught below.
				int ID = Convert.ToInt32(value);
				if (ID < 1 || ID > 999999999)
				{
					
					control.Select();
					
					control.Focus();
					control.BackColor = System.Drawing.Color.Pink;
					return false;
				}
				// Runs only for values that are already in range.
				if (!_validation.Customers.isValidIDButNotBusinessRegitered(ID))
				{
					
					control.Select();
					
					control.Focus();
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
