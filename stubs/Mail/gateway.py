"""Stand-in for the two mail servers 004_Helpers and 007_RalnoZo call over HTTP:

- the SOAP e-mail gateway at the URLEmailGateway setting (SendMailMessage and
  SendMailMessageWithAttachment, SOAP 1.2 from Helpers.Sender.SendOne and SOAP 1.1 from the
  RalnoZo.WSMAIL.MailGateway proxy), served over plain HTTP on --http-port;
- the Exchange (Outlook REST v2.0) API at https://<ExchangeGateway>/api/v2.0/ (POST me/sendmail,
  GET me/MailFolders/sentitems/messages) with Basic authentication, served over HTTPS on
  --https-port with the given certificate.

Every mail it is given is delivered to the SMTP server at --smtp (the aiosmtpd stand-in);
REST mails sent with SaveToSentItems are also kept, so that the sent items list them.
Standard library only: python3 gateway.py --http-port N --https-port N --cert C --key K --smtp HOST:PORT
"""
import argparse
import base64
import json
import smtplib
import ssl
import threading
import uuid
import xml.etree.ElementTree as ET
from datetime import datetime, timezone
from email.message import EmailMessage
from email.utils import formatdate
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

SOAP11 = "http://schemas.xmlsoap.org/soap/envelope/"
SOAP12 = "http://www.w3.org/2003/05/soap-envelope"
SERVICE_NS = "https://www.miberex.co.il/"
SENDER = "mailgateway@localhost"

args = None
sent_items = []
sent_lock = threading.Lock()


def deliver(sender, recipients, subject, html, attachments):
    """Sends one HTML mail to the SMTP server; attachments are (name, content type, bytes)."""
    msg = EmailMessage()
    msg["From"] = sender
    msg["To"] = ", ".join(recipients)
    msg["Subject"] = subject
    msg["Date"] = formatdate(localtime=True)
    msg.set_content(html, subtype="html")
    for name, content_type, data in attachments:
        maintype, _, subtype = (content_type or "application/octet-stream").partition("/")
        msg.add_attachment(data, maintype=maintype, subtype=subtype or "octet-stream", filename=name)
    host, port = args.smtp.rsplit(":", 1)
    with smtplib.SMTP(host, int(port), timeout=30) as smtp:
        smtp.send_message(msg)


def local(tag):
    return tag.rsplit("}", 1)[-1]


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def log_message(self, fmt, *a):
        pass

    def reply(self, status, body=b"", content_type="text/plain", headers=()):
        self.send_response(status)
        self.send_header("Content-Type", content_type)
        self.send_header("Content-Length", str(len(body)))
        for name, value in headers:
            self.send_header(name, value)
        self.end_headers()
        self.wfile.write(body)

    def read_body(self):
        return self.rfile.read(int(self.headers.get("Content-Length") or 0))


class SoapHandler(Handler):
    """SendMailMessage(recipients, subject, body) and SendMailMessageWithAttachment(..., attachmentFileName, attachmentData)."""

    def do_POST(self):
        data = self.read_body()
        soap_ns = SOAP12
        try:
            envelope = ET.fromstring(data)
            soap_ns = envelope.tag[1:].split("}")[0]
            body = next(e for e in envelope if local(e.tag) == "Body")
            call = body[0]
            method = local(call.tag)
            if method not in ("SendMailMessage", "SendMailMessageWithAttachment"):
                raise ValueError("unknown method " + method)
            fields = {local(e.tag): e for e in call}
            recipients = [s.text.strip() for s in fields["recipients"] if s.text and s.text.strip()]
            attachments = []
            if method == "SendMailMessageWithAttachment":
                name = fields["attachmentFileName"].text or "attachment"
                attachments.append((name, "application/octet-stream",
                                    base64.b64decode(fields["attachmentData"].text or "")))
        except Exception as ex:
            return self.fault(soap_ns, str(ex))
        try:
            if not recipients:
                raise ValueError("no recipients")
            deliver(SENDER, recipients, fields["subject"].text or "", fields["body"].text or "", attachments)
            result = "true"
        except Exception:
            result = "false"
        prefix = "soap"
        text = ('<?xml version="1.0" encoding="utf-8"?><{p}:Envelope xmlns:{p}="{ns}" '
                'xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance" xmlns:xsd="http://www.w3.org/2001/XMLSchema">'
                '<{p}:Body><{m}Response xmlns="{svc}"><{m}Result>{r}</{m}Result></{m}Response></{p}:Body></{p}:Envelope>'
                ).format(p=prefix, ns=soap_ns, m=method, svc=SERVICE_NS, r=result)
        self.reply(200, text.encode("utf-8"), self.content_type(soap_ns))

    def content_type(self, soap_ns):
        return ("application/soap+xml" if soap_ns == SOAP12 else "text/xml") + "; charset=utf-8"

    def fault(self, soap_ns, reason):
        reason = reason.replace("&", "&amp;").replace("<", "&lt;")
        if soap_ns == SOAP12:
            inner = ('<soap:Fault><soap:Code><soap:Value>soap:Sender</soap:Value></soap:Code>'
                     '<soap:Reason><soap:Text xml:lang="en">{}</soap:Text></soap:Reason></soap:Fault>').format(reason)
        else:
            soap_ns = SOAP11
            inner = '<soap:Fault><faultcode>soap:Client</faultcode><faultstring>{}</faultstring></soap:Fault>'.format(reason)
        text = ('<?xml version="1.0" encoding="utf-8"?><soap:Envelope xmlns:soap="{}"><soap:Body>{}</soap:Body>'
                '</soap:Envelope>').format(soap_ns, inner)
        self.reply(500, text.encode("utf-8"), self.content_type(soap_ns))


