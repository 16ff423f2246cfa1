#!/usr/bin/env python3
"""Stand-in for the remote transaction web service (cheque guarantee and standing-order "Hok"
purchases) that 008 SydaTix calls through its two SOAP 1.1 proxies (document/literal, wrapped):
proxy/Service.cs (http://ws.checkguard.example/TransWS) and WeltezoTransWS/Service.cs
(http://ws.checkgateway.example/WeltezoTransWS). Both are served at one URL; the method is taken
from the first soap:Body child and answered in that child's namespace.

Start:  python3 stubs/TransactionService/service.py [--port 8731] [--data DIR]
        Listens on 127.0.0.1 (default port 8731, --port 0 picks a free one) and prints one line
        "TransactionService listening on http://127.0.0.1:PORT/service.asmx" once ready.
        Point Miberex at it with <WebServiceUrl>http://127.0.0.1:8731/service.asmx</WebServiceUrl>.
Data:   DIR (default: <tmp>/TransactionService) holds
        rules.json  - written with defaults when missing, read at start:
                      callLimit (agorot), minVersion, blockedAccounts ["bank-branch-account"],
                      stolenCheques ["bank-branch-account-cheque"], retailers {id: {Parameters,
                      RetailerParameters}}, cities [[City_ID, City_Name]], streets
                      [[Street_ID, Street_Name, City_ID]]
        state.json  - purchases, signature requests and the number sequence, rewritten on change.
Rules (ProcessTransactionXml; codes go in AuthorizationNumber):
        unknown retailer or wrong SecurityPassword (id+id+digit sum mod 10) -> DECL 6
        fields not numeric -> CALL 4;  HokClearing (ServiceId 2) without a signed request -> DECL 6
        blocked account -> DECL 1;  stolen cheque (ServiceId 3, any payment) -> DECL 2
        total or payment count not above 0 -> CALL 12;  Payment count not NumberOfPayments-1 -> CALL 5
        VoiceAuthorizationNumber given: AUTH with it if it passes the check digit and is unused,
        else CALL 4;  total above callLimit -> CALL 3;  otherwise AUTH with a new 11-digit number
        (10 digits and their digit sum mod 10) and the purchase is kept.
        CancelTransactionXml cancels a kept purchase of that retailer once (AUTH echoing the number),
        else DECL.  ProcessFileUpdateXml returns the retailer's Parameters (as <Parameters><Key>value
        </Key>...</Parameters> in Message) and its RetailerParameters block.
        Hok_Customer_Details_Trans records a signature request (0; 2 if one exists; 1 if a field is
        missing); Hok_Customer_Client_Is_Signed returns 1 once signed.
        Get_Purchase_Payments_Details_SE returns the kept payments (table Payments:
        Authorization_Code, Payment_Number, Check_Number, Due_Date, Check_Sum in shekels, Bank_Number,
        Branch_Number, Account_Number, Is_Canceled).  Set_Update_Number_CheckList_SE
        (Change_Payment_Detail: Retailer_ID, Authorization_Code, Payment_Number, Check_Number) and
        Set_Update_Due_Date_Posponed_Purchase_List (Due_Date_Postponed_Purchase: Retailer_ID,
        Authorization_Code, Payment_Number, Due_Date) change them and answer one Result_Update_Check
        each (Payment_Number, Result_Code: 0 done, 1 not found, 2 purchase cancelled, 3 cheque
        stolen, 4 date earlier than the payment's current one; Result_Message). These members and
        their types follow 008 SydaTix proxy/Service.PaymentDetailsTypes.cs.
Admin:  POST /admin/sign?customer=ID[&retailer=&bank=&branch=&account=] signs the matching requests
        (200, or 404 when none); GET /admin/state returns the state as JSON.
"""
import argparse, json, os, sys, tempfile, threading
from datetime import datetime
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlsplit, parse_qs
from xml.etree import ElementTree as ET
from xml.sax.saxutils import escape

NS_TRANS = "http://ws.checkguard.example/TransWS"
NS_WELTEZO = "http://ws.checkgateway.example/WeltezoTransWS"
SOAP = "http://schemas.xmlsoap.org/soap/envelope/"

