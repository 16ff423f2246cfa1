/*
 * Validates a last name with the same rules as the first-name rule. It must be non-empty, at least
 * two characters long after trimming, must not begin with a hyphen or apostrophe, and may contain
 * only Hebrew letters, whitespace, hyphen and apostrophe. Focus is not moved on failure.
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
	public class ValidationProviderTextBoxLastName : ValidationRule
	{
		[DefaultValue(""), Editor(typeof(UIObjectEditor), typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(ObjectEditorTypeConverter))]
		public ValidationProviderTextBoxLastName()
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
				// Length is measured after trimming, so a single letter padded with spaces is
				// still rejected.
				if (value.ToString().Trim().Length < 2)
				{
					control.BackColor = System.Drawing.Color.Pink;
					return false;
				}
				// Trimmed again, so leading spaces before a hyphen or apostrophe do not avoid this
				// check.
				if (value.ToString().Trim().StartsWith("-") || value.ToString().Trim().StartsWith("'"))
				{
					control.BackColor = System.Drawing.Color.Pink;
					return false;
				}
				// Applied to the raw text; any digit or Latin letter makes the match fail.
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