class RestHandler(Handler):
    """Outlook REST v2.0: POST /api/v2.0/me/sendmail, GET /api/v2.0/me/MailFolders/sentitems/messages."""
    tls = None

    def setup(self):
        # TLS handshake in the connection's own thread, so one slow client holds up no other.
        self.request = self.tls.wrap_socket(self.request, server_side=True)
        super().setup()

    def user(self):
        auth = self.headers.get("Authorization", "")
        if not auth.startswith("Basic "):
            return None
        try:
            name, _, password = base64.b64decode(auth[6:]).decode("utf-8").partition(":")
        except Exception:
            return None
        return name if name == args.user and password == args.password else None

    def error(self, status, code, message):
        body = json.dumps({"error": {"code": code, "message": message}}).encode("utf-8")
        self.reply(status, body, "application/json")

    def challenge(self):
        if self.command == "POST":
            self.read_body()
        self.reply(401, b"", headers=[("WWW-Authenticate", 'Basic realm="localhost"')])

    def do_GET(self):
        user = self.user()
        if user is None:
            return self.challenge()
        if self.path.split("?")[0].lower() != "/api/v2.0/me/mailfolders/sentitems/messages":
            return self.error(404, "ErrorInvalidUrl", "unknown resource " + self.path)
        with sent_lock:
            items = list(reversed(sent_items))
        body = json.dumps({"@odata.context": "https://localhost/api/v2.0/$metadata#Me/MailFolders('sentitems')/Messages",
                           "value": items}).encode("utf-8")
        self.reply(200, body, "application/json; odata.metadata=minimal")

    def do_POST(self):
        user = self.user()
        if user is None:
            return self.challenge()
        data = self.read_body()
        if self.path.split("?")[0].lower() != "/api/v2.0/me/sendmail":
            return self.error(404, "ErrorInvalidUrl", "unknown resource " + self.path)
        try:
            item = json.loads(data.decode("utf-8"))
            message = item["Message"]
            recipients = [r["EmailAddress"]["Address"] for r in message.get("ToRecipients") or []]
            body = message.get("Body") or {}
            attachments = [(a["Name"], a.get("ContentType"), base64.b64decode(a["ContentBytes"]))
                           for a in message.get("Attachments") or []]
        except Exception as ex:
            return self.error(400, "ErrorInvalidRequest", str(ex))
        if not recipients:
            return self.error(400, "ErrorInvalidRecipients", "At least one recipient is required")
        sender = user.split("\\")[-1] + "@localhost"
        try:
            deliver(sender, recipients, message.get("Subject") or "", body.get("Content") or "", attachments)
        except Exception as ex:
            return self.error(503, "ErrorMailboxStoreUnavailable", str(ex))
        if item.get("SaveToSentItems"):
            with sent_lock:
                sent_items.append({
                    "Id": str(uuid.uuid4()),
                    "SentDateTime": datetime.now(timezone.utc).strftime("%Y-%m-%dT%H:%M:%SZ"),
                    "Subject": message.get("Subject"),
                    "Body": {"ContentType": body.get("ContentType", "HTML"), "Content": body.get("Content")},
                    "From": {"EmailAddress": {"Address": sender}},
                    "ToRecipients": [{"EmailAddress": {"Address": r}} for r in recipients],
                    "HasAttachments": bool(attachments),
                })
        self.reply(202)


def main():
    global args
    parser = argparse.ArgumentParser()
    parser.add_argument("--http-port", type=int, required=True)
    parser.add_argument("--https-port", type=int, default=443)
    parser.add_argument("--cert", required=True)
    parser.add_argument("--key", required=True)
    parser.add_argument("--smtp", required=True, help="HOST:PORT of the SMTP server to deliver to")
    parser.add_argument("--user", default="CORPDOMAIN\\mailer", help="Basic user of the REST API")
    parser.add_argument("--password", default="")
    args = parser.parse_args()

    soap = ThreadingHTTPServer(("127.0.0.1", args.http_port), SoapHandler)
    rest = ThreadingHTTPServer(("127.0.0.1", args.https_port), RestHandler)
    RestHandler.tls = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    RestHandler.tls.load_cert_chain(args.cert, args.key)
    threading.Thread(target=rest.serve_forever, daemon=True).start()
    print("ready", flush=True)
    soap.serve_forever()


if __name__ == "__main__":
    main()
