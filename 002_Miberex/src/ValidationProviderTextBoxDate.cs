/*
 * Checks a date field according to the payment type. Regular accepts any value that converts to a
 * date. Deferred rejects dates more than _maxDelayed calendar months ahead, and Payments rejects
 * dates more than _maxDelayed days ahead; both also reject dates more than one day in the past. On
 * a rule failure the resource key is kept in Message and ErrorText is filled from
 * GlobalObject.lang.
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
	public class ValidationProviderTextBoxDate : ValidationRule
	{
		/// <summary>
		/// Selects the branch of Validate; the numeric values are explicit.
		/// </summary>
		public enum PaymentType
		{
			Regular = 0,
			Deferred = 1,
			Payments = 2
		}

		private PaymentType _paymentType;
		/// <summary>
		/// Read as months for Deferred and as days for Payments; Regular does not use it.
		/// </summary>
		private int _maxDelayed;
		/// <summary>
		/// Resource key of the last rule failure; a later successful validation does not clear it.
		/// </summary>
		private string _message = string.Empty;
		private GlobalObject _Global = GlobalObject.GetInstance();

		#region Constructor

		[DefaultValue(""), Editor(typeof(UIObjectEditor), typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(ObjectEditorTypeConverter))]
		public ValidationProviderTextBoxDate(PaymentType paymentType, int MaxDelayed)
		{
			_paymentType = paymentType;
			_maxDelayed = MaxDelayed;
		}
		#endregion

		#region Message
		public string Message
		{
			get
			{
				return _message;
			}
		}
		#endregion

		#region Validate

		public override bool Validate(Control control, object value)
		{
			double MonthsDaysDiff;
			int Diff;

			try
			{
				DateTime Check = Convert.ToDateTime(value);
				Check = new DateTime(Check.Year, Check.Month, Check.Day, 0, 0, 0);

				// Days covered by the next _maxDelayed months counted from now, so it depends on
				// the calendar: one month gives between 28 and 31.
				MonthsDaysDiff = DateTime.Now.AddMonths(_maxDelayed).Subtract(DateTime.Now).TotalDays;
				// Whole days between today's midnight and the entered date's midnight: tomorrow
				// gives 1, yesterday gives -1.
				Diff = (int)Check.Subtract(new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0)).TotalDays;

				switch (_paymentType)
				{
					#region Deferred
					case PaymentType.Deferred:
						// Example: with _maxDelayed 1 and a 30-day month, a date 31 days ahead
						// fails here and one 30 days ahead passes.
						if (Diff > MonthsDaysDiff)
						{
							
							control.Select();
							
							control.Focus();
							_message = "errordeffredmonth";
							this.ErrorText = _Global.lang.GetString(_message);
							control.BackColor = System.Drawing.Color.Pink;
							return false;
						}
						// Yesterday (-1) still passes; two or more days back fails.
						if (Diff < -1)// -1 - if its a night transaction and day change
						{
							
							control.Select();
							
							control.Focus();
							_message = "errordate";
							this.ErrorText = _Global.lang.GetString(_message);
							control.BackColor = System.Drawing.Color.Pink;
							return false;
						}
						break;
					#endregion

					#region Regular
					case PaymentType.Regular:
						break;
					#endregion

					#region Payments
					case PaymentType.Payments:
						// Here the limit is days: with _maxDelayed 30, 30 days ahead passes and 31
						// fails.
						if (Diff > _maxDelayed)
						{
							
							control.Select();
							
							control.Focus();
							_message = "errorpaymentsdays";
							this.ErrorText = _Global.lang.GetString(_message);
							control.BackColor = System.Drawing.Color.Pink;
							return false;
						}
						if (Diff < -1)// -1 - if its a night transaction and day change
						{
							
							control.Select();
							
							control.Focus();
							_message = "errordate";
							this.ErrorText = _Global.lang.GetString(_message);
							control.BackColor = System.Drawing.Color.Pink;
							return false;
						}
						break;
					#endregion
				} //end switch
				control.BackColor = System.Drawing.Color.Empty;
				return true;
			}

			catch
			{
				// Conversion failures end up here; ErrorText and Message are not updated on this
				// path.
				control.BackColor = System.Drawing.Color.Pink;
				return false;
			}
		}
		#endregion
	}
}
