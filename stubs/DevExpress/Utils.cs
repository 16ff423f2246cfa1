// Stand-in for the DevExpress WinForms suite: DevExpress.Utils, DevExpress.LookAndFeel and the namespaces
// 002_Miberex imports without using anything from them. Only the members the program calls; appearance
// settings are kept and applied to the plain WinForms control where that is simple (font and colours).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>
    /// The key is ignored and not stored, unlike DevExpress, whose KeyShortcut keeps the key it is
    /// given.
    /// </summary>
    public enum DefaultBoolean { True, False }
    public enum FormatType { None, Numeric, Custom }
    public enum GroupElementLocation { Default, AfterText }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top }
    public enum Locations { Default, Top, Right }
    public enum Trimming { Default, EllipsisCharacter }
    public enum WordWrap { Default, NoWrap }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseImage { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public Trimming Trimming { get; set; }
        public WordWrap WordWrap { get; set; }
    }

    /// <summary>Look of an element. Font and colours are passed on to the control that owns it, if any.</summary>
    public class AppearanceObject
    {
        private Font font;
        private Color foreColor = Color.Empty;
        private Color backColor = Color.Empty;
        private readonly AppearanceOptions options = new AppearanceOptions();
        private readonly TextOptions textOptions = new TextOptions();

        internal Control Owner;

        public AppearanceObject() { }
        internal AppearanceObject(Control owner) { Owner = owner; }

        public Font Font { get { return font; } set { font = value; if (Owner != null && value != null) Owner.Font = value; } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; if (Owner != null && !value.IsEmpty) Owner.ForeColor = value; } }
        public Color BackColor
        {
            get { return backColor; }
            set
            {
                backColor = value;
                if (Owner != null && !value.IsEmpty) { try { Owner.BackColor = value; } catch (ArgumentException) { } }
            }
        }
        /// <summary>
        /// BackColor2, BorderColor, Image and ImageAlign are only stored and never reach a control
        /// in this stub, whereas DevExpress draws elements with them.
        /// </summary>
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public Image Image { get; set; }
        public ContentAlignment ImageAlign { get; set; }
        public int ImageIndex { get; set; }
        public AppearanceOptions Options { get { return options; } }
        public TextOptions TextOptions { get { return textOptions; } }
    }

    public class AppearanceObjectEx : AppearanceObject { }

    public class SerializableAppearanceObject : AppearanceObject { }

    /// <summary>Appearances of a bar item by state.</summary>
    public class StateAppearances
    {
        private readonly AppearanceObject normal = new AppearanceObject();
        private readonly AppearanceObject hovered = new AppearanceObject();
        private readonly AppearanceObject disabled = new AppearanceObject();
        public AppearanceObject Normal { get { return normal; } }
        public AppearanceObject Hovered { get { return hovered; } }
        public AppearanceObject Disabled { get { return disabled; } }
    }

    /// <summary>Display format of a value: FormatString is a .NET format, with or without "{0:...}".</summary>
    public class FormatInfo
    {
        public string FormatString { get; set; }
        public FormatType FormatType { get; set; }
        public IFormatProvider Format { get; set; }
    }

    public class KeyShortcut
    {
        public KeyShortcut(Keys key) { }
    }

    public struct PointFloat
    {
        public PointFloat(float x, float y) { X = x; Y = y; }
        public float X { get; set; }
        public float Y { get; set; }
    }

    public class ToolTipControlInfo { }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control selectedControl, Point controlMousePosition)
        {
            SelectedControl = selectedControl;
            ControlMousePosition = controlMousePosition;
        }
        public Control SelectedControl { get; private set; }
        public Point ControlMousePosition { get; private set; }
        public ToolTipControlInfo Info { get; set; }
    }

    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    /// <summary>Tool tips of the controls it is given to; asks GetActiveObjectInfo before it shows one.</summary>
    public class ToolTipController : Component
    {
        public ToolTipController(IContainer container) { container.Add(this); }

        /// <summary>
        /// This stub never raises GetActiveObjectInfo and never shows a tool tip, unlike
        /// DevExpress, which raises the event to ask for a tool tip before it shows one over a
        /// control.
        /// </summary>
        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;
    }
}

namespace DevExpress.Utils.Editors
{
    // Named only in design-time attributes of the project's validation rules.
    public class ObjectEditorTypeConverter : TypeConverter { }
    public class UIObjectEditor : System.Drawing.Design.UITypeEditor { }
}

namespace DevExpress.Utils.Menu
{
    /// <summary>Source of the context menus of an editor (the ribbon is one).</summary>
    public interface IDXMenuManager { }
}

namespace DevExpress.LookAndFeel
{
    /// <summary>Skin choice. The name is remembered; skins are not drawn.</summary>
    public class UserLookAndFeel
    {
        private static readonly UserLookAndFeel defaultLookAndFeel = new UserLookAndFeel();
        public static UserLookAndFeel Default { get { return defaultLookAndFeel; } }

        public string SkinName { get; set; }
        public bool UseDefaultLookAndFeel { get; set; }

        public void SetSkinStyle(string skinName)
        {
            SkinName = skinName;
            UseDefaultLookAndFeel = false;
        }
    }
}

// Namespaces 002_Miberex imports but takes nothing from.
namespace DevExpress.Data { internal class NamespaceMarker { } }
namespace DevExpress.Office.Utils { internal class NamespaceMarker { } }
namespace DevExpress.Skins { internal class NamespaceMarker { } }
namespace DevExpress.Utils.CommonDialogs.Internal { internal class NamespaceMarker { } }
namespace DevExpress.Utils.Design { internal class NamespaceMarker { } }
namespace DevExpress.Utils.Drawing.Helpers { internal class NamespaceMarker { } }
namespace DevExpress.XtraBars.Alerter { internal class NamespaceMarker { } }
namespace DevExpress.XtraEditors.DXErrorProvider.Localization { internal class NamespaceMarker { } }
namespace DevExpress.XtraEditors.Filtering { internal class NamespaceMarker { } }
namespace DevExpress.XtraEditors.Filtering.Templates { internal class NamespaceMarker { } }
namespace DevExpress.XtraEditors.ViewInfo { internal class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Selection { internal class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.BandedGrid { internal class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.Grid.ViewInfo { internal class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.Layout { internal class NamespaceMarker { } }
namespace DevExpress.XtraLayout.Customization { internal class NamespaceMarker { } }
namespace DevExpress.XtraNavBar { internal class NamespaceMarker { } }
namespace DevExpress.XtraPrinting.Preview { internal class NamespaceMarker { } }
namespace DevExpress.XtraReports.Parameters { internal class NamespaceMarker { } }
namespace DevExpress.XtraSplashScreen { internal class NamespaceMarker { } }
