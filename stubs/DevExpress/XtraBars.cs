// Stand-in for the DevExpress WinForms suite: DevExpress.XtraBars and DevExpress.XtraBars.Ribbon. The ribbon is
// a control docked at the top showing the bar items linked into its page groups as tool-strip buttons (list
// items as drop-down menus); a click raises the item's ItemClick / ListItemClick.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarItemLinkAlignment { Default, Right }
    public enum BarItemVisibility { Always, Never }

    public class ItemClickEventArgs : EventArgs { }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ListItemClickEventArgs : EventArgs
    {
        public ListItemClickEventArgs(int index) { Index = index; }
        public int Index { get; private set; }
    }

    public delegate void ListItemClickEventHandler(object sender, ListItemClickEventArgs e);

    /// <summary>Command of the ribbon. Caption, Enabled and Visibility show at once on its button.</summary>
    public class BarItem : Component
    {
        private string caption;
        private bool enabled = true;
        private BarItemVisibility visibility;
        private readonly StateAppearances itemAppearance = new StateAppearances();

        internal RibbonControl Ribbon;

        public int Id { get; set; }
        public string Name { get; set; }
        public string Caption { get { return caption; } set { caption = value; Changed(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; Changed(); } }
        public BarItemVisibility Visibility { get { return visibility; } set { visibility = value; Changed(); } }
        public BarItemLinkAlignment Alignment { get; set; }
        public StateAppearances ItemAppearance { get { return itemAppearance; } }
        public Image LargeGlyph { get; set; }
        public int LargeImageIndex { get; set; } = -1;
        public int LargeWidth { get; set; }

        /// <summary>True when a user could click the item now.</summary>
        internal bool CanClick
        {
            get { return enabled && visibility != BarItemVisibility.Never && (Ribbon == null || Ribbon.Enabled); }
        }

        private void Changed()
        {
            if (Ribbon != null) Ribbon.RefreshItem(this);
        }
    }

    public class BarButtonItem : BarItem
    {
        public event ItemClickEventHandler ItemClick;

        /// <summary>Clicks the item as the user would: nothing happens while it is disabled or hidden.</summary>
        public void PerformClick()
        {
            if (!CanClick) return;
            if (ItemClick != null) ItemClick(this, new ItemClickEventArgs());
        }
    }

    public class BarButtonGroup : BarItem
    {
        public int ImageIndex { get; set; }
    }

    /// <summary>Strings of a list item (its menu entries).</summary>
    public class BarListItemStrings
    {
        private readonly List<string> strings = new List<string>();

        public int Count { get { return strings.Count; } }
        public string this[int index] { get { return strings[index]; } }
        public void Add(string text) { strings.Add(text); }
        public void AddRange(object[] items) { foreach (object item in items) strings.Add(Convert.ToString(item)); }
        public void Clear() { strings.Clear(); }
    }

    public class MenuAppearance
    {
        private readonly StateAppearances appearanceMenu = new StateAppearances();
        private readonly AppearanceObject menuCaption = new AppearanceObject();
        public StateAppearances AppearanceMenu { get { return appearanceMenu; } }
        public AppearanceObject MenuCaption { get { return menuCaption; } }
    }

    /// <summary>Item with a drop-down menu of Strings; choosing one raises ListItemClick with its index.</summary>
    public class BarListItem : BarItem
    {
        private readonly BarListItemStrings strings = new BarListItemStrings();
        private readonly StateAppearances itemInMenuAppearance = new StateAppearances();
        private readonly MenuAppearance menuAppearance = new MenuAppearance();

        public BarListItemStrings Strings { get { return strings; } }
        public StateAppearances ItemInMenuAppearance { get { return itemInMenuAppearance; } }
        public MenuAppearance MenuAppearance { get { return menuAppearance; } }
        public bool ShowMenuCaption { get; set; }

        public event ListItemClickEventHandler ListItemClick;

        /// <summary>Chooses menu entry <paramref name="index"/> as the user would.</summary>
        public void PerformListItemClick(int index)
        {
            if (!CanClick || index < 0 || index >= strings.Count) return;
            if (ListItemClick != null) ListItemClick(this, new ListItemClickEventArgs(index));
        }
    }

    /// <summary>Place of an item in a page group.</summary>
    public class BarItemLink
    {
        internal BarItemLink(BarItem item) { Item = item; }
        public BarItem Item { get; private set; }
    }

    public class BarButtonItemLink : BarItemLink
    {
        internal BarButtonItemLink(BarItem item) : base(item) { }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonControlStyle { Default, Office2013 }
    public enum RibbonQuickAccessToolbarLocation { Default, Hidden }
    public enum ShowPageHeadersMode { Default, ShowOnMultiplePages }

    public class RibbonBarItems : List<BarItem> { }

    public class RibbonPageCollection : List<RibbonPage> { }

    public class RibbonPageGroupCollection : List<RibbonPageGroup> { }

    public class RibbonPageGroupItemLinkCollection : List<BarItemLink>
    {
        public BarItemLink Add(BarItem item)
        {
            BarItemLink link = item is BarButtonItem ? new BarButtonItemLink(item) : new BarItemLink(item);
            base.Add(link);
            return link;
        }
    }

    public class RibbonQuickAccessToolbar
    {
        public bool ShowCustomizeItem { get; set; }
    }

    public class RibbonPage : Component
    {
        private readonly RibbonPageGroupCollection groups = new RibbonPageGroupCollection();
        public RibbonPageGroupCollection Groups { get { return groups; } }
        public Image Image { get; set; }
        public string KeyTip { get; set; }
        public string Name { get; set; }
        public string Text { get; set; }
    }

    public class RibbonPageGroup : Component
    {
        private readonly RibbonPageGroupItemLinkCollection itemLinks = new RibbonPageGroupItemLinkCollection();
        public RibbonPageGroupItemLinkCollection ItemLinks { get { return itemLinks; } }
        public bool AllowTextClipping { get; set; }
        public string KeyTip { get; set; }
        public string Name { get; set; }
        public bool ShowCaptionButton { get; set; }
        public string Text { get; set; }
    }

    /// <summary>
    /// Bar at the top of the form: every item linked into the groups of its pages is a button of a tool strip
    /// (list items drop down their strings); groups are split by separators.
    /// </summary>
    public class RibbonControl : Control, ISupportInitialize, IDXMenuManager
    {
        private readonly ToolStrip strip = new ToolStrip();
        private readonly RibbonBarItems items = new RibbonBarItems();
        private readonly RibbonPageCollection pages = new RibbonPageCollection();
        private readonly RepositoryItemCollection repositoryItems = new RepositoryItemCollection();
        private readonly RibbonQuickAccessToolbar toolbar = new RibbonQuickAccessToolbar();
        private readonly BarItem expandCollapseItem = new BarButtonItem();
        private readonly Dictionary<BarItem, ToolStripItem> buttons = new Dictionary<BarItem, ToolStripItem>();
        private readonly Dictionary<ToolStripItem, BarItemLink> links = new Dictionary<ToolStripItem, BarItemLink>();
        private bool built;

        public RibbonControl()
        {
            Dock = DockStyle.Top;
            strip.Dock = DockStyle.Fill;
            strip.GripStyle = ToolStripGripStyle.Hidden;
            strip.ShowItemToolTips = false;
            strip.ImageScalingSize = new Size(32, 32);
            Controls.Add(strip);
        }

        public bool AllowKeyTips { get; set; }
        public bool AllowMdiChildButtons { get; set; }
        public bool AllowMinimizeRibbon { get; set; }
        public bool AllowTrimPageText { get; set; }
        public string ApplicationButtonKeyTip { get; set; }
        public string ApplicationButtonText { get; set; }
        public DefaultBoolean DrawGroupCaptions { get; set; }
        public bool DrawGroupsBorder { get; set; }
        public BarItem ExpandCollapseItem { get { return expandCollapseItem; } }
        public ImageList Images { get; set; }
        public ImageList LargeImages { get; set; }
        public RibbonBarItems Items { get { return items; } }
        public int MaxItemId { get; set; }
        public RibbonPageCollection Pages { get { return pages; } }
        public RepositoryItemCollection RepositoryItems { get { return repositoryItems; } }
        public RibbonControlStyle RibbonStyle { get; set; }
        public DefaultBoolean ShowApplicationButton { get; set; }
        public bool ShowCategoryInCaption { get; set; }
        public DefaultBoolean ShowExpandCollapseButton { get; set; }
        public DefaultBoolean ShowFullScreenButton { get; set; }
        public ShowPageHeadersMode ShowPageHeadersMode { get; set; }
        public bool ShowQatLocationSelector { get; set; }
        public bool ShowToolbarCustomizeItem { get; set; }
        public RibbonQuickAccessToolbar Toolbar { get { return toolbar; } }
        public RibbonQuickAccessToolbarLocation ToolbarLocation { get; set; }
        public ToolTipController ToolTipController { get; set; }
        public bool TransparentEditors { get; set; }

        /// <summary>The item link under a point of the ribbon, if any.</summary>
        public DevExpress.XtraBars.Ribbon.ViewInfo.RibbonHitInfo CalcHitInfo(Point point)
        {
            ToolStripItem button = strip.GetItemAt(strip.PointToClient(PointToScreen(point)));
            BarItemLink link = null;
            if (button != null) links.TryGetValue(button, out link);
            return new DevExpress.XtraBars.Ribbon.ViewInfo.RibbonHitInfo(link);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            Build();
        }

        private void Build()
        {
            // The strip is built only once, when the control is created, so pages, groups or links
            // added after that never appear; a DevExpress ribbon does show items added later.
            if (built) return;
            built = true;
            foreach (BarItem item in items) item.Ribbon = this;
            bool first = true;
            // Pages and groups give only the order and the separators: their Text is not shown,
            // and there are no page tabs or group captions as in a DevExpress ribbon.
            foreach (RibbonPage page in pages)
            {
                foreach (RibbonPageGroup group in page.Groups)
                {
                    if (!first) strip.Items.Add(new ToolStripSeparator());
                    first = false;
                    foreach (BarItemLink link in group.ItemLinks)
                    {
                        ToolStripItem button = CreateButton(link.Item);
                        links[button] = link;
                        buttons[link.Item] = button;
                        link.Item.Ribbon = this;
                        strip.Items.Add(button);
                        RefreshItem(link.Item);
                    }
                }
            }
        }

        private ToolStripItem CreateButton(BarItem item)
        {
            ToolStripItem button;
            BarListItem list = item as BarListItem;
            if (list != null)
            {
                ToolStripDropDownButton dropDown = new ToolStripDropDownButton();
                dropDown.DropDownOpening += delegate
                {
                    dropDown.DropDownItems.Clear();
                    for (int i = 0; i < list.Strings.Count; i++)
                    {
                        int index = i;
                        dropDown.DropDownItems.Add(list.Strings[i], null, delegate { list.PerformListItemClick(index); });
                    }
                };
                dropDown.DropDownItems.Add(string.Empty);
                button = dropDown;
            }
            else
            {
                BarButtonItem barButton = item as BarButtonItem;
                button = new ToolStripButton();
                if (barButton != null) button.Click += delegate { barButton.PerformClick(); };
            }
            button.Name = item.Name;
            button.TextImageRelation = TextImageRelation.ImageAboveText;
            button.ImageScaling = ToolStripItemImageScaling.SizeToFit;
            if (item.LargeGlyph != null) button.Image = item.LargeGlyph;
            else if (LargeImages != null && item.LargeImageIndex >= 0 && item.LargeImageIndex < LargeImages.Images.Count)
                button.Image = LargeImages.Images[item.LargeImageIndex];
            if (item.Alignment == BarItemLinkAlignment.Right) button.Alignment = ToolStripItemAlignment.Right;
            return button;
        }

        internal void RefreshItem(BarItem item)
        {
            ToolStripItem button;
            if (!buttons.TryGetValue(item, out button)) return;
            // Only Caption, Enabled and Visibility reach the button; ItemAppearance and LargeWidth
            // are stored but never applied, whereas DevExpress draws items with them.
            button.Text = item.Caption;
            button.Enabled = item.Enabled;
            button.Visible = item.Visibility != BarItemVisibility.Never;
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}

namespace DevExpress.XtraBars.Ribbon.ViewInfo
{
    public class RibbonHitInfo
    {
        internal RibbonHitInfo(BarItemLink item) { Item = item; }
        public BarItemLink Item { get; private set; }
        public bool InItem { get { return Item != null; } }
    }
}
