using System;
using System.Text.RegularExpressions;


namespace BrabeLia
{
    public class Validation
    {
        public Retailers Retailers;
        public Customers Customers;
        public Global Global;
        public Validation()       {                        
            Retailers = new Retailers();
            Customers = new Customers();
            Global = new Global();
        }
    }

	public class Retailers	{
		#region CTOR

		public Retailers()		{
		}
		#endregion

		#region Public Methods

		//Validate Retailer ID
		/// <summary>
		/// Validate Retailer ID
		/// </summary>
		/// <param name="retailerID"></param>
		/// <returns></returns>
		public bool ValidRetailerID(string retailerID)
		{
			//Check valid length
			if(retailerID.Length!=6)
				return false;			
			
			//Validate the retailer ID as number
			int nRetailerID;
			if(int.TryParse(retailerID, out nRetailerID))
			{
				//check for boundaries
				if(nRetailerID<100000||nRetailerID>999999)
					return false;

			} 			
			else
				return false;
			
			return true;
		}
		#endregion
	}

	public class Customers
	{
		#region Private Members
		private const string _patern = "12121212";
		#endregion

		#region Public Methods

		//Validate ID

        /// <summary>
        /// Validate an ID number and an business number
        /// </summary>
        /// <param name="id">the id or bn number to validate</param>
        /// <returns>boolean</returns>
		public bool ValidateID(string id)
		{
			byte nSum = 0;
			string strMultip = "";
			
			try
			{
				// Convert.ToInt32 throws on any non-digit text, and the catch below turns that
				// into false. Ids shorter than 4 characters are rejected unless they equal 18, and
				// an all-zero id is always rejected.
				if(((id.Length < 4) && (System.Convert.ToInt32(id) != 18)) || (System.Convert.ToInt32(id) == 0))
				{
					return false;
				}
				// Padding to 9 digits lines up the 8 weights with the first 8 digits. The ninth
				// digit is left over as the check digit.
				id = id.PadLeft(9, '0');
				for(int i = 0; i <= _patern.Length  - 1; i++)
				{
					// Products are joined as text, not added, so a product of 14 later counts as 1
					// + 4. For example, "18" pads to "000000018" and gives "00000002".
					strMultip = strMultip + (System.Convert.ToInt32(id.Trim().Substring(i, 1)) * System.Convert.ToInt32(_patern.Trim().Substring(i, 1))).ToString();
				}
				
				for(int i = 0; i <= strMultip.Length  - 1; i++)
				{
					// The digit sum is at most 8 * 9 = 72, so the byte cannot overflow.
					nSum = (byte)(nSum + byte.Parse(strMultip.Trim().Substring(i, 1)));
				}
				
				// The weighted digit sum plus the check digit must be a multiple of 10. For
				// "000000018" this is 2 + 8 = 10, so the id is valid.
				if(Math.IEEERemainder(nSum + System.Convert.ToInt32(id.Substring(id.Length - 1, 1)), 10) != 0)
				   return false;
				else
				   return true;
					
			}
			catch(Exception)
			{
				return false;
			}
		}
		
        /// <summary>
        /// Validate that the number is a company 
        /// </summary>
        /// <param name="id">the number to validate</param>        
        /// <returns>boolean</returns>
		public bool isBusinessRegisterd(int id)
		{
			// Company numbers must lie in the 510000000–589999999 range and also pass the check
			// digit test.
			if(id >= 510000000 && id <= 589999999 && ValidateID(id.ToString()))			
				return true;
			
			return false;
		}

        /// <summary>
        /// Validate that the id is valid and the company is valid
        /// </summary>
        /// <param name="id">the number to validate</param>
        /// <returns>boolean</returns>
		public bool isValidIDAndBusinessRegitered(int id)
		{
			if(ValidateID(id.ToString()) && isBusinessRegisterd(id))
				return true;
			return false;
		}

        /// <summary>
        /// Validate the an id is valid but the company is not valid
        /// </summary>
        /// <param name="id">the number to validate</param>
        /// <returns>boolean</returns>
		public bool isValidIDButNotBusinessRegitered(int id)
		{
			if(ValidateID(id.ToString()) && !isBusinessRegisterd(id))
				return true;
			return false;
		}

        /// <summary>
        /// Validate either an id or a business id
        /// </summary>
        /// <param name="id">the number to validate</param>
        /// <returns>boolean</returns>
        public bool isValidIDOrBusinessRegitered(int id)
		{
			if(ValidateID(id.ToString())|| isBusinessRegisterd(id))
				return true;
			return false;
		}
		

        /// <summary>
        /// Validate confirmation number
        /// </summary>
        /// <param name="ConfirmationNumber">the number to validate</param>
        /// <returns>boolean</returns>
        public bool isValidConfirmationNumber(string ConfirmationNumber)
		{
			int nSum=0;
			 
			try
			{		
				if(ConfirmationNumber.Length != 11)
					return false;
		
				//Sum
				for(int i=0;i < ConfirmationNumber.Length-1 ;i++)
				{	
					// Only the first 10 digits are summed, because the eleventh is the check
					// digit. A non-digit character throws and returns false.
					nSum+=Convert.ToInt32(ConfirmationNumber.Substring(i,1));
				}
				// An all-zero confirmation number would pass the check digit test, so it is
				// rejected here.
				if(nSum==0)
					return false;

				//Chech Valid Confirmation Number
				if(nSum%10 == Convert.ToInt32(ConfirmationNumber.Substring(ConfirmationNumber.Length-1,1)))
					return true;
				return false;
			}
			catch(Exception)
			{
				return false;
			}
		}
		#endregion
	}

	/// <summary>
	/// Class that validate staff of our system, make apropriate tests
	/// with diffrent kind of variables
	/// 
	/// </summary>
	public class Global	{
		
