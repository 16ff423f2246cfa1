/*
 * Validates an ID. The value 18 passes at once; otherwise the value must be an int from 1 to
 * 999999999 that BrabeLia's isValidIDOrBusinessRegitered accepts. Range and library failures
 * select, focus and paint the control; conversion errors only paint it.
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
	public class ValidationProviderTextBoxIdentity: ValidationRule
	{
		/// <summary>
		/// Created once in the constructor and reused for every call.
		/// </summary>
		private BrabeLia.Validation _validation;

		[DefaultValue(""), Editor(typeof(UIObjectEditor), typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(ObjectEditorTypeConverter))]
		public ValidationProviderTextBoxIdentity()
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
				int ID = Convert.ToInt32(value);
				// This check comes before the range and library checks, so 18 is accepted without
				// either of them.
				if (ID == 18)
				{
					control.BackColor = System.Drawing.Color.Empty;
					return true;
				}
				if (ID < 1 || ID > 999999999)
				{
					control.Select();
					
					control.Focus();
					control.BackColor = System.Drawing.Color.Pink;
					return false;
				}
				// Unlike the guarantor rule, this calls the variant whose name includes business
				// registration.
				if (!_validation.Customers.isValidIDOrBusinessRegitered(ID))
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
