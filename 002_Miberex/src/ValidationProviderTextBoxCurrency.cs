/*
 * Accepts any amount that converts to a float of zero or more; negative or unconvertible input
 * paints the control pink.
 */
using System;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.Utils.Editors;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using System.Windows.Forms;

namespace Miberex
{
	public class ValidationProviderTextBoxCurrency : ValidationRule
	{
		[DefaultValue(""), Editor(typeof(UIObjectEditor), typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(ObjectEditorTypeConverter))]
		public ValidationProviderTextBoxCurrency()
		{
		}

		public override bool Validate(Control control, object value)
		{
			try
			{
				// Convert.ToSingle turns a null value into 0, which passes, while an empty string
				// throws and is treated as invalid.
				if (Convert.ToSingle(value) < 0)
				{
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
