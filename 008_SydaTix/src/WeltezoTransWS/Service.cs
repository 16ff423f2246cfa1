namespace SydaTix.WeltezoTransWS {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3062.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceSoap", Namespace="http://ws.checkgateway.example/WeltezoTransWS")]
    public class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback ProcessTransactionOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessTransaction_SEOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessLoanTransactionXmlOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessTransactionXmlOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessTransactionXml_SEOperationCompleted;
        
        private System.Threading.SendOrPostCallback CancelTransactionXmlOperationCompleted;
        
        private System.Threading.SendOrPostCallback CancelTransactionXml_SEOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessFileUpdateXmlOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessFileUpdateXml_SEOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessTestTransactionOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessTestTransaction_SEOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessTestTransactionXmlOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessTestTransactionXml_SEOperationCompleted;
        
        private System.Threading.SendOrPostCallback CancelTestTransactionXmlOperationCompleted;
        
        private System.Threading.SendOrPostCallback CancelTestTransactionXml_SEOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessTestFileUpdateXmlOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessTestFileUpdateXml_SEOperationCompleted;
        
        private System.Threading.SendOrPostCallback Get_Purchase_Payments_DetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback Get_Purchase_Payments_Details_SEOperationCompleted;
        
        private System.Threading.SendOrPostCallback Set_Update_Number_CheckListOperationCompleted;
        
        private System.Threading.SendOrPostCallback Set_Update_Number_CheckList_SEOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsCheck_Stolen_or_ExistOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsCheck_Stolen_or_Exist_SEOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsCheck_Stolen_or_Exist_61OperationCompleted;
        
        private System.Threading.SendOrPostCallback Set_Update_Due_Date_Posponed_Purchase_ListOperationCompleted;
        
        private System.Threading.SendOrPostCallback Get_Current_TimeOperationCompleted;
        
        private System.Threading.SendOrPostCallback Get_Cities_StreetsOperationCompleted;
        
        private System.Threading.SendOrPostCallback Hok_Customer_Details_TransOperationCompleted;
        
        private System.Threading.SendOrPostCallback Hok_Customer_Client_Is_SignedOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public Service() {
            this.Url = "https://www.transgateway.example/WeltezoTransWSXML_TEST/service.asmx";
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event ProcessTransactionCompletedEventHandler ProcessTransactionCompleted;
        
        public event ProcessTransaction_SECompletedEventHandler ProcessTransaction_SECompleted;
        
        public event ProcessLoanTransactionXmlCompletedEventHandler ProcessLoanTransactionXmlCompleted;
        
        public event ProcessTransactionXmlCompletedEventHandler ProcessTransactionXmlCompleted;
        
        public event ProcessTransactionXml_SECompletedEventHandler ProcessTransactionXml_SECompleted;
        
        public event CancelTransactionXmlCompletedEventHandler CancelTransactionXmlCompleted;
        
        public event CancelTransactionXml_SECompletedEventHandler CancelTransactionXml_SECompleted;
        
        public event ProcessFileUpdateXmlCompletedEventHandler ProcessFileUpdateXmlCompleted;
        
        public event ProcessFileUpdateXml_SECompletedEventHandler ProcessFileUpdateXml_SECompleted;
        
        public event ProcessTestTransactionCompletedEventHandler ProcessTestTransactionCompleted;
        
        public event ProcessTestTransaction_SECompletedEventHandler ProcessTestTransaction_SECompleted;
        
        public event ProcessTestTransactionXmlCompletedEventHandler ProcessTestTransactionXmlCompleted;
        
        public event ProcessTestTransactionXml_SECompletedEventHandler ProcessTestTransactionXml_SECompleted;
        
        public event CancelTestTransactionXmlCompletedEventHandler CancelTestTransactionXmlCompleted;
        
        public event CancelTestTransactionXml_SECompletedEventHandler CancelTestTransactionXml_SECompleted;
        
        public event ProcessTestFileUpdateXmlCompletedEventHandler ProcessTestFileUpdateXmlCompleted;
        
        public event ProcessTestFileUpdateXml_SECompletedEventHandler ProcessTestFileUpdateXml_SECompleted;
        
        public event Get_Purchase_Payments_DetailsCompletedEventHandler Get_Purchase_Payments_DetailsCompleted;
        
        public event Get_Purchase_Payments_Details_SECompletedEventHandler Get_Purchase_Payments_Details_SECompleted;
        
        public event Set_Update_Number_CheckListCompletedEventHandler Set_Update_Number_CheckListCompleted;
        
        public event Set_Update_Number_CheckList_SECompletedEventHandler Set_Update_Number_CheckList_SECompleted;
        
        public event IsCheck_Stolen_or_ExistCompletedEventHandler IsCheck_Stolen_or_ExistCompleted;
        
        public event IsCheck_Stolen_or_Exist_SECompletedEventHandler IsCheck_Stolen_or_Exist_SECompleted;
        
        public event IsCheck_Stolen_or_Exist_61CompletedEventHandler IsCheck_Stolen_or_Exist_61Completed;
        
        public event Set_Update_Due_Date_Posponed_Purchase_ListCompletedEventHandler Set_Update_Due_Date_Posponed_Purchase_ListCompleted;
        
        public event Get_Current_TimeCompletedEventHandler Get_Current_TimeCompleted;
        
        public event Get_Cities_StreetsCompletedEventHandler Get_Cities_StreetsCompleted;
        
        public event Hok_Customer_Details_TransCompletedEventHandler Hok_Customer_Details_TransCompleted;
        
        public event Hok_Customer_Client_Is_SignedCompletedEventHandler Hok_Customer_Client_Is_SignedCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.checkgateway.example/WeltezoTransWS/ProcessTransaction", RequestNamespace="http://ws.checkgateway.example/WeltezoTransWS", ResponseNamespace="http://ws.checkgateway.example/WeltezoTransWS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ProcessTransaction(string transactionString) {
            object[] results = this.Invoke("ProcessTransaction", new object[] {
                        transactionString});
            return ((string)(results[0]));
        }
        
        public void ProcessTransactionAsync(string transactionString) {
            this.ProcessTransactionAsync(transactionString, null);
        }
        
        public void ProcessTransactionAsync(string transactionString, object userState) {
            if ((this.ProcessTransactionOperationCompleted == null)) {
                this.ProcessTransactionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnProcessTransactionOperationCompleted);
            }
            this.InvokeAsync("ProcessTransaction", new object[] {
                        transactionString}, this.ProcessTransactionOperationCompleted, userState);
        }
        
        private void OnProcessTransactionOperationCompleted(object arg) {
            if ((this.ProcessTransactionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ProcessTransactionCompleted(this, new ProcessTransactionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.checkgateway.example/WeltezoTransWS/ProcessTransaction_SE", RequestNamespace="http://ws.checkgateway.example/WeltezoTransWS", ResponseNamespace="http://ws.checkgateway.example/WeltezoTransWS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ProcessTransaction_SE(string transactionString, string sValue) {
            object[] results = this.Invoke("ProcessTransaction_SE", new object[] {
                        transactionString,
                        sValue});
            return ((string)(results[0]));
        }
        
        public void ProcessTransaction_SEAsync(string transactionString, string sValue) {
            this.ProcessTransaction_SEAsync(transactionString, sValue, null);
        }
        
        public void ProcessTransaction_SEAsync(string transactionString, string sValue, object userState) {
            if ((this.ProcessTransaction_SEOperationCompleted == null)) {
                this.ProcessTransaction_SEOperationCompleted = new System.Threading.SendOrPostCallback(this.OnProcessTransaction_SEOperationCompleted);
            }
            this.InvokeAsync("ProcessTransaction_SE", new object[] {
                        transactionString,
                        sValue}, this.ProcessTransaction_SEOperationCompleted, userState);
        }
        
        private void OnProcessTransaction_SEOperationCompleted(object arg) {
            if ((this.ProcessTransaction_SECompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ProcessTransaction_SECompleted(this, new ProcessTransaction_SECompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.checkgateway.example/WeltezoTransWS/ProcessLoanTransactionXml", RequestNamespace="http://ws.checkgateway.example/WeltezoTransWS", ResponseNamespace="http://ws.checkgateway.example/WeltezoTransWS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ProcessLoanTransactionXml(string SecurityPassword, string transactionStringXml, int PanelLoanID, bool IsBankStatementRequired) {
            object[] results = this.Invoke("ProcessLoanTransactionXml", new object[] {
                        SecurityPassword,
                        transactionStringXml,
                        PanelLoanID,
                        IsBankStatementRequired});
            return ((string)(results[0]));
        }
        
        public void ProcessLoanTransactionXmlAsync(string SecurityPassword, string transactionStringXml, int PanelLoanID, bool IsBankStatementRequired) {
            this.ProcessLoanTransactionXmlAsync(SecurityPassword, transactionStringXml, PanelLoanID, IsBankStatementRequired, null);
        }
        
        public void ProcessLoanTransactionXmlAsync(string SecurityPassword, string transactionStringXml, int PanelLoanID, bool IsBankStatementRequired, object userState) {
            if ((this.ProcessLoanTransactionXmlOperationCompleted == null)) {
                this.ProcessLoanTransactionXmlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnProcessLoanTransactionXmlOperationCompleted);
            }
            this.InvokeAsync("ProcessLoanTransactionXml", new object[] {
                        SecurityPassword,
                        transactionStringXml,
                        PanelLoanID,
                        IsBankStatementRequired}, this.ProcessLoanTransactionXmlOperationCompleted, userState);
        }
        
        private void OnProcessLoanTransactionXmlOperationCompleted(object arg) {
            if ((this.ProcessLoanTransactionXmlCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ProcessLoanTransactionXmlCompleted(this, new ProcessLoanTransactionXmlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.checkgateway.example/WeltezoTransWS/ProcessTransactionXml", RequestNamespace="http://ws.checkgateway.example/WeltezoTransWS", ResponseNamespace="http://ws.checkgateway.example/WeltezoTransWS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ProcessTransactionXml(string SecurityPassword, string transactionStringXml) {
            object[] results = this.Invoke("ProcessTransactionXml", new object[] {
                        SecurityPassword,
                        transactionStringXml});
            return ((string)(results[0]));
        }
        
        public void ProcessTransactionXmlAsync(string SecurityPassword, string transactionStringXml) {
            this.ProcessTransactionXmlAsync(SecurityPassword, transactionStringXml, null);
        }
        
        public void ProcessTransactionXmlAsync(string SecurityPassword, string transactionStringXml, object userState) {
            if ((this.ProcessTransactionXmlOperationCompleted == null)) {
                this.ProcessTransactionXmlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnProcessTransactionXmlOperationCompleted);
            }
            this.InvokeAsync("ProcessTransactionXml", new object[] {
                        SecurityPassword,
                        transactionStringXml}, this.ProcessTransactionXmlOperationCompleted, userState);
        }
        
        private void OnProcessTransactionXmlOperationCompleted(object arg) {
            if ((this.ProcessTransactionXmlCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ProcessTransactionXmlCompleted(this, new ProcessTransactionXmlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.checkgateway.example/WeltezoTransWS/ProcessTransactionXml_SE", RequestNamespace="http://ws.checkgateway.example/WeltezoTransWS", ResponseNamespace="http://ws.checkgateway.example/WeltezoTransWS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ProcessTransactionXml_SE(string SecurityPassword, string transactionStringXml, string sValue) {
            object[] results = this.Invoke("ProcessTransactionXml_SE", new object[] {
                        SecurityPassword,
                        transactionStringXml,
                        sValue});
            return ((string)(results[0]));
        }
        
        public void ProcessTransactionXml_SEAsync(string SecurityPassword, string transactionStringXml, string sValue) {
            this.ProcessTransactionXml_SEAsync(SecurityPassword, transactionStringXml, sValue, null);
        }
        
        public void ProcessTransactionXml_SEAsync(string SecurityPassword, string transactionStringXml, string sValue, object userState) {
            if ((this.ProcessTransactionXml_SEOperationCompleted == null)) {
                this.ProcessTransactionXml_SEOperationCompleted = new System.Threading.SendOrPostCallback(this.OnProcessTransactionXml_SEOperationCompleted);
            }
            this.InvokeAsync("ProcessTransactionXml_SE", new object[] {
                        SecurityPassword,
                        transactionStringXml,
                        sValue}, this.ProcessTransactionXml_SEOperationCompleted, userState);
        }
        
        private void OnProcessTransactionXml_SEOperationCompleted(object arg) {
            if ((this.ProcessTransactionXml_SECompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ProcessTransactionXml_SECompleted(this, new ProcessTransactionXml_SECompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.checkgateway.example/WeltezoTransWS/CancelTransactionXml", RequestNamespace="http://ws.checkgateway.example/WeltezoTransWS", ResponseNamespace="http://ws.checkgateway.example/WeltezoTransWS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CancelTransactionXml(string SecurityPassword, string transactionStringXml) {
            object[] results = this.Invoke("CancelTransactionXml", new object[] {
                        SecurityPassword,
                        transactionStringXml});
            return ((string)(results[0]));
        }
        
        public void CancelTransactionXmlAsync(string SecurityPassword, string transactionStringXml) {
            this.CancelTransactionXmlAsync(SecurityPassword, transactionStringXml, null);
        }
        
        public void CancelTransactionXmlAsync(string SecurityPassword, string transactionStringXml, object userState) {
            if ((this.CancelTransactionXmlOperationCompleted == null)) {
                this.CancelTransactionXmlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCancelTransactionXmlOperationCompleted);
            }
            this.InvokeAsync("CancelTransactionXml", new object[] {
                        SecurityPassword,
                        transactionStringXml}, this.CancelTransactionXmlOperationCompleted, userState);
        }
        
        private void OnCancelTransactionXmlOperationCompleted(object arg) {
            if ((this.CancelTransactionXmlCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CancelTransactionXmlCompleted(this, new CancelTransactionXmlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.checkgateway.example/WeltezoTransWS/CancelTransactionXml_SE", RequestNamespace="http://ws.checkgateway.example/WeltezoTransWS", ResponseNamespace="http://ws.checkgateway.example/WeltezoTransWS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CancelTransactionXml_SE(string SecurityPassword, string transactionStringXml, string sValue) {
            object[] results = this.Invoke("CancelTransactionXml_SE", new object[] {
                        SecurityPassword,
                        transactionStringXml,
                        sValue});
            return ((string)(results[0]));
        }
        
        public void CancelTransactionXml_SEAsync(string SecurityPassword, string transactionStringXml, string sValue) {
            this.CancelTransactionXml_SEAsync(SecurityPassword, transactionStringXml, sValue, null);
        }
        
        public void CancelTransactionXml_SEAsync(string SecurityPassword, string transactionStringXml, string sValue, object userState) {
            if ((this.CancelTransactionXml_SEOperationCompleted == null)) {
                this.CancelTransactionXml_SEOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCancelTransactionXml_SEOperationCompleted);
            }
            this.InvokeAsync("CancelTransactionXml_SE", new object[] {
                        SecurityPassword,
                        transactionStringXml,
                        sValue}, this.CancelTransactionXml_SEOperationCompleted, userState);
        }
        
        private void OnCancelTransactionXml_SEOperationCompleted(object arg) {
            if ((this.CancelTransactionXml_SECompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CancelTransactionXml_SECompleted(this, new CancelTransactionXml_SECompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.checkgateway.example/WeltezoTransWS/ProcessFileUpdateXml", RequestNamespace="http://ws.checkgateway.example/WeltezoTransWS", ResponseNamespace="http://ws.checkgateway.example/WeltezoTransWS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ProcessFileUpdateXml(string SecurityPassword, string transactionStringXml) {
            object[] results = this.Invoke("ProcessFileUpdateXml", new object[] {
                        SecurityPassword,
                        transactionStringXml});
            return ((string)(results[0]));
        }
        
        public void ProcessFileUpdateXmlAsync(string SecurityPassword, string transactionStringXml) {
            this.ProcessFileUpdateXmlAsync(SecurityPassword, transactionStringXml, null);
        }
        
        public void ProcessFileUpdateXmlAsync(string SecurityPassword, string transactionStringXml, object userState) {
            if ((this.ProcessFileUpdateXmlOperationCompleted == null)) {
                this.ProcessFileUpdateXmlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnProcessFileUpdateXmlOperationCompleted);
            }
            this.InvokeAsync("ProcessFileUpdateXml", new object[] {
                        SecurityPassword,
                        transactionStringXml}, this.ProcessFileUpdateXmlOperationCompleted, userState);
        }
        
        private void OnProcessFileUpdateXmlOperationCompleted(object arg) {
            if ((this.ProcessFileUpdateXmlCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ProcessFileUpdateXmlCompleted(this, new ProcessFileUpdateXmlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.checkgateway.example/WeltezoTransWS/ProcessFileUpdateXml_SE", RequestNamespace="http://ws.checkgateway.example/WeltezoTransWS", ResponseNamespace="http://ws.checkgateway.example/WeltezoTransWS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ProcessFileUpdateXml_SE(string SecurityPassword, string transactionStringXml, string sValue) {
            object[] results = this.Invoke("ProcessFileUpdateXml_SE", new object[] {
                        SecurityPassword,
                        transactionStringXml,
                        sValue});
            return ((string)(results[0]));
        }
        
        public void ProcessFileUpdateXml_SEAsync(string SecurityPassword, string transactionStringXml, string sValue) {
            this.ProcessFileUpdateXml_SEAsync(SecurityPassword, transactionStringXml, sValue, null);
        }
        
        public void ProcessFileUpdateXml_SEAsync(string SecurityPassword, string transactionStringXml, string sValue, object userState) {
            if ((this.ProcessFileUpdateXml_SEOperationCompleted == null)) {
                this.ProcessFileUpdateXml_SEOperationCompleted = new System.Threading.SendOrPostCallback(this.OnProcessFileUpdateXml_SEOperationCompleted);
            }
            this.InvokeAsync("ProcessFileUpdateXml_SE", new object[] {
                        SecurityPassword,
                        transactionStringXml,
                        sValue}, this.ProcessFileUpdateXml_SEOperationCompleted, userState);
        }
        
        private void OnProcessFileUpdateXml_SEOperationCompleted(object arg) {
            if ((this.ProcessFileUpdateXml_SECompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ProcessFileUpdateXml_SECompleted(this, new ProcessFileUpdateXml_SECompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.checkgateway.example/WeltezoTransWS/ProcessTestTransaction", RequestNamespace="http://ws.checkgateway.example/WeltezoTransWS", ResponseNamespace="http://ws.checkgateway.example/WeltezoTransWS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ProcessTestTransaction(string transactionString) {
            object[] results = this.Invoke("ProcessTestTransaction", new object[] {
                        transactionString});
            return ((string)(results[0]));
        }
        
        public void ProcessTestTransactionAsync(string transactionString) {
            this.ProcessTestTransactionAsync(transactionString, null);
        }
        
        public void ProcessTestTransactionAsync(string transactionString, object userState) {
            if ((this.ProcessTestTransactionOperationCompleted == null)) {
                this.ProcessTestTransactionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnProcessTestTransactionOperationCompleted);
            }
            this.InvokeAsync("ProcessTestTransaction", new object[] {
                        transactionString}, this.ProcessTestTransactionOperationCompleted, userState);
        }
        
        private void OnProcessTestTransactionOperationCompleted(object arg) {
            if ((this.ProcessTestTransactionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ProcessTestTransactionCompleted(this, new ProcessTestTransactionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.checkgateway.example/WeltezoTransWS/ProcessTestTransaction_SE", RequestNamespace="http://ws.checkgateway.example/WeltezoTransWS", ResponseNamespace="http://ws.checkgateway.example/WeltezoTransWS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ProcessTestTransaction_SE(string transactionString, string sValue) {
            object[] results = this.Invoke("ProcessTestTransaction_SE", new object[] {
                        transactionString,
                        sValue});
            return ((string)(results[0]));
        }
        
        public void ProcessTestTransaction_SEAsync(string transactionString, string sValue) {
            this.ProcessTestTransaction_SEAsync(transactionString, sValue, null);
        }
        
        public void ProcessTestTransaction_SEAsync(string transactionString, string sValue, object userState) {
            if ((this.ProcessTestTransaction_SEOperationCompleted == null)) {
                this.ProcessTestTransaction_SEOperationCompleted = new System.Threading.SendOrPostCallback(this.OnProcessTestTransaction_SEOperationCompleted);
            }
            this.InvokeAsync("ProcessTestTransaction_SE", new object[] {
                        transactionString,
                        sValue}, this.ProcessTestTransaction_SEOperationCompleted, userState);
        }
        
        private void OnProcessTestTransaction_SEOperationCompleted(object arg) {
            if ((this.ProcessTestTransaction_SECompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ProcessTestTransaction_SECompleted(this, new ProcessTestTransaction_SECompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.checkgateway.example/WeltezoTransWS/ProcessTestTransactionXml", RequestNamespace="http://ws.checkgateway.example/WeltezoTransWS", ResponseNamespace="http://ws.checkgateway.example/WeltezoTransWS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ProcessTestTransactionXml(string SecurityPassword, string transactionStringXml) {
            object[] results = this.Invoke("ProcessTestTransactionXml", new object[] {
                        SecurityPassword,
                        transactionStringXml});
            return ((string)(results[0]));
        }
        
        public void ProcessTestTransactionXmlAsync(string SecurityPassword, string transactionStringXml) {
            this.ProcessTestTransactionXmlAsync(SecurityPassword, transactionStringXml, null);
        }
        
        public void ProcessTestTransactionXmlAsync(string SecurityPassword, string transactionStringXml, object userState) {
            if ((this.ProcessTestTransactionXmlOperationCompleted == null)) {
                this.ProcessTestTransactionXmlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnProcessTestTransactionXmlOperationCompleted);
            }
            this.InvokeAsync("ProcessTestTransactionXml", new object[] {
                        SecurityPassword,
                        transactionStringXml}, this.ProcessTestTransactionXmlOperationCompleted, userState);
        }
        
        private void OnProcessTestTransactionXmlOperationCompleted(object arg) {
            if ((this.ProcessTestTransactionXmlCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ProcessTestTransactionXmlCompleted(this, new ProcessTestTransactionXmlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.checkgateway.example/WeltezoTransWS/ProcessTestTransactionXml_SE", RequestNamespace="http://ws.checkgateway.example/WeltezoTransWS", ResponseNamespace="http://ws.checkgateway.example/WeltezoTransWS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ProcessTestTransactionXml_SE(string SecurityPassword, string transactionStringXml, string sValue) {
            object[] results = this.Invoke("ProcessTestTransactionXml_SE", new object[] {
                        SecurityPassword,
                        transactionStringXml,
                        sValue});
            return ((string)(results[0]));
        }
        
        public void ProcessTestTransactionXml_SEAsync(string SecurityPassword, string transactionStringXml, string sValue) {
            this.ProcessTestTransactionXml_SEAsync(SecurityPassword, transactionStringXml, sValue, null);
        }
        
        public void ProcessTestTransactionXml_SEAsync(string SecurityPassword, string transactionStringXml, string sValue, object userState) {
            if ((this.ProcessTestTransactionXml_SEOperationCompleted == null)) {
                this.ProcessTestTransactionXml_SEOperationCompleted = new System.Threading.SendOrPostCallback(this.OnProcessTestTransactionXml_SEOperationCompleted);
            }
            this.InvokeAsync("ProcessTestTransactionXml_SE", new object[] {
                        SecurityPassword,
                        transactionStringXml,
                        sValue}, this.ProcessTestTransactionXml_SEOperationCompleted, userState);
        }
        
        private void OnProcessTestTransactionXml_SEOperationCompleted(object arg) {
            if ((this.ProcessTestTransactionXml_SECompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ProcessTestTransactionXml_SECompleted(this, new ProcessTestTransactionXml_SECompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.checkgateway.example/WeltezoTransWS/CancelTestTransactionXml", RequestNamespace="http://ws.checkgateway.example/WeltezoTransWS", ResponseNamespace="http://ws.checkgateway.example/WeltezoTransWS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CancelTestTransactionXml(string SecurityPassword, string transactionStringXml) {
            object[] results = this.Invoke("CancelTestTransactionXml", new object[] {
                        SecurityPassword,
                        transactionStringXml});
            return ((string)(results[0]));
        }
        
        public void CancelTestTransactionXmlAsync(string SecurityPassword, string transactionStringXml) {
            this.CancelTestTransactionXmlAsync(SecurityPassword, transactionStringXml, null);
        }
        
        public void CancelTestTransactionXmlAsync(string SecurityPassword, string transactionStringXml, object userState) {
            if ((this.CancelTestTransactionXmlOperationCompleted == null)) {
                this.CancelTestTransactionXmlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCancelTestTransactionXmlOperationCompleted);
            }
            this.InvokeAsync("CancelTestTransactionXml", new object[] {
                        SecurityPassword,
                        transactionStringXml}, this.CancelTestTransactionXmlOperationCompleted, userState);
        }
        
        private void OnCancelTestTransactionXmlOperationCompleted(object arg) {
            if ((this.CancelTestTransactionXmlCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CancelTestTransactionXmlCompleted(this, new CancelTestTransactionXmlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.checkgateway.example/WeltezoTransWS/CancelTestTransactionXml_SE", RequestNamespace="http://ws.checkgateway.example/WeltezoTransWS", ResponseNamespace="http://ws.checkgateway.example/WeltezoTransWS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CancelTestTransactionXml_SE(string SecurityPassword, string transactionStringXml, string sValue) {
            object[] results = this.Invoke("CancelTestTransactionXml_SE", new object[] {
                        SecurityPassword,
                        transactionStringXml,
                        sValue});
            return ((string)(results[0]));
        }
        
        public void CancelTestTransactionXml_SEAsync(string SecurityPassword, string transactionStringXml, string sValue) {
            this.CancelTestTransactionXml_SEAsync(SecurityPassword, transactionStringXml, sValue, null);
        }
        
        public void CancelTestTransactionXml_SEAsync(string SecurityPassword, string transactionStringXml, string sValue, object userState) {
            if ((this.CancelTestTransactionXml_SEOperationCompleted == null)) {
                this.CancelTestTransactionXml_SEOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCancelTestTransactionXml_SEOperationCompleted);
            }
            this.InvokeAsync("CancelTestTransactionXml_SE", new object[] {
                        SecurityPassword,
                        transactionStringXml,
                        sValue}, this.CancelTestTransactionXml_SEOperationCompleted, userState);
        }
        
        private void OnCancelTestTransactionXml_SEOperationCompleted(object arg) {
            if ((this.CancelTestTransactionXml_SECompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CancelTestTransactionXml_SECompleted(this, new CancelTestTransactionXml_SECompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.checkgateway.example/WeltezoTransWS/ProcessTestFileUpdateXml", RequestNamespace="http://ws.checkgateway.example/WeltezoTransWS", ResponseNamespace="http://ws.checkgateway.example/WeltezoTransWS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ProcessTestFileUpdateXml(string SecurityPassword, string transactionStringXml) {
            object[] results = this.Invoke("ProcessTestFileUpdateXml", new object[] {
                        SecurityPassword,
                        transactionStringXml});
            return ((string)(results[0]));
        }
        
        public void ProcessTestFileUpdateXmlAsync(string SecurityPassword, string transactionStringXml) {
            this.ProcessTestFileUpdateXmlAsync(SecurityPassword, transactionStringXml, null);
        }
        
        public void ProcessTestFileUpdateXmlAsync(string SecurityPassword, string transactionStringXml, object userState) {
            if ((this.ProcessTestFileUpdateXmlOperationCompleted == null)) {
                this.ProcessTestFileUpdateXmlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnProcessTestFileUpdateXmlOperationCompleted);
            }
            this.InvokeAsync("ProcessTestFileUpdateXml", new object[] {
                        SecurityPassword,
                        transactionStringXml}, this.ProcessTestFileUpdateXmlOperationCompleted, userState);
        }
        
        private void OnProcessTestFileUpdateXmlOperationCompleted(object arg) {
            if ((this.ProcessTestFileUpdateXmlCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ProcessTestFileUpdateXmlCompleted(this, new ProcessTestFileUpdateXmlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.checkgateway.example/WeltezoTransWS/ProcessTestFileUpdateXml_SE", RequestNamespace="http://ws.checkgateway.example/WeltezoTransWS", ResponseNamespace="http://ws.checkgateway.example/WeltezoTransWS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ProcessTestFileUpdateXml_SE(string SecurityPassword, string transactionStringXml, string sValue) {
            object[] results = this.Invoke("ProcessTestFileUpdateXml_SE", new object[] {
                        SecurityPassword,
                        transactionStringXml,
                        sValue});
            return ((string)(results[0]));
        }
        
        public void ProcessTestFileUpdateXml_SEAsync(string SecurityPassword, string transactionStringXml, string sValue) {
            this.ProcessTestFileUpdateXml_SEAsync(SecurityPassword, transactionStringXml, sValue, null);
        }
        
        public void ProcessTestFileUpdateXml_SEAsync(string SecurityPassword, string transactionStringXml, string sValue, object userState) {
            if ((this.ProcessTestFileUpdateXml_SEOperationCompleted == null)) {
                this.ProcessTestFileUpdateXml_SEOperationCompleted = new System.Threading.SendOrPostCallback(this.OnProcessTestFileUpdateXml_SEOperationCompleted);
            }
            this.InvokeAsync("ProcessTestFileUpdateXml_SE", new object[] {
                        SecurityPassword,
                        transactionStringXml,
                        sValue}, this.ProcessTestFileUpdateXml_SEOperationCompleted, userState);
        }
        
        private void OnProcessTestFileUpdateXml_SEOperationCompleted(object arg) {
            if ((this.ProcessTestFileUpdateXml_SECompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ProcessTestFileUpdateXml_SECompleted(this, new ProcessTestFileUpdateXml_SECompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.checkgateway.example/WeltezoTransWS/Get_Purchase_Payments_Details", RequestNamespace="http://ws.checkgateway.example/WeltezoTransWS", ResponseNamespace="http://ws.checkgateway.example/WeltezoTransWS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable Get_Purchase_Payments_Details(int Retailer, long Authorization_Code, int Retailer_Chain) {
            object[] results = this.Invoke("Get_Purchase_Payments_Details", new object[] {
                        Retailer,
                        Authorization_Code,
                        Retailer_Chain});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void Get_Purchase_Payments_DetailsAsync(int Retailer, long Authorization_Code, int Retailer_Chain) {
            this.Get_Purchase_Payments_DetailsAsync(Retailer, Authorization_Code, Retailer_Chain, null);
        }
        
        public void Get_Purchase_Payments_DetailsAsync(int Retailer, long Authorization_Code, int Retailer_Chain, object userState) {
            if ((this.Get_Purchase_Payments_DetailsOperationCompleted == null)) {
                this.Get_Purchase_Payments_DetailsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGet_Purchase_Payments_DetailsOperationCompleted);
            }
            this.InvokeAsync("Get_Purchase_Payments_Details", new object[] {
                        Retailer,
                        Authorization_Code,
                        Retailer_Chain}, this.Get_Purchase_Payments_DetailsOperationCompleted, userState);
        }
        
        private void OnGet_Purchase_Payments_DetailsOperationCompleted(object arg) {
            if ((this.Get_Purchase_Payments_DetailsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Get_Purchase_Payments_DetailsCompleted(this, new Get_Purchase_Payments_DetailsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.checkgateway.example/WeltezoTransWS/Get_Purchase_Payments_Details_SE", RequestNamespace="http://ws.checkgateway.example/WeltezoTransWS", ResponseNamespace="http://ws.checkgateway.example/WeltezoTransWS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet Get_Purchase_Payments_Details_SE(int Retailer, long Authorization_Code, ref string Message_Output, string sValue) {
            object[] results = this.Invoke("Get_Purchase_Payments_Details_SE", new object[] {
                        Retailer,
                        Authorization_Code,
                        Message_Output,
                        sValue});
            Message_Output = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void Get_Purchase_Payments_Details_SEAsync(int Retailer, long Authorization_Code, string Message_Output, string sValue) {
            this.Get_Purchase_Payments_Details_SEAsync(Retailer, Authorization_Code, Message_Output, sValue, null);
        }
        
        public void Get_Purchase_Payments_Details_SEAsync(int Retailer, long Authorization_Code, string Message_Output, string sValue, object userState) {
            if ((this.Get_Purchase_Payments_Details_SEOperationCompleted == null)) {
                this.Get_Purchase_Payments_Details_SEOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGet_Purchase_Payments_Details_SEOperationCompleted);
            }
            this.InvokeAsync("Get_Purchase_Payments_Details_SE", new object[] {
                        Retailer,
                        Authorization_Code,
                        Message_Output,
                        sValue}, this.Get_Purchase_Payments_Details_SEOperationCompleted, userState);
        }
        
        private void OnGet_Purchase_Payments_Details_SEOperationCompleted(object arg) {
            if ((this.Get_Purchase_Payments_Details_SECompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Get_Purchase_Payments_Details_SECompleted(this, new Get_Purchase_Payments_Details_SECompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.checkgateway.example/WeltezoTransWS/Set_Update_Number_CheckList", RequestNamespace="http://ws.checkgateway.example/WeltezoTransWS", ResponseNamespace="http://ws.checkgateway.example/WeltezoTransWS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Result_Update_Check[] Set_Update_Number_CheckList(Change_Payment_Detail[] paymentsDetails) {
            object[] results = this.Invoke("Set_Update_Number_CheckList", new object[] {
                        paymentsDetails});
            return ((Result_Update_Check[])(results[0]));
        }
        
        public void Set_Update_Number_CheckListAsync(Change_Payment_Detail[] paymentsDetails) {
            this.Set_Update_Number_CheckListAsync(paymentsDetails, null);
        }
        
        public void Set_Update_Number_CheckListAsync(Change_Payment_Detail[] paymentsDetails, object userState) {
            if ((this.Set_Update_Number_CheckListOperationCompleted == null)) {
                this.Set_Update_Number_CheckListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSet_Update_Number_CheckListOperationCompleted);
            }
            this.InvokeAsync("Set_Update_Number_CheckList", new object[] {
                        paymentsDetails}, this.Set_Update_Number_CheckListOperationCompleted, userState);
        }
        
        private void OnSet_Update_Number_CheckListOperationCompleted(object arg) {
            if ((this.Set_Update_Number_CheckListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Set_Update_Number_CheckListCompleted(this, new Set_Update_Number_CheckListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.checkgateway.example/WeltezoTransWS/Set_Update_Number_CheckList_SE", RequestNamespace="http://ws.checkgateway.example/WeltezoTransWS", ResponseNamespace="http://ws.checkgateway.example/WeltezoTransWS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Result_Update_Check[] Set_Update_Number_CheckList_SE(Change_Payment_Detail[] paymentsDetails, string sValue) {
            object[] results = this.Invoke("Set_Update_Number_CheckList_SE", new object[] {
                        paymentsDetails,
                        sValue});
            return ((Result_Update_Check[])(results[0]));
        }
        
        public void Set_Update_Number_CheckList_SEAsync(Change_Payment_Detail[] paymentsDetails, string sValue) {
            this.Set_Update_Number_CheckList_SEAsync(paymentsDetails, sValue, null);
        }
        
        public void Set_Update_Number_CheckList_SEAsync(Change_Payment_Detail[] paymentsDetails, string sValue, object userState) {
            if ((this.Set_Update_Number_CheckList_SEOperationCompleted == null)) {
                this.Set_Update_Number_CheckList_SEOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSet_Update_Number_CheckList_SEOperationCompleted);
            }
            this.InvokeAsync("Set_Update_Number_CheckList_SE", new object[] {
                        paymentsDetails,
                        sValue}, this.Set_Update_Number_CheckList_SEOperationCompleted, userState);
        }
        
        private void OnSet_Update_Number_CheckList_SEOperationCompleted(object arg) {
            if ((this.Set_Update_Number_CheckList_SECompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Set_Update_Number_CheckList_SECompleted(this, new Set_Update_Number_CheckList_SECompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.checkgateway.example/WeltezoTransWS/IsCheck_Stolen_or_Exist", RequestNamespace="http://ws.checkgateway.example/WeltezoTransWS", ResponseNamespace="http://ws.checkgateway.example/WeltezoTransWS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int IsCheck_Stolen_or_Exist(Check_Stolen_or_Exist[] Param) {
            object[] results = this.Invoke("IsCheck_Stolen_or_Exist", new object[] {
                        Param});
            return ((int)(results[0]));
        }
        
        public void IsCheck_Stolen_or_ExistAsync(Check_Stolen_or_Exist[] Param) {
            this.IsCheck_Stolen_or_ExistAsync(Param, null);
        }
        
        public void IsCheck_Stolen_or_ExistAsync(Check_Stolen_or_Exist[] Param, object userState) {
            if ((this.IsCheck_Stolen_or_ExistOperationCompleted == null)) {
                this.IsCheck_Stolen_or_ExistOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsCheck_Stolen_or_ExistOperationCompleted);
            }
            this.InvokeAsync("IsCheck_Stolen_or_Exist", new object[] {
                        Param}, this.IsCheck_Stolen_or_ExistOperationCompleted, userState);
        }
        
        private void OnIsCheck_Stolen_or_ExistOperationCompleted(object arg) {
            if ((this.IsCheck_Stolen_or_ExistCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsCheck_Stolen_or_ExistCompleted(this, new IsCheck_Stolen_or_ExistCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.checkgateway.example/WeltezoTransWS/IsCheck_Stolen_or_Exist_SE", RequestNamespace="http://ws.checkgateway.example/WeltezoTransWS", ResponseNamespace="http://ws.checkgateway.example/WeltezoTransWS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int IsCheck_Stolen_or_Exist_SE(Check_Stolen_or_Exist_SE[] Params, string sValue) {
            object[] results = this.Invoke("IsCheck_Stolen_or_Exist_SE", new object[] {
                        Params,
                        sValue});
            return ((int)(results[0]));
        }
        
        public void IsCheck_Stolen_or_Exist_SEAsync(Check_Stolen_or_Exist_SE[] Params, string sValue) {
            this.IsCheck_Stolen_or_Exist_SEAsync(Params, sValue, null);
        }
        
        public void IsCheck_Stolen_or_Exist_SEAsync(Check_Stolen_or_Exist_SE[] Params, string sValue, object userState) {
            if ((this.IsCheck_Stolen_or_Exist_SEOperationCompleted == null)) {
                this.IsCheck_Stolen_or_Exist_SEOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsCheck_Stolen_or_Exist_SEOperationCompleted);
            }
            this.InvokeAsync("IsCheck_Stolen_or_Exist_SE", new object[] {
                        Params,
                        sValue}, this.IsCheck_Stolen_or_Exist_SEOperationCompleted, userState);
        }
        
        private void OnIsCheck_Stolen_or_Exist_SEOperationCompleted(object arg) {
            if ((this.IsCheck_Stolen_or_Exist_SECompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsCheck_Stolen_or_Exist_SECompleted(this, new IsCheck_Stolen_or_Exist_SECompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.checkgateway.example/WeltezoTransWS/IsCheck_Stolen_or_Exist_61", RequestNamespace="http://ws.checkgateway.example/WeltezoTransWS", ResponseNamespace="http://ws.checkgateway.example/WeltezoTransWS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int IsCheck_Stolen_or_Exist_61(ref Check_Stolen_or_Exist_61[] Params, string sValue) {
            object[] results = this.Invoke("IsCheck_Stolen_or_Exist_61", new object[] {
                        Params,
                        sValue});
            Params = ((Check_Stolen_or_Exist_61[])(results[1]));
            return ((int)(results[0]));
        }
        
        public void IsCheck_Stolen_or_Exist_61Async(Check_Stolen_or_Exist_61[] Params, string sValue) {
            this.IsCheck_Stolen_or_Exist_61Async(Params, sValue, null);
        }
        
        public void IsCheck_Stolen_or_Exist_61Async(Check_Stolen_or_Exist_61[] Params, string sValue, object userState) {
            if ((this.IsCheck_Stolen_or_Exist_61OperationCompleted == null)) {
                this.IsCheck_Stolen_or_Exist_61OperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsCheck_Stolen_or_Exist_61OperationCompleted);
            }
            this.InvokeAsync("IsCheck_Stolen_or_Exist_61", new object[] {
                        Params,
                        sValue}, this.IsCheck_Stolen_or_Exist_61OperationCompleted, userState);
        }
        
        private void OnIsCheck_Stolen_or_Exist_61OperationCompleted(object arg) {
            if ((this.IsCheck_Stolen_or_Exist_61Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsCheck_Stolen_or_Exist_61Completed(this, new IsCheck_Stolen_or_Exist_61CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.checkgateway.example/WeltezoTransWS/Set_Update_Due_Date_Posponed_Purchase_List", RequestNamespace="http://ws.checkgateway.example/WeltezoTransWS", ResponseNamespace="http://ws.checkgateway.example/WeltezoTransWS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Result_Update_Check[] Set_Update_Due_Date_Posponed_Purchase_List(Due_Date_Postponed_Purchase[] paymentsDetails, string sValue) {
            object[] results = this.Invoke("Set_Update_Due_Date_Posponed_Purchase_List", new object[] {
                        paymentsDetails,
                        sValue});
            return ((Result_Update_Check[])(results[0]));
        }
        
        public void Set_Update_Due_Date_Posponed_Purchase_ListAsync(Due_Date_Postponed_Purchase[] paymentsDetails, string sValue) {
            this.Set_Update_Due_Date_Posponed_Purchase_ListAsync(paymentsDetails, sValue, null);
        }
        
        public void Set_Update_Due_Date_Posponed_Purchase_ListAsync(Due_Date_Postponed_Purchase[] paymentsDetails, string sValue, object userState) {
            if ((this.Set_Update_Due_Date_Posponed_Purchase_ListOperationCompleted == null)) {
                this.Set_Update_Due_Date_Posponed_Purchase_ListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSet_Update_Due_Date_Posponed_Purchase_ListOperationCompleted);
            }
            this.InvokeAsync("Set_Update_Due_Date_Posponed_Purchase_List", new object[] {
                        paymentsDetails,
                        sValue}, this.Set_Update_Due_Date_Posponed_Purchase_ListOperationCompleted, userState);
        }
        
        private void OnSet_Update_Due_Date_Posponed_Purchase_ListOperationCompleted(object arg) {
            if ((this.Set_Update_Due_Date_Posponed_Purchase_ListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Set_Update_Due_Date_Posponed_Purchase_ListCompleted(this, new Set_Update_Due_Date_Posponed_Purchase_ListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.checkgateway.example/WeltezoTransWS/Get_Current_Time", RequestNamespace="http://ws.checkgateway.example/WeltezoTransWS", ResponseNamespace="http://ws.checkgateway.example/WeltezoTransWS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> Get_Current_Time(string sValue) {
            object[] results = this.Invoke("Get_Current_Time", new object[] {
                        sValue});
            return ((System.Nullable<System.DateTime>)(results[0]));
        }
        
        public void Get_Current_TimeAsync(string sValue) {
            this.Get_Current_TimeAsync(sValue, null);
        }
        
        public void Get_Current_TimeAsync(string sValue, object userState) {
            if ((this.Get_Current_TimeOperationCompleted == null)) {
                this.Get_Current_TimeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGet_Current_TimeOperationCompleted);
            }
            this.InvokeAsync("Get_Current_Time", new object[] {
                        sValue}, this.Get_Current_TimeOperationCompleted, userState);
        }
        
        private void OnGet_Current_TimeOperationCompleted(object arg) {
            if ((this.Get_Current_TimeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Get_Current_TimeCompleted(this, new Get_Current_TimeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.checkgateway.example/WeltezoTransWS/Get_Cities_Streets", RequestNamespace="http://ws.checkgateway.example/WeltezoTransWS", ResponseNamespace="http://ws.checkgateway.example/WeltezoTransWS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Get_Cities_Streets(ref string Message_Output, string sValue, string selectType, string cityID) {
            object[] results = this.Invoke("Get_Cities_Streets", new object[] {
                        Message_Output,
                        sValue,
                        selectType,
                        cityID});
            Message_Output = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        public void Get_Cities_StreetsAsync(string Message_Output, string sValue, string selectType, string cityID) {
            this.Get_Cities_StreetsAsync(Message_Output, sValue, selectType, cityID, null);
        }
        
        public void Get_Cities_StreetsAsync(string Message_Output, string sValue, string selectType, string cityID, object userState) {
            if ((this.Get_Cities_StreetsOperationCompleted == null)) {
                this.Get_Cities_StreetsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGet_Cities_StreetsOperationCompleted);
            }
            this.InvokeAsync("Get_Cities_Streets", new object[] {
                        Message_Output,
                        sValue,
                        selectType,
                        cityID}, this.Get_Cities_StreetsOperationCompleted, userState);
        }
        
        private void OnGet_Cities_StreetsOperationCompleted(object arg) {
            if ((this.Get_Cities_StreetsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Get_Cities_StreetsCompleted(this, new Get_Cities_StreetsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.checkgateway.example/WeltezoTransWS/Hok_Customer_Details_Trans", RequestNamespace="http://ws.checkgateway.example/WeltezoTransWS", ResponseNamespace="http://ws.checkgateway.example/WeltezoTransWS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int Hok_Customer_Details_Trans(Customer_Details Customer_Details, ref string Message_Output, string sValue) {
            object[] results = this.Invoke("Hok_Customer_Details_Trans", new object[] {
                        Customer_Details,
                        Message_Output,
                        sValue});
            Message_Output = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        public void Hok_Customer_Details_TransAsync(Customer_Details Customer_Details, string Message_Output, string sValue) {
            this.Hok_Customer_Details_TransAsync(Customer_Details, Message_Output, sValue, null);
        }
        
        public void Hok_Customer_Details_TransAsync(Customer_Details Customer_Details, string Message_Output, string sValue, object userState) {
            if ((this.Hok_Customer_Details_TransOperationCompleted == null)) {
                this.Hok_Customer_Details_TransOperationCompleted = new System.Threading.SendOrPostCallback(this.OnHok_Customer_Details_TransOperationCompleted);
            }
            this.InvokeAsync("Hok_Customer_Details_Trans", new object[] {
                        Customer_Details,
                        Message_Output,
                        sValue}, this.Hok_Customer_Details_TransOperationCompleted, userState);
        }
        
        private void OnHok_Customer_Details_TransOperationCompleted(object arg) {
            if ((this.Hok_Customer_Details_TransCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Hok_Customer_Details_TransCompleted(this, new Hok_Customer_Details_TransCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://ws.checkgateway.example/WeltezoTransWS/Hok_Customer_Client_Is_Signed", RequestNamespace="http://ws.checkgateway.example/WeltezoTransWS", ResponseNamespace="http://ws.checkgateway.example/WeltezoTransWS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int Hok_Customer_Client_Is_Signed(Customer_Details Customer_Details, ref string Message_Output, string sValue) {
            object[] results = this.Invoke("Hok_Customer_Client_Is_Signed", new object[] {
                        Customer_Details,
                        Message_Output,
                        sValue});
            Message_Output = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        public void Hok_Customer_Client_Is_SignedAsync(Customer_Details Customer_Details, string Message_Output, string sValue) {
            this.Hok_Customer_Client_Is_SignedAsync(Customer_Details, Message_Output, sValue, null);
        }
        
        public void Hok_Customer_Client_Is_SignedAsync(Customer_Details Customer_Details, string Message_Output, string sValue, object userState) {
            if ((this.Hok_Customer_Client_Is_SignedOperationCompleted == null)) {
                this.Hok_Customer_Client_Is_SignedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnHok_Customer_Client_Is_SignedOperationCompleted);
            }
            this.InvokeAsync("Hok_Customer_Client_Is_Signed", new object[] {
                        Customer_Details,
                        Message_Output,
                        sValue}, this.Hok_Customer_Client_Is_SignedOperationCompleted, userState);
        }
        
        private void OnHok_Customer_Client_Is_SignedOperationCompleted(object arg) {
            if ((this.Hok_Customer_Client_Is_SignedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Hok_Customer_Client_Is_SignedCompleted(this, new Hok_Customer_Client_Is_SignedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
