/*
 * Holds one instalment of a multi-payment cheque deal: its number, cheque number, due date and
 * amount. Transaction passes a list of these to Utils.CreateTransactionXML, and the amount setter
 * keeps CheckSum at 100 times the agurot value.
 */
using System;

namespace SydaTix
{
    public class Payment
    {
        private int _paymentNumber = 0;
        public int PaymentNumber
        {
            get { return _paymentNumber; }
            set { _paymentNumber = value; }
        }
        private int _checkNumber = 0;
        public int CheckNumber
        {
            get { return _checkNumber; }
            set { _checkNumber = value; }
        }
        private DateTime _dueDate = DateTime.MinValue;
        public DateTime DueDate
        {
            get { return _dueDate; }
            set { _dueDate = value; }
        }
        private decimal _checkSumAgurot = 0;
        public decimal CheckSumAgurot
        {
            get { return _checkSumAgurot; }
            // Writing CheckSumAgurot overwrites CheckSum with value × 100, so 12.5 gives 1250;
            // writing CheckSum alone leaves CheckSumAgurot unchanged.
            set 
            {
                _checkSumAgurot = value;
                _checkSum = value * 100;
            }
        }
        private decimal _checkSum = 0;
        public decimal CheckSum
        {
            get { return _checkSum; }
            set { _checkSum = value;  }
        }


        public Payment() { }

        /// <summary>
        /// The constructor goes through the setters, so CheckSum ends equal to CheckSumAgurot ×
        /// 100.
        /// </summary>
        public Payment(int PaymentNumber, int CheckNumber, DateTime DueDate, decimal CheckSumAgurot)
        {
            this.PaymentNumber = PaymentNumber;
            this.CheckNumber = CheckNumber;
            this.DueDate = DueDate;
            this.CheckSumAgurot = CheckSumAgurot;
            this.CheckSum = CheckSumAgurot * 100;
        }
    }
}
