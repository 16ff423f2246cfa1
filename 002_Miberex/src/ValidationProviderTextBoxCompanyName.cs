using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.Utils.Editors;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using System.Windows.Forms;

namespace Miberex
{
	/// <summary>
	/// Only rejects the empty string. Whitespace-only text passes.
	/// </summary>
	public class ValidationProviderTextBoxCompanyName : ValidationRule
	{
		[DefaultValue(""), Editor(typeof(UIObjectEditor), typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(ObjectEditorTypeConverter))]
		public ValidationProviderTextBoxCompanyName()
		{
		}

		#region Validate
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
				// A null value throws on ToString and is caught as invalid.
				if (value.ToString() == string.Empty)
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
		#endregion
	}
}
