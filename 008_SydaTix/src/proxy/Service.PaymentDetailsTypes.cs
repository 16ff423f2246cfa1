/*
 * Holds the data members of three web-service message types; their XML serialization attributes
 * are declared on the other partial halves. Change_Payment_Detail and Due_Date_Postponed_Purchase
 * both pick out one payment by retailer, authorization code and payment number, and then carry
 * either a new check number or a new due date. Result_Update_Check reports the outcome for one
 * payment number. None of the types hold logic: each property reads and writes its backing field
 * directly.
 */
namespace SydaTix.proxy
{
    // Members of the data types that Miberex's ChangePaymentDetails dialog sends to and reads from
    // Set_Update_Number_CheckList_SE and Set_Update_Due_Date_Posponed_Purchase_List. The WSDL is
    // not available; the members follow the naming of Customer_Details and the parameters of
    // Get_Purchase_Payments_Details_SE (Retailer, Authorization_Code).

    public partial class Change_Payment_Detail
    {

        private int retailer_IDField;

        /// <summary>
        /// Authorization_Code is a long while the other identifiers are int, so codes beyond the
        /// int range still fit.
        /// </summary>
        private long authorization_CodeField;

        private int payment_NumberField;

        private int check_NumberField;

        public int Retailer_ID
        {
            get { return this.retailer_IDField; }
            set { this.retailer_IDField = value; }
        }

        public long Authorization_Code
        {
            get { return this.authorization_CodeField; }
            set { this.authorization_CodeField = value; }
        }

        public int Payment_Number
        {
            get { return this.payment_NumberField; }
            set { this.payment_NumberField = value; }
        }

        public int Check_Number
        {
            get { return this.check_NumberField; }
            set { this.check_NumberField = value; }
        }
    }

    public partial class Due_Date_Postponed_Purchase
    {

        private int retailer_IDField;

        private long authorization_CodeField;

        private int payment_NumberField;

        /// <summary>
        /// DateTime is a value type, so an unassigned Due_Date holds DateTime.MinValue rather than
        /// null.
        /// </summary>
        private System.DateTime due_DateField;

        public int Retailer_ID
        {
            get { return this.retailer_IDField; }
            set { this.retailer_IDField = value; }
        }

        public long Authorization_Code
        {
            get { return this.authorization_CodeField; }
            set { this.authorization_CodeField = value; }
        }

        public int Payment_Number
        {
            get { return this.payment_NumberField; }
            set { this.payment_NumberField = value; }
        }

        public System.DateTime Due_Date
        {
            get { return this.due_DateField; }
            set { this.due_DateField = value; }
        }
    }

    public partial class Result_Update_Check
    {

        /// <summary>
        /// This Payment_Number has the same name and type as the one on both request types, and it
        /// is the only field here for pairing a result with a request entry.
        /// </summary>
        private int payment_NumberField;

        private int result_CodeField;

        /// <summary>
        /// A reply without a message leaves Result_Message null, so check it before use.
        /// </summary>
        private string result_MessageField;

        public int Payment_Number
        {
            get { return this.payment_NumberField; }
            set { this.payment_NumberField = value; }
        }

        /// <summary>
        /// 0 when the payment was updated.
        /// </summary>
        public int Result_Code
        {
            get { return this.result_CodeField; }
            set { this.result_CodeField = value; }
        }

        public string Result_Message
        {
            get { return this.result_MessageField; }
            set { this.result_MessageField = value; }
        }
    }
}
