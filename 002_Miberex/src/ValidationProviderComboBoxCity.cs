/*
 * Rejects a value whose text is exactly "0" and accepts any other value. The result is shown on
 * the editor itself: the background turns pink when the value is rejected and goes back to the
 * default when it is accepted.
 */
using DevExpress.XtraEditors.DXErrorProvider;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils.Editors;

namespace Miberex
{
    public class ValidationProviderComboBoxCity : ValidationRule
    {
        #region Ctor

        [DefaultValue("")]
        [Editor(typeof(UIObjectEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverter(typeof(ObjectEditorTypeConverter))]
        public ValidationProviderComboBoxCity()
            : base()
        { }

        #endregion

        public override bool Validate(Control control, object value)
        {
            try
            {
                // A null value throws on ToString and falls into the catch, so it is rejected just
                // like "0".
                if (value.ToString() == "0")
                {
                    control.BackColor = Color.Pink;
                    return false;
                }

                control.BackColor = Color.Empty;
                return true;
            }
            catch
            {
                control.BackColor = Color.Pink;
                return false;
            }
        }
    }
}
