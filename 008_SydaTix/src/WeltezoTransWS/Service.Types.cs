namespace SydaTix.WeltezoTransWS {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    public delegate void ProcessTransactionCompletedEventHandler(object sender, ProcessTransactionCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ProcessTransactionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        internal ProcessTransactionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    public delegate void ProcessTransaction_SECompletedEventHandler(object sender, ProcessTransaction_SECompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ProcessTransaction_SECompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        internal ProcessTransaction_SECompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    public delegate void ProcessLoanTransactionXmlCompletedEventHandler(object sender, ProcessLoanTransactionXmlCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ProcessLoanTransactionXmlCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        internal ProcessLoanTransactionXmlCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    public delegate void ProcessTransactionXmlCompletedEventHandler(object sender, ProcessTransactionXmlCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ProcessTransactionXmlCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        internal ProcessTransactionXmlCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    public delegate void ProcessTransactionXml_SECompletedEventHandler(object sender, ProcessTransactionXml_SECompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ProcessTransactionXml_SECompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        internal ProcessTransactionXml_SECompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    public delegate void CancelTransactionXmlCompletedEventHandler(object sender, CancelTransactionXmlCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CancelTransactionXmlCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        internal CancelTransactionXmlCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    public delegate void CancelTransactionXml_SECompletedEventHandler(object sender, CancelTransactionXml_SECompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CancelTransactionXml_SECompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        internal CancelTransactionXml_SECompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    public delegate void ProcessFileUpdateXmlCompletedEventHandler(object sender, ProcessFileUpdateXmlCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ProcessFileUpdateXmlCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        internal ProcessFileUpdateXmlCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    public delegate void ProcessFileUpdateXml_SECompletedEventHandler(object sender, ProcessFileUpdateXml_SECompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ProcessFileUpdateXml_SECompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        internal ProcessFileUpdateXml_SECompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    public delegate void ProcessTestTransactionCompletedEventHandler(object sender, ProcessTestTransactionCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ProcessTestTransactionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        internal ProcessTestTransactionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    public delegate void ProcessTestTransaction_SECompletedEventHandler(object sender, ProcessTestTransaction_SECompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ProcessTestTransaction_SECompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        internal ProcessTestTransaction_SECompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    public delegate void ProcessTestTransactionXmlCompletedEventHandler(object sender, ProcessTestTransactionXmlCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ProcessTestTransactionXmlCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        internal ProcessTestTransactionXmlCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    public delegate void ProcessTestTransactionXml_SECompletedEventHandler(object sender, ProcessTestTransactionXml_SECompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ProcessTestTransactionXml_SECompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        internal ProcessTestTransactionXml_SECompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    public delegate void CancelTestTransactionXmlCompletedEventHandler(object sender, CancelTestTransactionXmlCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CancelTestTransactionXmlCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        internal CancelTestTransactionXmlCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    public delegate void CancelTestTransactionXml_SECompletedEventHandler(object sender, CancelTestTransactionXml_SECompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CancelTestTransactionXml_SECompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        internal CancelTestTransactionXml_SECompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    public delegate void ProcessTestFileUpdateXmlCompletedEventHandler(object sender, ProcessTestFileUpdateXmlCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ProcessTestFileUpdateXmlCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        internal ProcessTestFileUpdateXmlCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    public delegate void ProcessTestFileUpdateXml_SECompletedEventHandler(object sender, ProcessTestFileUpdateXml_SECompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ProcessTestFileUpdateXml_SECompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        internal ProcessTestFileUpdateXml_SECompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    public delegate void Get_Purchase_Payments_DetailsCompletedEventHandler(object sender, Get_Purchase_Payments_DetailsCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Get_Purchase_Payments_DetailsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        internal Get_Purchase_Payments_DetailsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    public delegate void Get_Purchase_Payments_Details_SECompletedEventHandler(object sender, Get_Purchase_Payments_Details_SECompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Get_Purchase_Payments_Details_SECompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        internal Get_Purchase_Payments_Details_SECompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    public delegate void Set_Update_Number_CheckListCompletedEventHandler(object sender, Set_Update_Number_CheckListCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Set_Update_Number_CheckListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        internal Set_Update_Number_CheckListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    public delegate void Set_Update_Number_CheckList_SECompletedEventHandler(object sender, Set_Update_Number_CheckList_SECompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Set_Update_Number_CheckList_SECompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        internal Set_Update_Number_CheckList_SECompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    public delegate void IsCheck_Stolen_or_ExistCompletedEventHandler(object sender, IsCheck_Stolen_or_ExistCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class IsCheck_Stolen_or_ExistCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        internal IsCheck_Stolen_or_ExistCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    public delegate void IsCheck_Stolen_or_Exist_SECompletedEventHandler(object sender, IsCheck_Stolen_or_Exist_SECompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class IsCheck_Stolen_or_Exist_SECompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        internal IsCheck_Stolen_or_Exist_SECompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    public delegate void IsCheck_Stolen_or_Exist_61CompletedEventHandler(object sender, IsCheck_Stolen_or_Exist_61CompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class IsCheck_Stolen_or_Exist_61CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        internal IsCheck_Stolen_or_Exist_61CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    public delegate void Set_Update_Due_Date_Posponed_Purchase_ListCompletedEventHandler(object sender, Set_Update_Due_Date_Posponed_Purchase_ListCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Set_Update_Due_Date_Posponed_Purchase_ListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        internal Set_Update_Due_Date_Posponed_Purchase_ListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    public delegate void Get_Current_TimeCompletedEventHandler(object sender, Get_Current_TimeCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Get_Current_TimeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        internal Get_Current_TimeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    public delegate void Get_Cities_StreetsCompletedEventHandler(object sender, Get_Cities_StreetsCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Get_Cities_StreetsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        internal Get_Cities_StreetsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    public delegate void Hok_Customer_Details_TransCompletedEventHandler(object sender, Hok_Customer_Details_TransCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Hok_Customer_Details_TransCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        internal Hok_Customer_Details_TransCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    public delegate void Hok_Customer_Client_Is_SignedCompletedEventHandler(object sender, Hok_Customer_Client_Is_SignedCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Hok_Customer_Client_Is_SignedCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        internal Hok_Customer_Client_Is_SignedCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.checkgateway.example/WeltezoTransWS")]
    public partial class Customer_Details {

        private long account_NumberField;

        private int bank_NumberField;

        private int branch_NumberField;

        private string city_NameField;

        private string company_NameField;

        private int customer_IDField;

        private string first_NameField;

        private int guarantor_IDField;

        private int house_NumberField;

        private string last_NameField;

        private int phone_NumberField;

        private int retailer_IDField;

        private string street_NameField;

        private string total_SumField;

        private string number_Of_PaymentsField;

        private string first_Debit_DateField;

        private string vehicle_NumberField;

        private string manufacture_YearField;

        private int street_IDField;

        private int city_IDField;

        private int is_CompanyField;

        public long Account_Number {
            get {
                return this.account_NumberField;
            }
            set {
                this.account_NumberField = value;
            }
        }

        public int Bank_Number {
            get {
                return this.bank_NumberField;
            }
            set {
                this.bank_NumberField = value;
            }
        }

        public int Branch_Number {
            get {
                return this.branch_NumberField;
            }
            set {
                this.branch_NumberField = value;
            }
        }

        public string City_Name {
            get {
                return this.city_NameField;
            }
            set {
                this.city_NameField = value;
            }
        }

        public string Company_Name {
            get {
                return this.company_NameField;
            }
            set {
                this.company_NameField = value;
            }
        }

        public int Customer_ID {
            get {
                return this.customer_IDField;
            }
            set {
                this.customer_IDField = value;
            }
        }

        public string First_Name {
            get {
                return this.first_NameField;
            }
            set {
                this.first_NameField = value;
            }
        }

        public int Guarantor_ID {
            get {
                return this.guarantor_IDField;
            }
            set {
                this.guarantor_IDField = value;
            }
        }

        public int House_Number {
            get {
                return this.house_NumberField;
            }
            set {
                this.house_NumberField = value;
            }
        }

        public string Last_Name {
            get {
                return this.last_NameField;
            }
            set {
                this.last_NameField = value;
            }
        }

        public int Phone_Number {
            get {
                return this.phone_NumberField;
            }
            set {
                this.phone_NumberField = value;
            }
        }

        public int Retailer_ID {
            get {
                return this.retailer_IDField;
            }
            set {
                this.retailer_IDField = value;
            }
        }

        public string Street_Name {
            get {
                return this.street_NameField;
            }
            set {
                this.street_NameField = value;
            }
        }

        public string Total_Sum {
            get {
                return this.total_SumField;
            }
            set {
                this.total_SumField = value;
            }
        }

        public string Number_Of_Payments {
            get {
                return this.number_Of_PaymentsField;
            }
            set {
                this.number_Of_PaymentsField = value;
            }
        }

        public string First_Debit_Date {
            get {
                return this.first_Debit_DateField;
            }
            set {
                this.first_Debit_DateField = value;
            }
        }

        public string Vehicle_Number {
            get {
                return this.vehicle_NumberField;
            }
            set {
                this.vehicle_NumberField = value;
            }
        }

        public string Manufacture_Year {
            get {
                return this.manufacture_YearField;
            }
            set {
                this.manufacture_YearField = value;
            }
        }

        public int Street_ID {
            get {
                return this.street_IDField;
            }
            set {
                this.street_IDField = value;
            }
        }

        public int City_ID {
            get {
                return this.city_IDField;
            }
            set {
                this.city_IDField = value;
            }
        }

        public int Is_Company {
            get {
                return this.is_CompanyField;
            }
            set {
                this.is_CompanyField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.checkgateway.example/WeltezoTransWS")]
    public partial class Result_Update_Check {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.checkgateway.example/WeltezoTransWS")]
    public partial class Change_Payment_Detail {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.checkgateway.example/WeltezoTransWS")]
    public partial class Check_Stolen_or_Exist {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.checkgateway.example/WeltezoTransWS")]
    public partial class Check_Stolen_or_Exist_SE {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.checkgateway.example/WeltezoTransWS")]
    public partial class Check_Stolen_or_Exist_61 {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3062.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.checkgateway.example/WeltezoTransWS")]
    public partial class Due_Date_Postponed_Purchase {
    }
}
