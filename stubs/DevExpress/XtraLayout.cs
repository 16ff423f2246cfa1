// Stand-in for the DevExpress WinForms suite: DevExpress.XtraLayout. A LayoutControl places the controls held by
// the items of its Root group at the items' Location/Size (less padding and caption); captions are painted.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutType { Vertical, Horizontal }

    /// <summary>Inner spacing of a layout item.</summary>
    public struct Padding
    {
        public Padding(int left, int right, int top, int bottom) : this()
        {
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;
        }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
    }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, Custom }

    public class LayoutAppearanceCollection
    {
        private readonly AppearanceObject control = new AppearanceObject();
        public AppearanceObject Control { get { return control; } }
    }

    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    public class OptionsFocus
    {
        public bool EnableAutoTabOrder { get; set; }
    }

    public class LayoutOptionsView
    {
        public bool UseDefaultDragAndDropRendering { get; set; }
    }

    /// <summary>Cell of a layout, in coordinates of its group.</summary>
    public class BaseLayoutItem : Component, ISupportInitialize
    {
        private readonly AppearanceObject appearanceItemCaption = new AppearanceObject();
        private Utils.Padding? padding;

        public BaseLayoutItem() { TextVisible = true; }

        public string Name { get; set; }
        public string CustomizationFormText { get; set; }
        public bool AllowHotTrack { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public string Text { get; set; }
        public bool TextVisible { get; set; }
        public Size TextSize { get; set; }
        public Locations TextLocation { get; set; }
        public AppearanceObject AppearanceItemCaption { get { return appearanceItemCaption; } }
        public Utils.Padding Padding { get { return padding ?? new Utils.Padding(2, 2, 2, 2); } set { padding = value; } }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class EmptySpaceItem : BaseLayoutItem
    {
        public EmptySpaceItem() { TextVisible = false; }
    }

    public class SimpleLabelItem : BaseLayoutItem { }

    /// <summary>Item holding one control.</summary>
    public class LayoutControlItem : BaseLayoutItem
    {
        public Control Control { get; set; }
        /// <summary>
        /// MinSize, MaxSize, SizeConstraintsType, ControlAlignment and FillControlToClientArea are
        /// only stored in this stub, and Place always stretches the control over the item's padded
        /// client area, whereas DevExpress applies these size constraints and the alignment.
        /// </summary>
        public ContentAlignment ControlAlignment { get; set; }
        public bool FillControlToClientArea { get; set; }
        public ContentAlignment ImageAlignment { get; set; }
        public Size MaxSize { get; set; }
        public Size MinSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
    }

    public class LayoutGroupItemCollection : List<BaseLayoutItem> { }

    /// <summary>Group of items; the items' Locations are relative to the group's padded inside.</summary>
    public class LayoutControlGroup : BaseLayoutItem
    {
        private readonly LayoutGroupItemCollection items = new LayoutGroupItemCollection();

        public bool AllowBorderColorBlending { get; set; }
        public LayoutType DefaultLayoutType { get; set; }
        public bool GroupBordersVisible { get; set; }
        public LayoutGroupItemCollection Items { get { return items; } }
    }

    /// <summary>Container placing the controls of the layout items of Root.</summary>
    public class LayoutControl : Control, ISupportInitialize, IStyleController
    {
        private readonly LayoutAppearanceCollection appearance = new LayoutAppearanceCollection();
        private readonly UserLookAndFeel lookAndFeel = new UserLookAndFeel();
        private readonly OptionsCustomizationForm optionsCustomizationForm = new OptionsCustomizationForm();
        private readonly OptionsFocus optionsFocus = new OptionsFocus();
        private readonly LayoutOptionsView optionsView = new LayoutOptionsView();
        private readonly List<KeyValuePair<Rectangle, BaseLayoutItem>> captions = new List<KeyValuePair<Rectangle, BaseLayoutItem>>();
        private LayoutControlGroup root;
        private SizeF scale = new SizeF(1, 1);

        public LayoutControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true);
        }

        public LayoutAppearanceCollection Appearance { get { return appearance; } }
        public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
        public OptionsCustomizationForm OptionsCustomizationForm { get { return optionsCustomizationForm; } }
        public OptionsFocus OptionsFocus { get { return optionsFocus; } }
        public LayoutOptionsView OptionsView { get { return optionsView; } }
        public LayoutControlGroup Root { get { return root; } set { root = value; PerformLayout(); } }

        /// <summary>Item geometry is in design pixels; the form's auto-scaling scales it with the controls.</summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);
            scale = new SizeF(scale.Width * factor.Width, scale.Height * factor.Height);
        }

        private int X(int value) { return (int)Math.Round(value * scale.Width); }
        private int Y(int value) { return (int)Math.Round(value * scale.Height); }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (root == null) return;
            captions.Clear();
            Place(root, Point.Empty);
            Invalidate();
        }

        private void Place(BaseLayoutItem item, Point origin)
        {
            Rectangle bounds = new Rectangle(origin.X + X(item.Location.X), origin.Y + Y(item.Location.Y), X(item.Size.Width), Y(item.Size.Height));
            LayoutControlGroup group = item as LayoutControlGroup;
            if (group != null)
            {
                Utils.Padding p = group.Padding;
                Point inner = new Point(bounds.X + X(p.Left), bounds.Y + Y(p.Top));
                // A group caption takes a fixed 20 design pixels here, whereas DevExpress sizes
                // the group header from its caption font and skin.
                if (group.GroupBordersVisible && group.TextVisible) inner.Y += Y(20);
                foreach (BaseLayoutItem child in group.Items) Place(child, inner);
                return;
            }
            Utils.Padding pad = item.Padding;
            Rectangle client = new Rectangle(bounds.X + X(pad.Left), bounds.Y + Y(pad.Top),
                Math.Max(0, bounds.Width - X(pad.Left + pad.Right)), Math.Max(0, bounds.Height - Y(pad.Top + pad.Bottom)));
            LayoutControlItem controlItem = item as LayoutControlItem;
            if (controlItem == null)
            {
                if (item is SimpleLabelItem) captions.Add(new KeyValuePair<Rectangle, BaseLayoutItem>(client, item));
                return;
            }
            if (item.TextVisible && !string.IsNullOrEmpty(item.Text) && item.TextSize.Width + item.TextSize.Height > 0)
            {
                Rectangle caption;
                if (item.TextLocation == Locations.Top)
                {
                    int height = Y(item.TextSize.Height);
                    caption = new Rectangle(client.X, client.Y, client.Width, height);
                    client.Y += height + 2;
                    client.Height = Math.Max(0, client.Height - height - 2);
                }
                else
                {
                    int width = X(item.TextSize.Width + 5);
                    bool right = item.TextLocation == Locations.Right || RightToLeft == RightToLeft.Yes;
                    caption = new Rectangle(right ? client.Right - X(item.TextSize.Width) : client.X, client.Y, X(item.TextSize.Width), client.Height);
                    if (!right) client.X += width;
                    client.Width = Math.Max(0, client.Width - width);
                }
                captions.Add(new KeyValuePair<Rectangle, BaseLayoutItem>(caption, item));
            }
            if (controlItem.Control != null)
            {
                if (controlItem.Control.Parent != this) Controls.Add(controlItem.Control);
                controlItem.Control.Bounds = client;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (KeyValuePair<Rectangle, BaseLayoutItem> caption in captions)
            {
                AppearanceObject look = caption.Value.AppearanceItemCaption;
                TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak;
                if (RightToLeft == RightToLeft.Yes) flags |= TextFormatFlags.Right | TextFormatFlags.RightToLeft;
                TextRenderer.DrawText(e.Graphics, caption.Value.Text, look.Font ?? Font, caption.Key,
                    look.ForeColor.IsEmpty ? ForeColor : look.ForeColor, flags);
            }
        }

        /// <summary>
        /// BeginInit defers nothing in this stub, so setting Root still lays out at once and
        /// EndInit lays out again, whereas DevExpress holds layout updates until EndInit.
        /// </summary>
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { PerformLayout(); }
    }
}
