/*
 * Validation rule for a vehicle number editor. The text must be non-blank, longer than six
 * characters after trimming, and parse as a nonzero int. Any failure, including a null value,
 * paints the control pink; a failed check also selects and focuses the control.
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
	public class ValidationProviderTextBoxCarNumber : ValidationRule
	{
		private int _carRequired;
		private string _transactionType;

		#region Constructor
		/// <summary>
		/// Initializes a new instance of ValidationProviderTextBoxCarNumber
		/// </summary>
		[DefaultValue(""), Editor(typeof(UIObjectEditor), typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(ObjectEditorTypeConverter))]
		public ValidationProviderTextBoxCarNumber(int CarRequired,string TransactionType)
		{
			_carRequired = CarRequired;
			_transactionType = TransactionType;
		}
		#endregion

		#region ValidCarNumber
		/// <summary>
		/// Examples: "1234567" passes; "123456" is too short; "12-3456" fails to parse; eleven
		/// digits exceed int and fail. int.TryParse also accepts a leading sign and surrounding
		/// spaces, so "-1234567" passes.
		/// </summary>
		public bool IsValidCarNumber(String CarNumber)
		{
			try
			{
				if (CarNumber.Trim() == string.Empty) return false;

				if (CarNumber.Trim().Length <= 6 ) return false;

				int x = 0;
				if (int.TryParse(CarNumber, out x))
				{
					if (x == 0) return false;
					return true;
				}
				else
				{
					return false;
				}
			}
			catch (Exception)
			{
				return false;
			}
		}
		#endregion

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
				// A null value throws here and is handled by the catch below, which paints the
				// control pink.
				string CarNumber = value.ToString();
				if (IsValidCarNumber(CarNumber) == false)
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
		#endregion
	}
}
