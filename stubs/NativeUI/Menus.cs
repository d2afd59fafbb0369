// Replaces NativeUI: a small working menu library written from the mod's calls. The visible menu is
// worked from the frontend controls and drawn as text through the stand-in's screen.
using System.Collections.Generic;
using System.Linq;
using System.Text;
using GTA;

namespace NativeUI
{
    public delegate void ItemSelectEvent(UIMenu sender, UIMenuItem selectedItem, int index);
    public delegate void ItemListEvent(UIMenu sender, UIMenuListItem listItem, int newIndex);

    public class UIMenuItem
    {
        private string rightLabel;

        public UIMenuItem(string text, string description)
        {
            Text = text;
            Description = description;
        }

        public string Text { get; }
        public string Description { get; }
        public bool Enabled { get; set; } = true;

        /// <summary>
        /// Unlike NativeUI, which draws the right label as separate right-aligned text, the right
        /// label here is only appended to the item's text in brackets.
        /// </summary>
        public void SetRightLabel(string label) => rightLabel = label;

        internal virtual string Label => rightLabel == null ? Text : Text + " [" + rightLabel + "]";
    }

    public class UIMenuListItem : UIMenuItem
    {
        private readonly List<dynamic> items;

        public UIMenuListItem(string text, List<dynamic> items, int index, string description) : base(text, description)
        {
            this.items = items;
            Index = index;
        }

        public int Index { get; private set; }

        internal override string Label => Text + " < " + (object)items[Index] + " >";

        // Left and Right go round the values.
        internal void Move(int by) => Index = (Index + by + items.Count) % items.Count;
    }

    public class UIMenu
    {
        internal readonly string title, subtitle;
        private int index;
        internal UIMenu parent;
        internal readonly Dictionary<UIMenuItem, UIMenu> children = new Dictionary<UIMenuItem, UIMenu>();

        public UIMenu(string title, string subtitle)
        {
            this.title = title;
            this.subtitle = subtitle;
        }

        public List<UIMenuItem> MenuItems { get; } = new List<UIMenuItem>();
        public bool Visible { get; set; }

        public event ItemSelectEvent OnItemSelect;
        public event ItemListEvent OnListChange;

        public void AddItem(UIMenuItem item) => MenuItems.Add(item);
        public void RefreshIndex() => index = 0;

        /// <summary>
        /// Unlike NativeUI, this reads only the frontend controls: there is no mouse input and no
        /// sounds play.
        /// </summary>
        internal void Process()
        {
            int count = MenuItems.Count;
            if (count == 0) return;
            index %= count;
            UIMenuItem item = MenuItems[index];
            if (Game.IsControlJustPressed(Control.FrontendUp)) index = (index + count - 1) % count;
            else if (Game.IsControlJustPressed(Control.FrontendDown)) index = (index + 1) % count;
            else if (item is UIMenuListItem list && (Game.IsControlJustPressed(Control.FrontendLeft) || Game.IsControlJustPressed(Control.FrontendRight)))
            {
                list.Move(Game.IsControlJustPressed(Control.FrontendLeft) ? -1 : 1);
                OnListChange?.Invoke(this, list, list.Index);
            }
            else if (Game.IsControlJustPressed(Control.FrontendAccept))
            {
                if (children.TryGetValue(item, out UIMenu child))
                {
                    Visible = false;
                    child.Visible = true;
                }
                else if (item.Enabled) OnItemSelect?.Invoke(this, item, index);
            }
            else if (Game.IsControlJustPressed(Control.FrontendCancel))
            {
                Visible = false;
                if (parent != null) parent.Visible = true;
            }
        }

        /// <summary>
        /// Produces the menu as plain text lines, with &gt; before the current item and disabled
        /// items tagged, and passes them to Host.DrawMenu; NativeUI draws sprites and text on the
        /// screen instead.
        /// </summary>
        internal string Draw()
        {
            StringBuilder text = new StringBuilder("[menu] " + title + " / " + subtitle);
            for (int i = 0; i < MenuItems.Count; i++)
            {
                text.Append("\n " + (i == index ? "> " : "  ") + MenuItems[i].Label + (MenuItems[i].Enabled ? "" : " (disabled)"));
            }
            return text.ToString();
        }
    }

    public class MenuPool
    {
        private readonly List<UIMenu> menus = new List<UIMenu>();

        public void Add(UIMenu menu) => menus.Add(menu);

        // A new menu, opened by a new item of the parent.
        public UIMenu AddSubMenu(UIMenu parent, string text, string description)
        {
            UIMenuItem item = new UIMenuItem(text, description);
            UIMenu menu = new UIMenu(parent.title, text) { parent = parent };
            parent.AddItem(item);
            parent.children[item] = menu;
            Add(menu);
            return menu;
        }

        public void ProcessMenus()
        {
            menus.FirstOrDefault(m => m.Visible)?.Process();
            UIMenu visible = menus.FirstOrDefault(m => m.Visible);
            if (visible != null) Host.DrawMenu(visible.Draw());
        }

        public void CloseAllMenus()
        {
            foreach (UIMenu menu in menus) menu.Visible = false;
        }
    }
}
