// Stand-in for the DevExpress WinForms suite: DevExpress.XtraEditors with its Repository, Controls, Mask and
// DXErrorProvider namespaces. Each editor is the matching plain WinForms control (TextEdit a TextBox,
// ComboBoxEdit and LookUpEdit a ComboBox, ...) with the DevExpress members 002_Miberex uses on top.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum ImageAlignToText { None, RightCenter }
    public enum ImageLocation { Default, MiddleCenter, TopCenter }
    public enum LabelAutoSizeMode { Default, None }

    /// <summary>Shared look of the editors placed in a layout control.</summary>
    public interface IStyleController { }

    /// <summary>Value of an editor as the validation provider reads it.</summary>
    internal interface IEditValue
    {
        object EditValue { get; }
    }

    internal static class EditorToolTips
    {
        private static ToolTip toolTip;

        internal static void Set(Control control, string text)
        {
            if (toolTip == null) toolTip = new ToolTip();
            toolTip.SetToolTip(control, text);
        }
    }

    /// <summary>A Form with appearance and skin settings.</summary>
    public class XtraForm : Form
    {
        private readonly AppearanceObject appearance;
        private readonly UserLookAndFeel lookAndFeel = new UserLookAndFeel();

        public XtraForm() { appearance = new AppearanceObject(this); }

        public AppearanceObject Appearance { get { return appearance; } }
        public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
        public Image BackgroundImageStore { get { return BackgroundImage; } set { BackgroundImage = value; } }
        public ImageLayout BackgroundImageLayoutStore { get { return BackgroundImageLayout; } set { BackgroundImageLayout = value; } }
    }

    /// <summary>Modal message box returning the user's answer.</summary>
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text)
        {
            return MessageBox.Show(text);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show(text, caption, buttons, icon, defaultButton);
        }
    }

    /// <summary>
    /// Text box. EditValue is null until a text is set or typed, then the text; setting EditValue sets the text.
    /// </summary>
    public class TextEdit : TextBox, IEditValue
    {
        private readonly RepositoryItemTextEdit properties;
        private object editValue;
        private bool settingValue;

        public TextEdit()
        {
            properties = CreateProperties();
            properties.Attach(this);
        }

        internal virtual RepositoryItemTextEdit CreateProperties() { return new RepositoryItemTextEdit(); }

        public RepositoryItemTextEdit Properties { get { return properties; } }

        public bool EnterMoveNextControl { get; set; }

        /// <summary>A text set while the user is typing (e.g. reformatted by a TextChanged handler) keeps the caret where it was.</summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                int caret = Focused ? SelectionStart : -1;
                base.Text = value;
                if (caret >= 0) SelectionStart = Math.Min(caret, TextLength);
            }
        }

        public virtual object EditValue
        {
            get { return editValue; }
            set
            {
                editValue = value;
                SetTextFromValue(value == null ? string.Empty : Convert.ToString(value));
            }
        }

        /// <summary>Shows the text of EditValue without reading EditValue back from it (TextChanged is still raised).</summary>
        internal void SetTextFromValue(string text)
        {
            settingValue = true;
            try { Text = text; }
            finally { settingValue = false; }
        }

        /// <summary>Value the typed text stands for.</summary>
        internal virtual void TextToValue() { editValue = Text; }

        internal virtual void RefreshText() { }

        protected override void OnTextChanged(EventArgs e)
        {
            if (!settingValue) TextToValue();
            base.OnTextChanged(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (EnterMoveNextControl && e.KeyCode == Keys.Enter && !e.Handled && Parent != null)
            {
                Parent.SelectNextControl(this, true, true, true, true);
            }
        }
    }

    /// <summary>
    /// Date editor: a text box showing EditValue (a DateTime) in Properties.DisplayFormat; typed dates are read
    /// in that format. F4 or Alt+Down opens a calendar to pick from.
    /// </summary>
    public class DateEdit : TextEdit
    {
        private object dateValue;

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F4 || (e.Alt && e.KeyCode == Keys.Down))
            {
                e.Handled = true;
                ShowCalendar();
                return;
            }
            base.OnKeyDown(e);
        }

        private void ShowCalendar()
        {
            MonthCalendar calendar = new MonthCalendar();
            calendar.MaxSelectionCount = 1;
            if (dateValue is DateTime) calendar.SetDate((DateTime)dateValue);
            ToolStripDropDown popup = new ToolStripDropDown();
            popup.Items.Add(new ToolStripControlHost(calendar));
            calendar.DateSelected += delegate(object sender, DateRangeEventArgs e)
            {
                popup.Close();
                EditValue = e.Start;
            };
            popup.Show(this, new Point(0, Height));
        }

        internal override RepositoryItemTextEdit CreateProperties() { return new RepositoryItemDateEdit(); }

        public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }

        public override object EditValue
        {
            get { return dateValue; }
            set
            {
                dateValue = value is string && (string)value == string.Empty ? null : value;
                RefreshText();
            }
        }

        public DateTime DateTime
        {
            get { return dateValue is DateTime ? (DateTime)dateValue : DateTime.MinValue; }
            set { EditValue = value; }
        }

        internal override void RefreshText()
        {
            if (dateValue is DateTime)
            {
                string format = Properties.DisplayFormat.FormatString;
                IFormatProvider provider = Properties.DisplayFormat.Format ?? CultureInfo.CurrentCulture;
                DateTime date = (DateTime)dateValue;
                SetTextFromValue(string.IsNullOrEmpty(format) ? date.ToString("d", provider) : date.ToString(format, provider));
            }
            else
            {
                SetTextFromValue(dateValue == null ? string.Empty : Convert.ToString(dateValue));
            }
        }

        internal override void TextToValue()
        {
            string text = Text.Trim();
            DateTime date;
            string format = Properties.DisplayFormat.FormatString;
            IFormatProvider provider = Properties.DisplayFormat.Format ?? CultureInfo.CurrentCulture;
            if (text.Length == 0)
                dateValue = null;
            else if (!string.IsNullOrEmpty(format) && DateTime.TryParseExact(text, format, provider, DateTimeStyles.None, out date))
                dateValue = date;
            else if (DateTime.TryParse(text, provider, DateTimeStyles.None, out date))
                dateValue = date;
        }
    }

    /// <summary>Combo box with an item list. EditValue follows the text as in TextEdit.</summary>
    public class ComboBoxEdit : ComboBox, IEditValue
    {
        private readonly RepositoryItemComboBox properties;
        private object editValue;
        private bool settingValue;
        private string raisedText = string.Empty;

        public ComboBoxEdit()
        {
            properties = new RepositoryItemComboBox();
            properties.Attach(this);
        }

        public RepositoryItemComboBox Properties { get { return properties; } }

        public object EditValue
        {
            get { return editValue; }
            set
            {
                editValue = value;
                settingValue = true;
                try { Text = value == null ? string.Empty : Convert.ToString(value); }
                finally { settingValue = false; }
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (!settingValue) editValue = Text;
            raisedText = Text;
            base.OnTextChanged(e);
        }

        /// <summary>Picking an item changes the text; TextChanged is raised for it if the ComboBox did not.</summary>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (!settingValue && SelectedIndex >= 0) editValue = SelectedItem;
            base.OnSelectedIndexChanged(e);
            if (Text != raisedText) OnTextChanged(EventArgs.Empty);
        }
    }

    /// <summary>
    /// Drop-down list bound to Properties.DataSource: shows DisplayMember, EditValue is the ValueMember of the
    /// chosen row (null when none). EditValueChanged is raised when that value changes.
    /// </summary>
    public class LookUpEdit : ComboBox, IEditValue
    {
        private readonly RepositoryItemLookUpEdit properties;
        private object lastValue;
        private bool binding;
        private string toolTip;

        public LookUpEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            properties = new RepositoryItemLookUpEdit();
            properties.Attach(this);
        }

        public RepositoryItemLookUpEdit Properties { get { return properties; } }

        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get { return SelectedIndex < 0 ? null : SelectedValue; }
            set
            {
                binding = true;
                try
                {
                    if (value == null || DataSource == null)
                        SelectedIndex = -1;
                    else
                    {
                        SelectedValue = value;
                        // A value that is not in the list clears the selection, so EditValue reads
                        // back null, while a DevExpress LookUpEdit keeps such a value as its
                        // EditValue.
                        if (SelectedValue == null || !SelectedValue.Equals(value)) SelectedIndex = -1;
                    }
                }
                finally { binding = false; }
                RaiseIfChanged();
            }
        }

        public int ItemIndex { get { return SelectedIndex; } set { SelectedIndex = value; } }

        public string ToolTip { get { return toolTip; } set { toolTip = value; EditorToolTips.Set(this, value); } }

        internal void Bind(object dataSource)
        {
            object value = EditValue;
            binding = true;
            try
            {
                DataSource = null;
                DisplayMember = properties.DisplayMember ?? string.Empty;
                ValueMember = properties.ValueMember ?? string.Empty;
                DataSource = dataSource;
                if (value == null) SelectedIndex = -1;
                else
                {
                    SelectedValue = value;
                    if (SelectedValue == null || !SelectedValue.Equals(value)) SelectedIndex = -1;
                }
            }
            finally { binding = false; }
            RaiseIfChanged();
        }

        private void RaiseIfChanged()
        {
            object value = EditValue;
            if (Equals(value, lastValue)) return;
            lastValue = value;
            if (EditValueChanged != null) EditValueChanged(this, EventArgs.Empty);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!binding) RaiseIfChanged();
        }
    }

    /// <summary>Toggle button (a CheckBox drawn as a button).</summary>
    public class CheckButton : CheckBox
    {
        private readonly AppearanceObject appearance;
        /// <summary>
        /// Only Appearance reaches the control; the disabled, hovered and pressed appearances are
        /// stored unused, while DevExpress draws the button with them in those states.
        /// </summary>
        private readonly AppearanceObject appearanceDisabled = new AppearanceObject();
        private readonly AppearanceObject appearanceHovered = new AppearanceObject();
        private readonly AppearanceObject appearancePressed = new AppearanceObject();

        public CheckButton()
        {
            base.Appearance = System.Windows.Forms.Appearance.Button;
            TextAlign = ContentAlignment.MiddleCenter;
            appearance = new AppearanceObject(this);
        }

        public new AppearanceObject Appearance { get { return appearance; } }
        public AppearanceObject AppearanceDisabled { get { return appearanceDisabled; } }
        public AppearanceObject AppearanceHovered { get { return appearanceHovered; } }
        public AppearanceObject AppearancePressed { get { return appearancePressed; } }
    }

    /// <summary>Push button.</summary>
    public class SimpleButton : Button
    {
        private readonly AppearanceObject appearance;
        /// <summary>
        /// AppearanceDisabled, AppearanceHovered and ImageLocation are stored but not applied to
        /// the Button, unlike DevExpress, which uses them when drawing.
        /// </summary>
        private readonly AppearanceObject appearanceDisabled = new AppearanceObject();
        private readonly AppearanceObject appearanceHovered = new AppearanceObject();
        private readonly UserLookAndFeel lookAndFeel = new UserLookAndFeel();

        public SimpleButton() { appearance = new AppearanceObject(this); }

        public AppearanceObject Appearance { get { return appearance; } }
        public AppearanceObject AppearanceDisabled { get { return appearanceDisabled; } }
        public AppearanceObject AppearanceHovered { get { return appearanceHovered; } }
        public ImageLocation ImageLocation { get; set; }
        public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
    }

    /// <summary>Text label; sizes itself to its text unless AutoSizeMode is None.</summary>
    public class LabelControl : Label
    {
        private readonly AppearanceObject appearance;
        private LabelAutoSizeMode autoSizeMode;
        private string toolTip;

        public LabelControl()
        {
            appearance = new AppearanceObject(this);
            AutoSize = true;
        }

        public AppearanceObject Appearance { get { return appearance; } }
        public LabelAutoSizeMode AutoSizeMode { get { return autoSizeMode; } set { autoSizeMode = value; AutoSize = value != LabelAutoSizeMode.None; } }
        public ImageAlignToText ImageAlignToText { get; set; }
        public IStyleController StyleController { get; set; }
        public string ToolTip { get { return toolTip; } set { toolTip = value; EditorToolTips.Set(this, value); } }
    }

    /// <summary>Captioned container (a GroupBox).</summary>
    public class GroupControl : GroupBox, ISupportInitialize
    {
        private readonly AppearanceObject appearance;
        private readonly AppearanceObject appearanceCaption = new AppearanceObject();

        public GroupControl() { appearance = new AppearanceObject(this); }

        public bool AllowBorderColorBlending { get; set; }
        public AppearanceObject Appearance { get { return appearance; } }
        public AppearanceObject AppearanceCaption { get { return appearanceCaption; } }
        public BorderStyles BorderStyle { get; set; }
        public GroupElementLocation CaptionImageLocation { get; set; }
        public Locations CaptionLocation { get; set; }
        public ContentAlignment ContentImageAlignment { get; set; }
        public int ScrollBarSmallChange { get; set; }
        /// <summary>
        /// ShowCaption, AppearanceCaption and CaptionLocation do not change the GroupBox, which
        /// always shows its Text in the usual place; in DevExpress, ShowCaption set to false hides
        /// the caption.
        /// </summary>
        public bool ShowCaption { get; set; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>Plain container (a Panel).</summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        private readonly AppearanceObject appearance;
        private BorderStyles borderStyle;

        public PanelControl() { appearance = new AppearanceObject(this); }

        public AppearanceObject Appearance { get { return appearance; } }

        public new BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set { borderStyle = value; base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>Picture box; EditValue is an Image or the bytes of one.</summary>
    public class PictureEdit : PictureBox
    {
        private readonly RepositoryItemPictureEdit properties;
        private object editValue;

        public PictureEdit()
        {
            properties = new RepositoryItemPictureEdit();
            properties.Attach(this);
        }

        public RepositoryItemPictureEdit Properties { get { return properties; } }
        public IDXMenuManager MenuManager { get; set; }
        public IStyleController StyleController { get; set; }

        public object EditValue
        {
            get { return editValue; }
            set
            {
                editValue = value;
                byte[] bytes = value as byte[];
                if (bytes != null) Image = Image.FromStream(new System.IO.MemoryStream(bytes));
                else Image = value as Image;
            }
        }
    }

    /// <summary>Endless progress bar.</summary>
    public class MarqueeProgressBarControl : ProgressBar
    {
        public MarqueeProgressBarControl() { Style = ProgressBarStyle.Marquee; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder }
    public enum ButtonPredefines { Ellipsis, Combo }
    public enum CameraMenuItemVisibility { Auto }
    public enum ExceptionMode { DisplayError, NoAction, Ignore }
    public enum PictureSizeMode { Clip, Zoom, Squeeze }
    public enum TextEditStyles { Standard, DisableTextEditor }

    /// <summary>Value typed into a grid cell editor, to be accepted (Valid) or refused.</summary>
    public class BaseContainerValidateEditorEventArgs : EventArgs
    {
        public BaseContainerValidateEditorEventArgs(object value) { Value = value; Valid = true; }
        public object Value { get; set; }
        public bool Valid { get; set; }
    }

    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);

    /// <summary>A refused cell value; ExceptionMode says whether the grid shows its own message.</summary>
    public class InvalidValueExceptionEventArgs : EventArgs
    {
        public InvalidValueExceptionEventArgs(string errorText)
        {
            ErrorText = errorText;
            ExceptionMode = ExceptionMode.DisplayError;
        }
        public string ErrorText { get; set; }
        public ExceptionMode ExceptionMode { get; set; }
    }

    public delegate void InvalidValueExceptionEventHandler(object sender, InvalidValueExceptionEventArgs e);

    /// <summary>Item list of a combo box: the ComboBox's own items once the repository item is attached.</summary>
    public class ComboBoxItemCollection
    {
        private IList list = new ArrayList();

        internal void Attach(IList items)
        {
            foreach (object item in list) items.Add(item);
            list = items;
        }

        public int Count { get { return list.Count; } }
        public object this[int index] { get { return list[index]; } }
        public int Add(object item) { return list.Add(item); }
        public void Clear() { list.Clear(); }
    }

    /// <summary>Button of a button editor (drawn by the WinForms control itself, so only kept).</summary>
    public class EditorButton
    {
        public EditorButton() { }

        public EditorButton(ButtonPredefines kind) { }

        /// <summary>
        /// Every constructor ignores its arguments, so no kind, caption or other setting is kept,
        /// unlike the DevExpress EditorButton, which stores them.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            DevExpress.XtraEditors.ImageLocation imageLocation, Image image, KeyShortcut shortcut,
            SerializableAppearanceObject appearance, SerializableAppearanceObject appearanceHovered,
            SerializableAppearanceObject appearancePressed, SerializableAppearanceObject appearanceDisabled,
            string toolTip, object tag, object superTip, bool enableImageTransparency)
        {
        }
    }

    public class EditorButtonCollection : List<EditorButton> { }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum AutoCompleteType { Default, None }
    public enum MaskType { None, RegEx }

    /// <summary>Input mask settings (kept; input is not filtered by them).</summary>
    public class MaskProperties
    {
        public AutoCompleteType AutoComplete { get; set; }
        public bool BeepOnError { get; set; }
        public string EditMask { get; set; }
        public MaskType MaskType { get; set; }
        public char PlaceHolder { get; set; }
        public bool SaveLiteral { get; set; }
        public bool ShowPlaceHolders { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    using DevExpress.XtraEditors.Mask;

    /// <summary>Settings of an editor; attached to the editor control that owns them, if any.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        private readonly AppearanceObject appearance = new AppearanceObject();
        internal Control OwnerEdit;

        internal virtual void Attach(Control owner)
        {
            OwnerEdit = owner;
            appearance.Owner = owner;
        }

        public string Name { get; set; }
        public bool AutoHeight { get; set; }
        public AppearanceObject Appearance { get { return appearance; } }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit()
        {
            TextEdit edit = OwnerEdit as TextEdit;
            if (edit != null) edit.RefreshText();
        }
    }

    public class RepositoryItemCollection : List<RepositoryItem> { }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private readonly FormatInfo displayFormat = new FormatInfo();
        private readonly FormatInfo editFormat = new FormatInfo();
        private readonly MaskProperties mask = new MaskProperties();
        private int maxLength;

        public FormatInfo DisplayFormat { get { return displayFormat; } }
        public FormatInfo EditFormat { get { return editFormat; } }
        public MaskProperties Mask { get { return mask; } }

        public int MaxLength
        {
            get { return maxLength; }
            set
            {
                maxLength = value;
                TextBoxBase box = OwnerEdit as TextBoxBase;
                // Zero or less becomes 32767, the TextBox default, whereas in DevExpress a
                // MaxLength of zero means no limit on length.
                if (box != null) box.MaxLength = value > 0 ? value : 32767;
            }
        }
    }

    /// <summary>Text editor with buttons (the drop-down arrow of the combo editors).</summary>
    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private readonly EditorButtonCollection buttons = new EditorButtonCollection();
        public EditorButtonCollection Buttons { get { return buttons; } }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        private readonly ComboBoxItemCollection items = new ComboBoxItemCollection();
        private readonly AppearanceObject appearanceDropDown = new AppearanceObject();
        private TextEditStyles textEditStyle;

        internal override void Attach(Control owner)
        {
            base.Attach(owner);
            items.Attach(((ComboBox)owner).Items);
        }

        public ComboBoxItemCollection Items { get { return items; } }

        /// <summary>DisableTextEditor lets the user only pick from the list.</summary>
        public TextEditStyles TextEditStyle
        {
            get { return textEditStyle; }
            set
            {
                textEditStyle = value;
                ComboBox box = OwnerEdit as ComboBox;
                if (box != null) box.DropDownStyle = value == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            }
        }
        public AppearanceObject AppearanceDropDown { get { return appearanceDropDown; } }
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit { }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        private readonly RepositoryItemTimeEdit calendarTimeProperties = new RepositoryItemTimeEdit();
        public RepositoryItemTimeEdit CalendarTimeProperties { get { return calendarTimeProperties; } }
    }

    public class RepositoryItemLookUpEditBase : RepositoryItemButtonEdit
    {
        private readonly AppearanceObject appearanceDropDown = new AppearanceObject();
        private object dataSource;

        public AppearanceObject AppearanceDropDown { get { return appearanceDropDown; } }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        /// <summary>
        /// NullText is only stored; with nothing chosen the box is left empty, whereas a DevExpress
        /// LookUpEdit shows NullText there.
        /// </summary>
        public string NullText { get; set; }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                LookUpEdit edit = OwnerEdit as LookUpEdit;
                if (edit != null) edit.Bind(value);
            }
        }
    }

    public class LookUpColumnInfo
    {
        /// <summary>
        /// The single argument is stored as the Caption, while the DevExpress constructor with one
        /// string argument takes the field name.
        /// </summary>
        public LookUpColumnInfo(string caption)
        {
            Caption = caption;
            Visible = true;
        }
        public string Caption { get; set; }
        public bool Visible { get; set; }
    }

    public class LookUpColumnInfoCollection : List<LookUpColumnInfo> { }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        private readonly LookUpColumnInfoCollection columns = new LookUpColumnInfoCollection();

        public LookUpColumnInfoCollection Columns { get { return columns; } }

        /// <summary>
        /// This does nothing here, unlike DevExpress, where it finishes initializing the editor's
        /// settings before the editor is shown.
        /// </summary>
        public void ForceInitialize() { }

        /// <summary>One column per column of the data source table.</summary>
        public void PopulateColumns()
        {
            columns.Clear();
            DataTable table = DataSource as DataTable;
            if (table == null && DataSource is DataView) table = ((DataView)DataSource).Table;
            if (table == null) return;
            foreach (DataColumn column in table.Columns) columns.Add(new LookUpColumnInfo(column.Caption));
        }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        private PictureSizeMode sizeMode;

        public BorderStyles BorderStyle { get; set; }
        public ContentAlignment PictureAlignment { get; set; }
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }

        public PictureSizeMode SizeMode
        {
            get { return sizeMode; }
            set
            {
                sizeMode = value;
                PictureBox box = OwnerEdit as PictureBox;
                if (box == null) return;
                // Squeeze is mapped to Zoom, so small pictures are enlarged too, while DevExpress
                // Squeeze shows a picture at its own size unless it is too big and only shrinks it
                // then.
                box.SizeMode = value == PictureSizeMode.Zoom || value == PictureSizeMode.Squeeze ? PictureBoxSizeMode.Zoom
                    : value == PictureSizeMode.Clip ? PictureBoxSizeMode.Normal : PictureBoxSizeMode.StretchImage;
            }
        }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType { None, Critical }

    /// <summary>A check of one control's value; the project's rules override Validate.</summary>
    public abstract class ValidationRule
    {
        public string ErrorText { get; set; }
        public ErrorType ErrorType { get; set; }

        public abstract bool Validate(Control control, object value);
    }

    /// <summary>Shows an error text beside a control.</summary>
    public class DXErrorProvider : Component
    {
        private readonly ErrorProvider errorProvider = new ErrorProvider();

        public void SetError(Control control, string errorText, ErrorType errorType)
        {
            // Any type other than None shows the same WinForms error icon, while DevExpress picks
            // a different icon for each ErrorType.
            errorProvider.SetError(control, errorType == ErrorType.None ? string.Empty : errorText);
        }
    }

    /// <summary>
    /// Runs the validation rule set for each control on its value (EditValue of the editors, Text of other
    /// controls) and shows the rule's ErrorText beside each control that fails.
    /// </summary>
    public class DXValidationProvider : Component, ISupportInitialize
    {
        private readonly Dictionary<Control, ValidationRule> rules = new Dictionary<Control, ValidationRule>();
        private readonly List<Control> invalidControls = new List<Control>();
        private readonly ErrorProvider errorProvider = new ErrorProvider();

        public DXValidationProvider(IContainer container)
        {
            container.Add(this);
            errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
        }

        public void SetValidationRule(Control control, ValidationRule rule)
        {
            if (rule == null) rules.Remove(control);
            else rules[control] = rule;
        }

        public void SetIconAlignment(Control control, ErrorIconAlignment alignment)
        {
            errorProvider.SetIconAlignment(control, alignment);
        }

        public bool Validate(Control control)
        {
            ValidationRule rule;
            if (!rules.TryGetValue(control, out rule)) return true;
            IEditValue edit = control as IEditValue;
            object value = edit != null ? edit.EditValue : control.Text;
            if (rule.Validate(control, value))
            {
                RemoveControlError(control);
                return true;
            }
            errorProvider.SetError(control, rule.ErrorText ?? string.Empty);
            if (!invalidControls.Contains(control)) invalidControls.Add(control);
            return false;
        }

        /// <summary>Validates every control that has a rule; true when all pass.</summary>
        public bool Validate()
        {
            bool valid = true;
            foreach (Control control in new List<Control>(rules.Keys))
            {
                if (!Validate(control)) valid = false;
            }
            return valid;
        }

        public IList<Control> GetInvalidControls()
        {
            return invalidControls.AsReadOnly();
        }

        public void RemoveControlError(Control control)
        {
            errorProvider.SetError(control, string.Empty);
            invalidControls.Remove(control);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
