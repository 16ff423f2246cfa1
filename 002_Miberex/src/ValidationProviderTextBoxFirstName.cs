/*
 * Validates a first name. It must be non-empty and at least two characters long after trimming,
 * must not start with a hyphen or apostrophe, and may contain only Hebrew letters, whitespace,
 * hyphens and apostrophes. Every rejection paints the control pink without moving focus.
 */
using System;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.Utils.Editors;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace Miberex
{
	public class ValidationProviderTextBoxFirstName : ValidationRule
	{
		[DefaultValue(""), Editor(typeof(UIObjectEditor), typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(ObjectEditorTypeConverter))]
		public ValidationProviderTextBoxFirstName()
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
				if (value.ToString() == string.Empty)
				{
					control.BackColor = System.Drawing.Color.Pink;
					return false;
				}
				// Trimming first means "  א " counts as one character and is rejected.
				if (value.ToString().Trim().Length < 2)
				{
					control.BackColor = System.Drawing.Color.Pink;
					return false;
				}
				// The start check also uses the trimmed text, so " -דן" is rejected even though
				// its first raw character is a space.
				if (value.ToString().Trim().StartsWith("-") || value.ToString().Trim().StartsWith("'"))
				{
					control.BackColor = System.Drawing.Color.Pink;
					return false;
				}
				// The pattern runs on the untrimmed string, which still passes because whitespace
				// is in the allowed set; Latin letters or digits anywhere fail.
				Regex heb = new Regex(@"^[א-ת\s-']+$");
				if (!heb.IsMatch(value.ToString()))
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
