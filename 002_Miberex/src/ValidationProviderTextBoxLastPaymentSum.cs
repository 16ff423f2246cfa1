/*
 * Checks that an entered number is no greater than Value2 percent of Value1. Both properties are
 * read afresh on every call, so they must be set before validation runs. If Value1 or the input is
 * empty, the check is skipped and the input passes. Unparsable or too-large input turns the
 * background pink and moves focus back to the editor.
 */
using System;
using System.Linq;
using DevExpress.XtraEditors.DXErrorProvider;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils.Editors;

namespace Miberex
{
    public class ValidationProviderTextBoxLastPaymentSum : ValidationRule
    {
        #region Field Collection

        private object _valPurchaseSum;
        private object _valPurchasePercentage;

        #endregion

        #region Prop Collection

         /// <summary>
         /// An empty or null Value1 turns the whole check off, because Convert.ToString then yields
         /// an empty string.
         /// </summary>
         public object Value1 { get { return _valPurchaseSum; } set { _valPurchaseSum = value; } }

         /// <summary>
         /// Value2 is read only when both the input and Value1 are non-empty. A null Value2
         /// converts to 0, which makes any positive input fail.
         /// </summary>
         public object Value2 { get { return _valPurchasePercentage; } set { _valPurchasePercentage = value; } }

        #endregion

        #region Ctor

        [DefaultValue("")]
        [Editor(typeof(UIObjectEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverter(typeof(ObjectEditorTypeConverter))]
        public ValidationProviderTextBoxLastPaymentSum()
            : base()
        { }

        #endregion

        public override bool Validate(Control control, object value)
        {
            bool isValid = false;

            try
            {
                if (Convert.ToString(value) == string.Empty || Convert.ToString(_valPurchaseSum) == string.Empty)
                {
                    control.BackColor = Color.Empty;
                    isValid = true;
                }
                else
                {
                    float num;
                    // The input is parsed with the invariant culture and Float style, so only a
                    // dot works as the decimal separator. "12,5" fails to parse and is rejected.
                    if (float.TryParse(value.ToString(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out num))
                    {
                        // Example: Value1 1000 and Value2 30 give a limit of 300, so 300 passes
                        // and 300.01 fails.
                        if (num > Convert.ToSingle(_valPurchaseSum) * Convert.ToSingle(_valPurchasePercentage) / 100)
                        {
                            control.Select();
                            control.Focus();
                            control.BackColor = Color.Pink;
                            isValid = false;
                        }
                        else
                        {
                            control.BackColor = Color.Empty;
                            isValid = true;
                        }
                    }
                    else
                    {
                        control.Select();
                        control.Focus();
                        control.BackColor = Color.Pink;
                        isValid = false;
                    }
                }
            }
            catch (Exception)
            {
                // This is reached when Value1 or Value2 holds text that is not a number. Unlike
                // the other failure paths, focus is not moved here.
                control.BackColor = Color.Pink;
                isValid = false;
            }

            return isValid;
        }
    }
}
