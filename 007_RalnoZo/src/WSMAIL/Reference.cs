using System;

namespace RalnoZo.WSMAIL
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3190.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name = "MailGatewaySoap", Namespace = "https://www.miberex.co.il/")]
    public class MailGateway : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        public MailGateway()
        {
            this.Url = global::Helpers.Settings.URLEmailGateway();
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://www.miberex.co.il/SendMailMessage", RequestNamespace = "https://www.miberex.co.il/", ResponseNamespace = "https://www.miberex.co.il/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SendMailMessage(string[] recipients, string subject, string body)
        {
            this.Invoke("SendMailMessage", new object[] {
                        recipients,
                        subject,
                        body});
        }
    }
}