		#region CTOR

		public Global(){
		}
		#endregion

		#region Public Methods
		/// <param name="startDate"></param>
		/// <param name="endDate"></param>
		/// <returns>bool</returns>
		public bool ValidDateStartAndEnd(DateTime startDate, DateTime endDate)
		{						
			//Normalize the dates to midnight, dropping the time of day
			startDate = new DateTime(startDate.Year,startDate.Month,startDate.Day, 0,0,0);
			endDate = new DateTime(endDate.Year,endDate.Month,endDate.Day, 0,0,0);
			
			// Only the calendar days are compared, so an end date on the same day as the start
			// date is accepted.
			if(endDate.Subtract(startDate).TotalDays<0)			
				return false;
			else
				return true;
			
		}

        /// <summary>
        /// Valid date string that can be parsed
        /// </summary>
        /// <param name="Date"></param>
        /// <returns></returns>
        public bool ValidDate(string Date)
        {
            DateTime curDate = new DateTime();

            if (!DateTime.TryParse(Date, out curDate))
                return false;

            // Text that parses to either extreme counts as invalid, matching how IsEmptyDate
            // treats these values.
            if (curDate == DateTime.MinValue || curDate == DateTime.MaxValue)
                return false;

            return true;
        }

        /// <summary>
        /// Valid date in the past or curent date
        /// </summary>
        /// <param name="Date"></param>
        /// <returns></returns>
		public bool ValidDateDepandOnToday(DateTime Date)
		{
			//Normalize the dates to midnight, dropping the time of day
			DateTime today = new DateTime(DateTime.Now.Year,DateTime.Now.Month,DateTime.Now.Day, 0,0,0);			

			// Any time today is accepted. Only dates from tomorrow onward fail.
			if(today.Subtract(new DateTime(Date.Year,Date.Month,Date.Day, 0,0,0)).TotalDays<0)			
				return false;			
			else
				return true;
			
		}

		/// <summary>
		/// Validate if the string is empty
		/// </summary>
		/// <param name="str"></param>
		/// <returns>bool</returns>
		public bool IsEmptyString(string str){
			if(str==String.Empty)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Validate an empty date
		/// </summary>
		/// <param name="date"></param>
		/// <returns>bool</returns>
		public bool IsEmptyDate(DateTime date){
			// MinValue and MaxValue act as the markers for "no date".
			if(date==DateTime.MaxValue || date== DateTime.MinValue)
				return true;
		
			return false;			
		}

		/// <summary>
		/// Check if a string is numeral
		/// <param name="val">string of value to be check</param>
		/// <returns>bool</returns>	
		/// </summary>
		public bool IsNumeric(string val){

			// This matches any non-digit character. An empty string has no match and so counts as
			// numeric. Signs, decimal points and spaces make the text non-numeric.
			System.Text.RegularExpressions.Regex rex  = new System.Text.RegularExpressions.Regex(@"[^0-9]");				
			//Return false is not all the chars are number
			return !rex.IsMatch(val );		
		}
		
		/// <summary>
		/// Check if a string is currency
		/// </summary>
		/// <param name="value"></param>
		/// <returns>bool</returns>
		private bool IsCurrency(string value) 
		{
			decimal Currency;			
			// Currency style accepts the current culture's symbol, group separators and
			// parentheses, so the result depends on the machine's culture.
			return decimal.TryParse(value, System.Globalization.NumberStyles.Currency,
				System.Globalization.CultureInfo.CurrentCulture, out Currency);		
		}

		/// <summary>
		/// Validate if a date is less or equal to specific date
		/// </summary>
		/// <param name="dStart"></param>
		/// <param name="dEnd"></param>
		/// <param name="days"></param>
		/// <returns>bool</returns>
		public bool IsValidDateDiff(DateTime dStart,DateTime dEnd, int days)
		{
			// TotalDays includes the time of day, so part days count. A negative difference, where
			// the end is before the start, always passes.
			if( dEnd.Subtract(dStart).TotalDays<=days)			
				return true;
			else
				return false;
		}

		public DateTime LastDayOfQuarter (DateTime DateIn)
		{
			// For example, Feb 10 gives Jan 1, then Apr 1, then Mar 31, the last day of the
			// quarter.
			DateTime dt = this.FirstDayOfQuarter(DateIn);
			dt = dt.AddMonths(3);
			dt = dt.AddDays(-1);		
			return dt;
		}

		public DateTime FirstDayOfQuarter (DateTime DateIn)
		{
	
			if (DateIn.Month >= 10) 
			{
				return new DateTime(DateIn.Year, 10, 1);
			}
			else if (DateIn.Month >= 7) 
			{
				return new DateTime(DateIn.Year, 7, 1);
			}
			else if (DateIn.Month >= 4) 
			{
				return new DateTime(DateIn.Year, 4, 1);
			}
			else if (DateIn.Month >= 1) 
			{
				return new DateTime(DateIn.Year, 1, 1);
			}
			else
			{
				// DateTime months are always 1–12, so this branch is never reached.
				return DateIn;
			}
		}
	
		public DateTime FirstDayOfQuarter (int Quarterly, int Year)
		{	
			//always the first month of quarterly
			// Quarterly = Quarter by number
			switch (Quarterly)
			{
				case 1:
					return new DateTime(Year, 1, 1);	
				case 2:
					return new DateTime(Year, 4, 1);
				case 3:
					return new DateTime(Year, 7, 1);
				case 4:
					return new DateTime(Year, 10, 1);
				default:
					// A quarter outside 1–4 returns the current date and time, not the start of a
					// quarter.
					return System.DateTime.Now;
			}
		}

		#endregion
		
	}	
}