DEFAULT_RULES = {
    "callLimit": 500000,
    "minVersion": "000",
    "blockedAccounts": ["12-345-999999"],
    "stolenCheques": ["12-345-123456-1001"],
    "retailers": {"123456": {
        "Parameters": {"Name": "חנות לדוגמה", "Address": "יפו 1", "City": "ירושלים", "Phone": "021234567",
                       "AllowedCheckTransaction": True, "AllowedHokTransaction": True, "AllowedHokClearing": True,
                       "AllowedUnevenPurchase": False, "UnevenPurchasePercentage": 0, "IsGuarentorIdentity": False,
                       "ERP": "ללא", "CarRequired": 0, "SubBranchCode": 0, "AllowedCheckChanges": 0,
                       "DaysForCancelPurchase": 0, "MinimumDaysForFirstPayment": 0},
        "RetailerParameters": {"RetailerId": "123456", "RetailerName": "חנות לדוגמה", "VecServices": "3,5,2",
                               "IsAllowedPaymentTransaction": True, "IsAllowedDefferedTransaction": True,
                               "VecId": "1", "VecPhone": "1", "VecVehicle": "0", "MaxPayments": "12",
                               "MaxDeferMonthsInDeferTransaction": "3", "OffLineLimit": "0", "IsJ5Service": False,
                               "MaxDeferDaysInPaymentTransaction": "30", "IsGuarantorIdRequiredForPurchase": False,
                               "IsAutoPaymentsComplete": True, "MaxDaysToCancelPurchase": "0",
                               "UpdatePurchaseByRetailer": "0", "IsRetailerHaveShadowHokTransaction": False,
                               "HokMaxPayments": "36", "HokMaxDeferMonthsInDeferTransaction": "2",
                               "HokMaxDeferDaysInPaymentTransaction": "30",
                               "HokNumberOfDaysForStartingFirstPayment": "3", "IsVehicleLien": "0",
                               "LeasingTransactionsLastPaymentPercentage": "0"}}},
    "cities": [[3000, "ירושלים"], [5000, "תל אביב - יפו"], [4000, "חיפה"]],
    "streets": [[1, "יפו", 3000], [2, "הנביאים", 3000], [3, "דיזנגוף", 5000], [4, "אבן גבירול", 5000],
                [5, "הרצל", 4000], [6, "שדרות מוריה", 4000]],
}


class Store:
    """The rules and the kept state; every change is written to state.json at once."""

    def __init__(self, folder):
        os.makedirs(folder, exist_ok=True)
        rules_path, self.path = os.path.join(folder, "rules.json"), os.path.join(folder, "state.json")
        if not os.path.exists(rules_path):
            with open(rules_path, "w", encoding="utf-8") as f:
                json.dump(DEFAULT_RULES, f, ensure_ascii=False, indent=1)
        with open(rules_path, encoding="utf-8") as f:
            self.rules = json.load(f)
        self.state = {"seq": 0, "purchases": {}, "signatures": []}
        if os.path.exists(self.path):
            with open(self.path, encoding="utf-8") as f:
                self.state = json.load(f)
        self.lock = threading.Lock()

    def save(self):
        with open(self.path + ".tmp", "w", encoding="utf-8") as f:
            json.dump(self.state, f, ensure_ascii=False, indent=1)
        os.replace(self.path + ".tmp", self.path)

    def new_number(self):
        """Next authorization number: 10 digits, then their digit sum mod 10 (the client's rule)."""
        while True:
            self.state["seq"] += 1
            body = str(1000000000 + self.state["seq"] * 7919 % 9000000000)
            number = body + str(sum(map(int, body)) % 10)
            if number not in self.state["purchases"]:
                return number


def security_password(mid):
    doubled = mid + mid
    return doubled + str(sum(int(c) for c in doubled) % 10)


def valid_number(number):
    if len(number) != 11 or not number.isdigit() or sum(map(int, number[:10])) == 0:
        return False
    return sum(map(int, number[:10])) % 10 == int(number[10])


