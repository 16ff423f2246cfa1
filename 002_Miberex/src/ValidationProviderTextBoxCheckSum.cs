/*
 * Range check for a cheque amount. The value must convert to a nonzero float between Value1 and
 * Value2, both inclusive. The caller must set both bounds before validation runs, because they are
 * converted on every call.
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
	public class ValidationProviderTextBoxCheckSum : ValidationRule
	{
		private object _value1;
		private object _value2;

		/// <summary>
		/// Lower bound, converted with Convert.ToSingle on each validation; a null bound converts
		/// to 0.
		/// </summary>
		public object Value1
		{
			get
			{
				return _value1;
			}
			set
			{
				_value1 = value;
			}
		}

		/// <summary>
		/// Upper bound, with the same conversion as Value1; a bound that cannot be converted makes
		/// every validation fail through the catch.
		/// </summary>
		[DefaultValue(""), Editor(typeof(UIObjectEditor), typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(ObjectEditorTypeConverter))]
		public object Value2
		{
			get
			{
				return _value2;
			}
			set
			{
				_value2 = value;
			}
		}

		#region Constructor

		public ValidationProviderTextBoxCheckSum()
		{
		}
		#endregion

		#region Validate

		public override bool Validate(Control control, object value)
		{
			try
			{
				// Zero is rejected even when the range includes it.
				float Cheque = Convert.ToSingle(value);
				if (Cheque == 0)
				{
					control.Select();
					
					control.Focus();
					control.BackColor = System.Drawing.Color.Pink;
					return false;
				}
				// With Value1 10 and Value2 500, 9.99 fails, while 10 and 500 both pass.
				if (Cheque < Convert.ToSingle(_value1) || Cheque > Convert.ToSingle(_value2))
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
		#endregion
	}
}
