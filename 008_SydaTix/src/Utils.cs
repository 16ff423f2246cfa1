/*
 * Builds the text payloads for a cheque-processing exchange as static helpers: one fixed-width
 * record of padded fields, and several XML requests that wrap an Ern element around a ProcessCheck
 * element. Each builder takes every field as a separate string argument and appends the fields in
 * an order fixed by the code, left-padding most of them to set widths. The methods share no state
 * and need no call order, and each creates its own StringBuilder and returns the finished string.
 * A further helper turns the ErnMID string into a password by doubling it and appending a
 * digit-sum check digit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;


namespace SydaTix
{
    /// <summary>
    /// Holds only static methods and no fields, so there is nothing to initialise and no state
    /// carries over between calls.
    /// </summary>
    public class Utils
    {
        /// <summary>
        /// Produces a 165-character fixed-width record when every argument fits its width, by
        /// left-padding each value with '0' to its slot size and appending the values in the order
        /// below. PadLeft never shortens a value, so a value longer than its slot is written whole
        /// and pushes every later field to the right. A null argument throws NullReferenceException
        /// at its PadLeft call.
        /// </summary>
        public static string CreateTransactionString(
                                                string _BusinessNum,
                                                string _CheckNumber,
                                                string _BankNumber,
                                                string _BranchNumber,
                                                string _AccountNumber,
                                                string _CheckType,
                                                string _DigitNumber,
                                                string _ServiceType,
                                                string _TransactionType,
                                                string _CheckSum,
                                                string _PurchaseSum,
                                                string _NumberOfPayment,
                                                string _PaymentNumber,
                                                string _DueDate,
                                                string _PhoneNumber,
                                                string _Id,
                                                string _Filler0,
                                                string _CarNumber,
                                                string _Filler1,
                                                string _IsOffline,
                                                string _ConfirmationNum, 
                                                string _Swiped,
                                                string _J5Type,
                                                string _Filler2,
                                                string _ManufacturerId,
                                                string _ManufacturerVersion,
                                                string _PurchaseIdentity,
                                                string _CancelPurchaseIdentity,
                                                string _GuarantorId,
                                                string _AutoCompletePayments,
                                                string _Filler3
                                                )
        {
            // The initial capacity is the sum of all slot widths:
            // 6+9+2+3+1+1+10+1+2+9+9+2+2+8+9+9+1+8+4+1+11+1+1+5+3+3+12+12+9+1+10 = 165.
            StringBuilder sbTransactionString = new StringBuilder(165);
            // For example, a business number of "4321" becomes "004321" and fills characters 1 to
            // 6.
            sbTransactionString.Append(_BusinessNum.PadLeft(6, '0'));
            sbTransactionString.Append(_CheckNumber.PadLeft(9, '0'));
            sbTransactionString.Append(_BankNumber.PadLeft(2, '0'));
            sbTransactionString.Append(_BranchNumber.PadLeft(3, '0'));
            // Check type and digit number are written before the account number, which is not the
            // parameter order. Moving these lines changes the record layout.
            sbTransactionString.Append(_CheckType.PadLeft(1, '0'));
            sbTransactionString.Append(_DigitNumber.PadLeft(1, '0'));
            // The account number takes ten characters here, while CreateTransactionXML pads the
            // same field to nine.
            sbTransactionString.Append(_AccountNumber.PadLeft(10, '0'));
            sbTransactionString.Append(_ServiceType.PadLeft(1, '0'));
            sbTransactionString.Append(_TransactionType.PadLeft(2, '0'));
            sbTransactionString.Append(_CheckSum.PadLeft(9, '0'));
            sbTransactionString.Append(_PurchaseSum.PadLeft(9, '0'));
            sbTransactionString.Append(_NumberOfPayment.PadLeft(2, '0'));
            sbTransactionString.Append(_PaymentNumber.PadLeft(2, '0'));
            sbTransactionString.Append(_DueDate.PadLeft(8, '0'));
            sbTransactionString.Append(_PhoneNumber.PadLeft(9, '0'));
            sbTransactionString.Append(_Id.PadLeft(9, '0'));
            // Fillers are padded like any other field, so an empty filler yields zeros of its slot
            // width; an empty _Filler2 becomes "00000".
            sbTransactionString.Append(_Filler0.PadLeft(1, '0'));
            sbTransactionString.Append(_CarNumber.PadLeft(8, '0'));
            sbTransactionString.Append(_Filler1.PadLeft(4, '0'));
            sbTransactionString.Append(_IsOffline.PadLeft(1, '0'));
            sbTransactionString.Append(_ConfirmationNum.PadLeft(11, '0'));
            sbTransactionString.Append(_Swiped.PadLeft(1, '0'));
            sbTransactionString.Append(_J5Type.PadLeft(1, '0'));
            sbTransactionString.Append(_Filler2.PadLeft(5, '0'));
            sbTransactionString.Append(_ManufacturerId.PadLeft(3, '0'));
            sbTransactionString.Append(_ManufacturerVersion.PadLeft(3, '0'));
            sbTransactionString.Append(_PurchaseIdentity.PadLeft(12, '0'));
            sbTransactionString.Append(_CancelPurchaseIdentity.PadLeft(12, '0'));
            sbTransactionString.Append(_GuarantorId.PadLeft(9, '0'));
            sbTransactionString.Append(_AutoCompletePayments.PadLeft(1, '0'));
            // The last filler takes ten characters and ends the record at position 165.
            sbTransactionString.Append(_Filler3.PadLeft(10, '0'));

            return sbTransactionString.ToString();
        }


        /// <summary>
        /// Builds the cheque approval request by string concatenation, so values go into the XML
        /// exactly as passed, except the customer number and ERP id, whose markup characters are
        /// escaped. Every string parameter except _LastPaymentSum must be non-null,
        /// because PadLeft and Trim are called on them directly.
        /// </summary>
        public static string CreateTransactionXML(
                                                string _ClientRequestId,
                                                string _ClientRequestCode,
                                                string _ErnMId,
                                                string _ManufacturerId,
                                                string _ManufacturerVersion,
                                                string _RequestUniqueId,
                                                string _BankNumber,
                                                string _BranchNumber,
                                                string _CheckType,
                                                string _SecureDigit,
                                                string _AccountNumber,
                                                string _ServiceId,
                                                string _TransactionType,
                                                string _TotalSum,
                                                string _LastPaymentSum,
                                                string _VoiceAuthorizationNumber,
                                                string _NumberOfPayments,
                                                string _CustId,
                                                string _GuarantorId,
                                                string _PhoneNumber,
                                                string _PaymentNumber,
                                                string _CheckNumber,
                                                string _DueDate,
                                                string _CheckSum,
                                                string _Swiped,
                                                string _J5Type,
                                                string _CarNumber,
                                                List<Payment> _Payments,
                                                string _CustomerNumber,
                                                string _ERPID
                                                    )
        {
            // Values are appended as text without validation. Only _NumberOfPayments is parsed,
            // further down.
            StringBuilder sbTransactionString = new StringBuilder();
            sbTransactionString.Append("<Ern>"); // opening, tag


            sbTransactionString.Append("<ProcessCheck>"); // opening, tag

            // The request id and code are inserted without padding, so their length is whatever
            // the caller passes. A null in either gives an empty element, because string
            // concatenation treats null as empty.
            sbTransactionString.Append("<ClientRequestId>" + _ClientRequestId + "</ClientRequestId>");
            sbTransactionString.Append("<ClientRequestCode>" + _ClientRequestCode + "</ClientRequestCode>");
            // Six-character zero padding, so "123" becomes "000123".
            sbTransactionString.Append("<ErnMId>" + _ErnMId.PadLeft(6, '0') + "</ErnMId>");
            // The manufacturer id is padded with 'X', not '0', so "12" becomes "X12". The
            // fixed-width record pads the same field with '0'.
            sbTransactionString.Append("<ManufacturerId>" + _ManufacturerId.PadLeft(3, 'X') + "</ManufacturerId>");
            sbTransactionString.Append("<ManufacturerVersion>" + _ManufacturerVersion.PadLeft(3, '0') + "</ManufacturerVersion>");
            sbTransactionString.Append("<RequestUniqueId>" + _RequestUniqueId.PadLeft(12, '0') + "</RequestUniqueId>");
            sbTransactionString.Append("<BankNumber>" + _BankNumber.PadLeft(2, '0') + "</BankNumber>");
            sbTransactionString.Append("<BranchNumber>" + _BranchNumber.PadLeft(3, '0') + "</BranchNumber>");
            sbTransactionString.Append("<CheckType>" + _CheckType.PadLeft(1, '0') + "</CheckType>");
            sbTransactionString.Append("<SecureDigit>" + _SecureDigit.PadLeft(1, '0') + "</SecureDigit>");
            // A ten-digit account number still goes out whole, because PadLeft does not truncate.
            sbTransactionString.Append("<AccountNumber>" + _AccountNumber.PadLeft(9, '0') + "</AccountNumber>");
            sbTransactionString.Append("<ServiceId>" + _ServiceId.PadLeft(1, '0') + "</ServiceId>");
            sbTransactionString.Append("<TransactionType>" + _TransactionType.PadLeft(2, '0') + "</TransactionType>");
            // Nine-character sum, so "1500" becomes "000001500".
            sbTransactionString.Append("<TotalSum>" + _TotalSum.PadLeft(9, '0') + "</TotalSum>");

            // This is the one optional element. A null or empty value leaves the element out
            // entirely instead of sending zeros.
            if (!string.IsNullOrEmpty(_LastPaymentSum))
            {
                sbTransactionString.Append("<LastPaymentSum>").Append(_LastPaymentSum.PadLeft(9, '0')).Append("</LastPaymentSum>");
            }

            sbTransactionString.Append("<VoiceAuthorizationNumber>" + _VoiceAuthorizationNumber.PadLeft(11, '0') + "</VoiceAuthorizationNumber>");
            // Padded to two characters, so "3" becomes "03". The payments check below parses this
            // raw argument, not the padded text.
            sbTransactionString.Append("<NumberOfPayments>" + _NumberOfPayments.PadLeft(2, '0') + "</NumberOfPayments>");

            sbTransactionString.Append("<CustId>" + _CustId.PadLeft(9, '0') + "</CustId>");
            sbTransactionString.Append("<GuarantorId>" + _GuarantorId.PadLeft(9, '0') + "</GuarantorId>");
            sbTransactionString.Append("<PhoneNumber>" + _PhoneNumber.PadLeft(9, '0') + "</PhoneNumber>");
            sbTransactionString.Append("<PaymentNumber>" + _PaymentNumber.PadLeft(2, '0') + "</PaymentNumber>");
            sbTransactionString.Append("<CheckNumber>" + _CheckNumber.PadLeft(9, '0') + "</CheckNumber>");
            sbTransactionString.Append("<DueDate>" + _DueDate.PadLeft(8, '0') + "</DueDate>");
            sbTransactionString.Append("<CheckSum>" + _CheckSum.PadLeft(9, '0') + "</CheckSum>");
            sbTransactionString.Append("<Swiped>" + _Swiped.PadLeft(1, '0') + "</Swiped>");
            sbTransactionString.Append("<J5Type>" + _J5Type.PadLeft(1, '0') + "</J5Type>");
            // The car number is seven characters here, against eight in the fixed-width record.
            sbTransactionString.Append("<CarNumber>" + _CarNumber.PadLeft(7, '0') + "</CarNumber>");
            // When both values are blank, they are sent as all-zero fields of 20 and 19
            // characters. Otherwise both are sent unpadded, untrimmed and escaped. If only one is filled,
            // the blank one goes out as-is, possibly empty.
            if (_CustomerNumber.Trim().Length == 0 && _ERPID.Trim().Length == 0)//Compatible with old version
            {
                // The blank test trims, but PadLeft works on the untrimmed value, so a
                // whitespace-only value keeps its spaces after the zeros: "  " becomes 18 zeros
                // followed by two spaces.
                sbTransactionString.Append("<CustomerNumber>" + _CustomerNumber.PadLeft(20, '0') + "</CustomerNumber>");
                sbTransactionString.Append("<ERPID>" + _ERPID.PadLeft(19, '0') + "</ERPID>");
            }
            else
            {
                // For example, "A&B" is sent as "A&amp;B".
                sbTransactionString.Append("<CustomerNumber>" + System.Security.SecurityElement.Escape(_CustomerNumber) + "</CustomerNumber>");
                sbTransactionString.Append("<ERPID>" + System.Security.SecurityElement.Escape(_ERPID) + "</ERPID>");
            }
            // The Payments element is always written, so a request with one payment carries an
            // empty Payments element.
            sbTransactionString.Append("<Payments>"); // opening, tag

            // Payment children are written only when the list is non-null and _NumberOfPayments
            // parses to more than 1. A count of "01" gives 1, so nothing is listed, while "03"
            // lists every entry in _Payments, however many there are. An empty count
            // short-circuits before the parse, and a non-numeric count makes Convert.ToInt32 throw
            // FormatException.
            if (_Payments != null && _NumberOfPayments != string.Empty && Convert.ToInt32(_NumberOfPayments) > 1)
            {
                foreach (Payment payment in _Payments)
                {
                    sbTransactionString.Append("<Payment>"); // opening, tag

                    sbTransactionString.Append("<PaymentNumber>" + payment.PaymentNumber.ToString().PadLeft(2, '0') + "</PaymentNumber>");
                    sbTransactionString.Append("<CheckNumber>" + payment.CheckNumber.ToString().PadLeft(9, '0') + "</CheckNumber>");
                    // The ddMMyyyy pattern writes a two-digit day, a two-digit month and a
                    // four-digit year, eight characters in all.
                    sbTransactionString.Append("<DueDate>" + payment.DueDate.ToString("ddMMyyyy").PadLeft(8, '0') + "</DueDate>");
                    // For a numeric amount, the "#" format writes no decimal places and writes
                    // nothing for zero, so a zero amount becomes nine zeros after padding. 12345
                    // becomes "000012345".
                    sbTransactionString.Append("<CheckSum>" + payment.CheckSumAgurot.ToString("#").PadLeft(9, '0') + "</CheckSum>");

                    sbTransactionString.Append("</Payment>"); // closing, tag
                }
            }

            sbTransactionString.Append("</Payments>"); // closing, tag

            sbTransactionString.Append("</ProcessCheck>"); // closing, tag

            sbTransactionString.Append("</Ern>"); // closing, tag

            // Returns the XML text with no declaration, as built above.
            return sbTransactionString.ToString();
        }


        /// <summary>
        /// Builds a request keyed by the authorization number by copying all seven values into
        /// elements verbatim, with no padding and no escaping. A null argument gives an empty
        /// element rather than an exception. For the same arguments it produces exactly the same
        /// text as CreateGetTransactionDetailsXML and CreateEditTransactionXML, so these requests
        /// differ only in the values passed.
        /// </summary>
        public static string CreateCancelTransactionXML(
                                                    string _ClientRequestId,
                                                    string _ClientRequestCode,
                                                    string _ErnMId,
                                                    string _ManufacturerId,
                                                    string _ManufacturerVersion,
                                                    string _RequestUniqueId,
                                                    string _AuthorizationNumber
                                                    )
        {
            StringBuilder sbTransactionString = new StringBuilder();
            sbTransactionString.Append("<Ern>"); // opening, tag


            sbTransactionString.Append("<ProcessCheck>"); // opening, tag
            sbTransactionString.Append("<ClientRequestId>" + _ClientRequestId + "</ClientRequestId>");
            sbTransactionString.Append("<ClientRequestCode>" + _ClientRequestCode + "</ClientRequestCode>");
            // Unlike in CreateTransactionXML, the id is not padded here, so "123" goes out as
            // "123" and any fixed width is the caller's to apply.
            sbTransactionString.Append("<ErnMId>" + _ErnMId + "</ErnMId>");
            sbTransactionString.Append("<ManufacturerId>" + _ManufacturerId + "</ManufacturerId>");
            sbTransactionString.Append("<ManufacturerVersion>" + _ManufacturerVersion + "</ManufacturerVersion>");
            sbTransactionString.Append("<RequestUniqueId>" + _RequestUniqueId + "</RequestUniqueId>");
            // AuthorizationNumber replaces the whole set of cheque fields that
            // CreateTransactionXML sends after the header.
            sbTransactionString.Append("<AuthorizationNumber>" + _AuthorizationNumber + "</AuthorizationNumber>");
            sbTransactionString.Append("</ProcessCheck>"); // closing, tag

            sbTransactionString.Append("</Ern>"); // closing, tag

            return sbTransactionString.ToString();
        }


        /// <summary>
        /// Uses the same element sequence and verbatim copying as CreateCancelTransactionXML. The
        /// three methods share no helper, so a header change made in one is not picked up by the
        /// others.
        /// </summary>
        public static string CreateGetTransactionDetailsXML(
                                                        string _ClientRequestId,
                                                        string _ClientRequestCode,
                                                        string _ErnMId,
                                                        string _ManufacturerId,
                                                        string _ManufacturerVersion,
                                                        string _RequestUniqueId,
                                                        string _AuthorizationNumber
                                                        )
        {
            StringBuilder sbTransactionString = new StringBuilder();
            sbTransactionString.Append("<Ern>"); // opening, tag


            sbTransactionString.Append("<ProcessCheck>"); // opening, tag
            sbTransactionString.Append("<ClientRequestId>" + _ClientRequestId + "</ClientRequestId>");
            sbTransactionString.Append("<ClientRequestCode>" + _ClientRequestCode + "</ClientRequestCode>");
            sbTransactionString.Append("<ErnMId>" + _ErnMId + "</ErnMId>");
            sbTransactionString.Append("<ManufacturerId>" + _ManufacturerId + "</ManufacturerId>");
            sbTransactionString.Append("<ManufacturerVersion>" + _ManufacturerVersion + "</ManufacturerVersion>");
            sbTransactionString.Append("<RequestUniqueId>" + _RequestUniqueId + "</RequestUniqueId>");
            sbTransactionString.Append("<AuthorizationNumber>" + _AuthorizationNumber + "</AuthorizationNumber>");
            sbTransactionString.Append("</ProcessCheck>"); // closing, tag

            sbTransactionString.Append("</Ern>"); // closing, tag

            return sbTransactionString.ToString();
        }

        /// <summary>
        /// Builds the third of the identical seven-field requests. A null authorization number
        /// gives an empty AuthorizationNumber element instead of leaving it out.
        /// </summary>
        public static string CreateEditTransactionXML(
                                                    string _ClientRequestId,
                                                    string _ClientRequestCode,
                                                    string _ErnMId,
                                                    string _ManufacturerId,
                                                    string _ManufacturerVersion,
                                                    string _RequestUniqueId,
                                                    string _AuthorizationNumber
                                                    )
        {
            StringBuilder sbTransactionString = new StringBuilder();
            sbTransactionString.Append("<Ern>"); // opening, tag


            sbTransactionString.Append("<ProcessCheck>"); // opening, tag
            sbTransactionString.Append("<ClientRequestId>" + _ClientRequestId + "</ClientRequestId>");
            sbTransactionString.Append("<ClientRequestCode>" + _ClientRequestCode + "</ClientRequestCode>");
            sbTransactionString.Append("<ErnMId>" + _ErnMId + "</ErnMId>");
            sbTransactionString.Append("<ManufacturerId>" + _ManufacturerId + "</ManufacturerId>");
            sbTransactionString.Append("<ManufacturerVersion>" + _ManufacturerVersion + "</ManufacturerVersion>");
            sbTransactionString.Append("<RequestUniqueId>" + _RequestUniqueId + "</RequestUniqueId>");
            sbTransactionString.Append("<AuthorizationNumber>" + _AuthorizationNumber + "</AuthorizationNumber>");
            sbTransactionString.Append("</ProcessCheck>"); // closing, tag

            sbTransactionString.Append("</Ern>"); // closing, tag

            return sbTransactionString.ToString();
        }

        /// <summary>
        /// Builds a header-only request: the same first five elements as CreateTransactionXML with
        /// the same padding, and no RequestUniqueId, authorization number or cheque fields. ErnMId,
        /// ManufacturerId and ManufacturerVersion must be non-null because PadLeft is called on
        /// them. The request id and code may be null and come out empty.
        /// </summary>
        public static string CreateUpdateFileXML(
                                                string _ClientRequestId,
                                                string _ClientRequestCode,
                                                string _ErnMId,
                                                string _ManufacturerId,
                                                string _ManufacturerVersion
                                                )
        {
            StringBuilder sbTransactionString = new StringBuilder();
            sbTransactionString.Append("<Ern>"); // opening, tag


            sbTransactionString.Append("<ProcessCheck>"); // opening, tag

            sbTransactionString.Append("<ClientRequestId>" + _ClientRequestId + "</ClientRequestId>");
            sbTransactionString.Append("<ClientRequestCode>" + _ClientRequestCode + "</ClientRequestCode>");
            sbTransactionString.Append("<ErnMId>" + _ErnMId.PadLeft(6, '0') + "</ErnMId>");
            // The 'X' padding matches CreateTransactionXML, so both requests send the same
            // manufacturer id for the same input.
            sbTransactionString.Append("<ManufacturerId>" + _ManufacturerId.PadLeft(3, 'X') + "</ManufacturerId>");
            sbTransactionString.Append("<ManufacturerVersion>" + _ManufacturerVersion.PadLeft(3, '0') + "</ManufacturerVersion>");

            sbTransactionString.Append("</ProcessCheck>"); // closing, tag

            sbTransactionString.Append("</Ern>"); // closing, tag

            return sbTransactionString.ToString();
        }


        
        public static string GetMessageByResponseCode(string responseCode)
        {
            return string.Empty;
        }

        /// <summary>
        /// Builds the password by writing ErnMID twice and appending one check digit, which is the
        /// sum of all digits of the doubled string modulo 10. For "123" the doubled text is
        /// "123123", the digits add to 12, 12 % 10 is 2, and the result is "1231232". An input of n
        /// digits yields 2n+1 characters.
        /// </summary>
        public static string GetSecurityPassword(string ErnMID)
        {
            // Doubling makes each digit count twice in the sum. A null ErnMID concatenates to an
            // empty string, so the loop never runs and the method returns "0"; an empty string
            // gives the same result.
            string ErnMIdDouble = ErnMID + ErnMID ;
            int tempSum = 0 ;
            for (int i = 0; i < ErnMIdDouble.Length ; i++)
            {
                // Each character is parsed on its own, so any non-digit, including a sign or a
                // space, makes Convert.ToInt32 throw FormatException.
                tempSum += Convert.ToInt32(ErnMIdDouble.Substring(i, 1));
            }
            // Only the last decimal digit of the non-negative sum is kept, so the check digit is 0
            // to 9 and adds exactly one character.
            tempSum %= 10;
            ErnMIdDouble += tempSum.ToString();
            return ErnMIdDouble;
        }
    }
}