def strip_id(value):
    value = (value or "").strip()
    return str(int(value)) if value.isdigit() else value


def account_key(*parts):
    return "-".join(str(int(p)) for p in parts)


def child_map(elem):
    """Children by local name, whatever their namespace."""
    return {c.tag.rsplit("}", 1)[-1]: c for c in elem} if elem is not None else {}


def text(children, name, default=""):
    c = children.get(name)
    return (c.text or "").strip() if c is not None else default


class Service:
    def __init__(self, store):
        self.s = store

    # ---- purchases ------------------------------------------------------------------------------
    def check_retailer(self, mid, password):
        return mid in self.s.rules["retailers"] and password == security_password(mid)

    def decide(self, req, password):
        """Rules for a purchase request; returns (code, number, message) and keeps an approval."""
        rules, st = self.s.rules, self.s.state
        mid = req["mid"]
        if not self.check_retailer(mid, password):
            return "DECL", "6", "unknown retailer or wrong security password"
        try:
            bank, branch, account = int(req["bank"]), int(req["branch"]), int(req["account"])
            total, n = int(float(req["total"] or 0)), int(req["payments_count"])
            cheque, service = int(req["cheque"] or 0), req["service"].lstrip("0")
            voice = req["voice"].lstrip("0")
            payments = [{"number": int(p["number"]), "cheque": int(p["cheque"]), "due": p["due"],
                         "sum": int(float(p["sum"] or 0))} for p in req["payments"]]
            cust = int(req["cust"] or 0)
            for due in [req["due"]] + [x["due"] for x in payments]:
                datetime.strptime(due, "%d%m%Y")
        except (ValueError, KeyError):
            return "CALL", "4", "field is not numeric"
        if service == "2" and not any(x["signed"] and x["key"] == [int(mid), cust, bank, branch, account]
                                      for x in st["signatures"]):
            return "DECL", "6", "no signed standing order request for this customer"
        if account_key(bank, branch, account) in rules["blockedAccounts"]:
            return "DECL", "1", "account is blocked"
        if service == "3" and any(account_key(bank, branch, account, c) in rules["stolenCheques"]
                                  for c in [cheque] + [p["cheque"] for p in payments]):
            return "DECL", "2", "cheque is reported stolen"
        if total <= 0 or n <= 0:
            return "CALL", "12", "sum or number of payments is zero"
        if n > 1 and len(payments) != n - 1:
            return "CALL", "5", "payments do not match the number of payments"
        if voice:
            number = voice.zfill(11)
            if not valid_number(number) or number in st["purchases"]:
                return "CALL", "4", "authorization number is not valid"
        elif total > rules["callLimit"]:
            return "CALL", "3", "sum above the limit, call for an authorization number"
        else:
            number = self.s.new_number()
        st["purchases"][number] = {
            "retailer": mid, "requestUniqueId": req["uid"], "serviceId": service, "transactionType": req["type"],
            "bank": bank, "branch": branch, "account": account, "customerId": cust, "totalSum": total,
            "numberOfPayments": n, "payments": [{"number": 1, "cheque": cheque, "due": req["due"],
                                                 "sum": int(float(req["checksum"] or 0))}] + payments,
            "voice": bool(voice), "time": datetime.now().isoformat(timespec="seconds"), "cancelled": False}
        self.s.save()
        return "AUTH", number, "approved"

    def update_flag(self, version):
        """RequiredUpdateFile: 1 when the client's ManufacturerVersion is below minVersion."""
        return "1" if version.isdigit() and int(version) < int(self.s.rules["minVersion"]) else "0"

    def reply(self, pc, code, number, message, mid_value=None, extra=""):
        fields = [("ClientRequestId", text(pc, "ClientRequestId")), ("ClientRequestCode", text(pc, "ClientRequestCode")),
                  ("WeltezoMId", text(pc, "ErnMId") if mid_value is None else mid_value),
                  ("ManufacturerId", text(pc, "ManufacturerId")), ("ManufacturerVersion", text(pc, "ManufacturerVersion")),
                  ("RequestUniqueId", text(pc, "RequestUniqueId")), ("AuthorizationNumber", number),
                  ("ResponseCode", code), ("Message", message),
                  ("RequiredUpdateFile", self.update_flag(text(pc, "ManufacturerVersion")))]
        inner = "".join("<%s>%s</%s>" % (k, escape(v), k) for k, v in fields)
        return "<Ern><ProcessCheck>%s%s</ProcessCheck></Ern>" % (inner, extra)

    @staticmethod
    def process_check(xml):
        root = ET.fromstring(xml)
        pc = root if root.tag == "ProcessCheck" else root.find(".//ProcessCheck")
        if pc is None:
            raise ValueError("no ProcessCheck element")
        return child_map(pc)

    def ProcessTransactionXml(self, p):
        pc = self.process_check(text(p, "transactionStringXml"))
        pays = pc.get("Payments")
        req = {"mid": strip_id(text(pc, "ErnMId")), "uid": text(pc, "RequestUniqueId"), "bank": text(pc, "BankNumber"),
               "branch": text(pc, "BranchNumber"), "account": text(pc, "AccountNumber"), "service": text(pc, "ServiceId"),
               "type": text(pc, "TransactionType"), "total": text(pc, "TotalSum"), "voice": text(pc, "VoiceAuthorizationNumber"),
               "payments_count": text(pc, "NumberOfPayments"), "cust": text(pc, "CustId"), "cheque": text(pc, "CheckNumber"),
               "due": text(pc, "DueDate"), "checksum": text(pc, "CheckSum"),
               "payments": [{"number": text(c, "PaymentNumber"), "cheque": text(c, "CheckNumber"), "due": text(c, "DueDate"),
                             "sum": text(c, "CheckSum")} for c in map(child_map, pays if pays is not None else [])]}
        return [("Result", self.reply(pc, *self.decide(req, text(p, "SecurityPassword"))))]

    def CancelTransactionXml(self, p):
        pc = self.process_check(text(p, "transactionStringXml"))
        mid, number = strip_id(text(pc, "ErnMId")), text(pc, "AuthorizationNumber")
        purchase = self.s.state["purchases"].get(number)
        if not self.check_retailer(mid, text(p, "SecurityPassword")):
            answer = ("DECL", "6", "unknown retailer or wrong security password")
        elif purchase is None or purchase["retailer"] != mid:
            answer = ("DECL", number, "purchase not found")
        elif purchase["cancelled"]:
            answer = ("DECL", number, "purchase was already cancelled")
        else:
            purchase["cancelled"] = True
            purchase["cancelTime"] = datetime.now().isoformat(timespec="seconds")
            self.s.save()
            answer = ("AUTH", number, "purchase cancelled")
        return [("Result", self.reply(pc, *answer))]

    def ProcessFileUpdateXml(self, p):
        pc = self.process_check(text(p, "transactionStringXml"))
        mid = strip_id(text(pc, "ErnMId"))
        if not self.check_retailer(mid, text(p, "SecurityPassword")):
            return [("Result", self.reply(pc, "DECL", "6", "unknown retailer or wrong security password", mid))]
        r = self.s.rules["retailers"][mid]
        value = lambda v: ("true" if v else "false") if isinstance(v, bool) else str(v)
        params = "".join("<%s>%s</%s>" % (k, escape(value(v)), k) for k, v in r["Parameters"].items())
        block = "".join("<%s>%s</%s>" % (k, escape(value(v)), k) for k, v in r["RetailerParameters"].items())
        return [("Result", self.reply(pc, "AUTH", "0", "<Parameters>%s</Parameters>" % params, mid,
                                      "<RetailerParameters>%s</RetailerParameters>" % block))]

    # ---- payment details ------------------------------------------------------------------------
    def find(self, retailer, number):
        purchase = self.s.state["purchases"].get(str(number).zfill(11))
        return purchase if purchase is not None and purchase["retailer"] == strip_id(retailer) else None

    def payments_table(self, p):
        purchase = self.find(text(p, "Retailer"), text(p, "Authorization_Code"))
        rows = [] if purchase is None else [
            [("Authorization_Code", "long", str(text(p, "Authorization_Code")).zfill(11)), ("Payment_Number", "int", x["number"]),
             ("Check_Number", "int", x["cheque"]), ("Due_Date", "dateTime", datetime.strptime(x["due"], "%d%m%Y").isoformat()),
             ("Check_Sum", "decimal", "%.2f" % (x["sum"] / 100.0)), ("Bank_Number", "int", purchase["bank"]),
             ("Branch_Number", "int", purchase["branch"]), ("Account_Number", "long", purchase["account"]),
             ("Is_Canceled", "boolean", "true" if purchase["cancelled"] else "false")] for x in purchase["payments"]]
        return purchase, rows

    @staticmethod
    def data_xml(rows):
        """A DataSet named NewDataSet/Payments the way XmlSerializer carries it: schema + diffgram."""
        columns = ["Authorization_Code:long", "Payment_Number:int", "Check_Number:int", "Due_Date:dateTime",
                   "Check_Sum:decimal", "Bank_Number:int", "Branch_Number:int", "Account_Number:long", "Is_Canceled:boolean"]
        cols = "".join('<xs:element name="%s" type="xs:%s" minOccurs="0" />' % tuple(c.split(":")) for c in columns)
        schema = ('<xs:schema id="NewDataSet" xmlns="" xmlns:xs="http://www.w3.org/2001/XMLSchema" '
                  'xmlns:msdata="urn:schemas-microsoft-com:xml-msdata"><xs:element name="NewDataSet" msdata:IsDataSet="true"'
                  ' msdata:UseCurrentLocale="true"><xs:complexType><xs:choice minOccurs="0" maxOccurs="unbounded">'
                  '<xs:element name="Payments"><xs:complexType><xs:sequence>%s</xs:sequence></xs:complexType></xs:element>'
                  '</xs:choice></xs:complexType></xs:element></xs:schema>') % cols
        body = "".join('<Payments diffgr:id="Payments%d" msdata:rowOrder="%d">%s</Payments>' % (
            i + 1, i, "".join("<%s>%s</%s>" % (n, v, n) for n, _, v in row)) for i, row in enumerate(rows))
        return schema + ('<diffgr:diffgram xmlns:msdata="urn:schemas-microsoft-com:xml-msdata" '
                         'xmlns:diffgr="urn:schemas-microsoft-com:xml-diffgram-v1"><NewDataSet xmlns="">%s</NewDataSet>'
                         '</diffgr:diffgram>' % body)

    def Get_Purchase_Payments_Details_SE(self, p):
        purchase, rows = self.payments_table(p)
        return [("Result", self.data_xml(rows), "raw"), ("Message_Output", "" if purchase else "purchase not found")]

    def update_payments(self, p, change):
        """Applies change(purchase, item) to each item; returns Result_Update_Check elements."""
        out = []
        for item in map(child_map, p.get("paymentsDetails", [])):
            purchase = self.find(text(item, "Retailer_ID"), text(item, "Authorization_Code", "0"))
            if purchase is None:
                code, message = 1, "purchase not found"
            elif purchase["cancelled"]:
                code, message = 2, "purchase is cancelled"
            else:
                code, message = change(purchase, item)
            out.append("<Result_Update_Check><Payment_Number>%s</Payment_Number>"
                       "<Result_Code>%d</Result_Code><Result_Message>%s</Result_Message></Result_Update_Check>"
                       % (escape(text(item, "Payment_Number", "0")), code, escape(message)))
        self.s.save()
        return "".join(out)

    @staticmethod
    def payment(purchase, item):
        return next((x for x in purchase["payments"] if str(x["number"]) == text(item, "Payment_Number")), None)

    def change_cheque(self, purchase, item):
        payment = self.payment(purchase, item)
        if payment is None:
            return 1, "payment not found"
        cheque = int(text(item, "Check_Number", "0") or 0)
        if account_key(purchase["bank"], purchase["branch"], purchase["account"], cheque) in self.s.rules["stolenCheques"]:
            return 3, "cheque is reported stolen"
        payment["cheque"] = cheque
        return 0, "updated"

    def postpone(self, purchase, item):
        payment = self.payment(purchase, item)
        if payment is None:
            return 1, "payment not found"
        due = datetime.strptime(text(item, "Due_Date")[:10], "%Y-%m-%d")
        if due < datetime.strptime(payment["due"], "%d%m%Y"):
            return 4, "new due date is earlier than the current one"
        payment["due"] = due.strftime("%d%m%Y")
        return 0, "updated"

    def Set_Update_Number_CheckList_SE(self, p):
        return [("Result", self.update_payments(p, self.change_cheque), "raw")]

    def Set_Update_Due_Date_Posponed_Purchase_List(self, p):
        return [("Result", self.update_payments(p, self.postpone), "raw")]

    # ---- standing-order signatures, cities and streets ------------------------------------------
    @staticmethod
    def customer_key(c):
        return [int(text(c, n, "0") or 0) for n in ("Retailer_ID", "Customer_ID", "Bank_Number", "Branch_Number",
                                                     "Account_Number")]

    def Hok_Customer_Details_Trans(self, p):
        c = child_map(p.get("Customer_Details"))
        key = self.customer_key(c)
        if str(key[0]) not in self.s.rules["retailers"]:
            return [("Result", "1"), ("Message_Output", "unknown retailer")]
        if 0 in key[1:] or text(c, "Phone_Number", "0") in ("", "0") or not text(c, "Last_Name"):
            return [("Result", "1"), ("Message_Output", "customer details are missing")]
        if any(x["key"] == key for x in self.s.state["signatures"]):
            return [("Result", "2"), ("Message_Output", "a signature request for this customer exists")]
        self.s.state["signatures"].append({"key": key, "signed": False, "time": datetime.now().isoformat(timespec="seconds"),
                                           "details": {k: (v.text or "") for k, v in c.items()}})
        self.s.save()
        return [("Result", "0"), ("Message_Output", "signature request sent")]

    def Hok_Customer_Client_Is_Signed(self, p):
        key = self.customer_key(child_map(p.get("Customer_Details")))
        signed = any(x["signed"] and x["key"] == key for x in self.s.state["signatures"])
        return [("Result", "1" if signed else "0"), ("Message_Output", "signed" if signed else "not signed")]

    def Get_Cities_Streets(self, p):
        city = text(p, "cityID")
        row = lambda tag, names, values: "<%s>%s</%s>" % (tag, "".join(
            "<%s>%s</%s>" % (n, escape(str(v)), n) for n, v in zip(names, values)), tag)
        table = lambda name, cols: '<xs:element name="%s"><xs:complexType><xs:sequence>%s</xs:sequence></xs:complexType>' \
            '</xs:element>' % (name, "".join('<xs:element name="%s" type="xs:%s" minOccurs="0" />' % c for c in cols))
        schema = ('<xs:schema id="NewDataSet" xmlns="" xmlns:xs="http://www.w3.org/2001/XMLSchema" '
                  'xmlns:msdata="urn:schemas-microsoft-com:xml-msdata"><xs:element name="NewDataSet" msdata:IsDataSet="true">'
                  '<xs:complexType><xs:choice minOccurs="0" maxOccurs="unbounded">%s%s</xs:choice></xs:complexType>'
                  '</xs:element></xs:schema>') % (
            table("Cities", [("City_ID", "int"), ("City_Name", "string")]),
            table("Streets", [("Street_ID", "int"), ("Street_Name", "string"), ("City_ID", "int")]))
        cities = "".join(row("Cities", ("City_ID", "City_Name"), c) for c in self.s.rules["cities"])
        streets = "".join(row("Streets", ("Street_ID", "Street_Name", "City_ID"), s) for s in self.s.rules["streets"]
                          if not city or str(s[2]) == city)
        return [("Result", "<NewDataSet>%s%s%s</NewDataSet>" % (schema, cities, streets)), ("Message_Output", "")]

    METHODS = {NS_TRANS: {"ProcessTransactionXml", "CancelTransactionXml", "ProcessFileUpdateXml",
                          "Get_Purchase_Payments_Details_SE", "Set_Update_Number_CheckList_SE",
                          "Set_Update_Due_Date_Posponed_Purchase_List"},
               NS_WELTEZO: {"Get_Cities_Streets", "Hok_Customer_Details_Trans", "Hok_Customer_Client_Is_Signed"}}

    def call(self, body, action):
        envelope = ET.fromstring(body)
        soap_body = envelope.find("{%s}Body" % SOAP)
        if soap_body is None or len(soap_body) == 0:
            raise ValueError("no soap:Body")
        ns, method = soap_body[0].tag[1:].split("}", 1) if soap_body[0].tag.startswith("{") else ("", soap_body[0].tag)
        if method not in self.METHODS.get(ns, ()) or (action and action.strip('"') != ns + "/" + method):
            raise ValueError("unknown method %s in namespace %s" % (method, ns))
        with self.s.lock:
            parts = getattr(self, method)(child_map(soap_body[0]))
        out = "".join("<%s>%s</%s>" % ((method + "Result" if x[0] == "Result" else x[0]),
                                       x[1] if len(x) > 2 else escape(x[1]),
                                       (method + "Result" if x[0] == "Result" else x[0])) for x in parts)
        return '<%sResponse xmlns="%s">%s</%sResponse>' % (method, ns, out, method)


