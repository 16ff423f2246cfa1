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
        public bool SendMailMessage(string[] recipients, string subject, string body)
        {
            object[] results = this.Invoke("SendMailMessage", new object[] {
                        recipients,
                        subject,
                        body});
            return ((bool)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://www.miberex.co.il/SendMailMessageWithAttachment", RequestNamespace = "https://www.miberex.co.il/", ResponseNamespace = "https://www.miberex.co.il/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SendMailMessageWithAttachment(string[] recipients, string subject, string body, string attachmentFileName, [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")] byte[] attachmentData)
        {
            object[] results = this.Invoke("SendMailMessageWithAttachment", new object[] {
                        recipients,
                        subject,
                        body,
                        attachmentFileName,
                        attachmentData});
            return ((bool)(results[0]));
        }
    }
}