ENVELOPE = ('<?xml version="1.0" encoding="utf-8"?><soap:Envelope xmlns:soap="%s" '
            'xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance" xmlns:xsd="http://www.w3.org/2001/XMLSchema">'
            '<soap:Body>%%s</soap:Body></soap:Envelope>' % SOAP)


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"
    service = None

    def send(self, status, body, ctype="text/xml; charset=utf-8"):
        data = body.encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_POST(self):
        data = self.rfile.read(int(self.headers.get("Content-Length") or 0))
        url = urlsplit(self.path)
        if url.path.lower() == "/admin/sign":
            q = {k: v[0] for k, v in parse_qs(url.query).items()}
            names = ["retailer", "customer", "bank", "branch", "account"]
            with self.service.s.lock:
                hits = [x for x in self.service.s.state["signatures"]
                        if all(n not in q or str(x["key"][i]) == str(int(q[n])) for i, n in enumerate(names))]
                for x in hits:
                    x["signed"] = True
                self.service.s.save()
            return self.send(200 if hits and "customer" in q else 404, json.dumps({"signed": len(hits)}), "application/json")
        try:
            self.send(200, ENVELOPE % self.service.call(data, self.headers.get("SOAPAction")))
        except Exception as e:
            self.send(500, ENVELOPE % ("<soap:Fault><faultcode>soap:Client</faultcode><faultstring>%s</faultstring>"
                                       "</soap:Fault>" % escape(str(e))))

    def do_GET(self):
        if urlsplit(self.path).path.lower() != "/admin/state":
            return self.send(404, "not found", "text/plain")
        with self.service.s.lock:
            self.send(200, json.dumps(self.service.s.state, ensure_ascii=False), "application/json; charset=utf-8")

    def log_message(self, fmt, *args):
        sys.stderr.write("%s %s\n" % (datetime.now().isoformat(timespec="seconds"), fmt % args))


def main():
    parser = argparse.ArgumentParser(description="Stand-in for the remote transaction web service.")
    parser.add_argument("--port", type=int, default=8731)
    parser.add_argument("--data", default=os.path.join(tempfile.gettempdir(), "TransactionService"))
    args = parser.parse_args()
    Handler.service = Service(Store(args.data))
    server = ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
    server.daemon_threads = True
    print("TransactionService listening on http://127.0.0.1:%d/service.asmx" % server.server_address[1], flush=True)
    try:
        server.serve_forever()
    except KeyboardInterrupt:
        pass


if __name__ == "__main__":
    main()
