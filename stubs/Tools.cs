// Stands in for Syncfusion's Windows Forms tools (namespace Syncfusion.Windows.Forms.Tools), written
// only from what this program's callers use: a tab control with tab pages, a tree with check
// boxes, and a splash window.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Tab control on the Windows Forms one. With a TabStyle renderer (TabRendererDockingWhidbey)
    /// the tabs are drawn by that renderer, in TabPanelBackColor and ActiveTabFont.
    /// </summary>
    public class TabControlAdv : TabControl, ISupportInitialize
    {
        private Font activeTabFont;
        private Color tabPanelBackColor = SystemColors.Control;
        private Type tabStyle;
        private TabRendererDockingWhidbey renderer;

        public Font ActiveTabFont
        {
            get { return activeTabFont ?? Font; }
            set { activeTabFont = value; Invalidate(); }
        }

        public Color TabPanelBackColor
        {
            get { return tabPanelBackColor; }
            set { tabPanelBackColor = value; Invalidate(); }
        }

        public Type TabStyle
        {
            get { return tabStyle; }
            set
            {
                tabStyle = value;
                renderer = value != null && typeof(TabRendererDockingWhidbey).IsAssignableFrom(value)
                    ? (TabRendererDockingWhidbey)Activator.CreateInstance(value)
                    : null;
                DrawMode = renderer != null ? TabDrawMode.OwnerDrawFixed : TabDrawMode.Normal;
                Invalidate();
            }
        }

        public void BeginInit()
        {
            SuspendLayout();
        }

        public void EndInit()
        {
            ResumeLayout(true);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (renderer != null && e.Index >= 0 && e.Index < TabPages.Count)
            {
                renderer.DrawTab(e.Graphics, e.Bounds, TabPages[e.Index], e.Index == SelectedIndex, this);
            }
            base.OnDrawItem(e);
        }
    }

    /// <summary>Flat tab look: inactive tabs in the panel colour, the active tab in its page colour and font.</summary>
    public class TabRendererDockingWhidbey
    {
        internal void DrawTab(Graphics g, Rectangle bounds, TabPage page, bool active, TabControlAdv owner)
        {
            using (Brush back = new SolidBrush(active ? page.BackColor : owner.TabPanelBackColor))
            {
                g.FillRectangle(back, bounds);
            }
            Rectangle textBounds = bounds;
            TabPageAdv pageAdv = page as TabPageAdv;
            if (pageAdv != null && pageAdv.Image != null)
            {
                Size size = pageAdv.ImageSize;
                g.DrawImage(pageAdv.Image, new Rectangle(bounds.Left + 3, bounds.Top + (bounds.Height - size.Height) / 2, size.Width, size.Height));
                textBounds = new Rectangle(bounds.Left + size.Width + 3, bounds.Top, bounds.Width - size.Width - 3, bounds.Height);
            }
            TextRenderer.DrawText(g, page.Text, active ? owner.ActiveTabFont : owner.Font, textBounds, page.ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }
    }

    public class TabPageAdv : TabPage
    {
        private Image image;
        private Size imageSize = new Size(16, 16);
        private bool themesEnabled;

        // Drawn before the tab's text when the tab control has a TabStyle renderer.
        public Image Image
        {
            get { return image; }
            set { image = value; InvalidateTabs(); }
        }

        public Size ImageSize
        {
            get { return imageSize; }
            set { imageSize = value; InvalidateTabs(); }
        }

        public bool ThemesEnabled
        {
            get { return themesEnabled; }
            set { themesEnabled = value; InvalidateTabs(); }
        }

        private void InvalidateTabs()
        {
            if (Parent != null) Parent.Invalidate();
        }
    }

    /// <summary>
    /// Tree with check boxes on the Windows Forms tree. Its nodes are TreeNodeAdv; CheckedNodes
    /// lists every checked node at any depth, in tree order.
    /// </summary>
    public class TreeViewAdv : TreeView
    {
        public TreeViewAdv()
        {
            CheckBoxes = true;
            ShowNodeToolTips = true;
            Nodes = new TreeNodeAdvCollection(base.Nodes);
        }

        public new TreeNodeAdvCollection Nodes { get; private set; }

        public ArrayList CheckedNodes
        {
            get
            {
                ArrayList list = new ArrayList();
                AddChecked(Nodes, list);
                return list;
            }
        }

        // Raised before a node opens; setting Cancel keeps it closed.
        public new event EventHandler<TreeViewAdvCancelableNodeEventArgs> BeforeExpand;

        private static void AddChecked(TreeNodeAdvCollection nodes, ArrayList list)
        {
            for (int i = 0; i < nodes.Count; i++)
            {
                if (nodes[i].Checked) list.Add(nodes[i]);
                AddChecked(nodes[i].Nodes, list);
            }
        }

        protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
            TreeViewAdvCancelableNodeEventArgs args = new TreeViewAdvCancelableNodeEventArgs(e.Node as TreeNodeAdv);
            args.Cancel = e.Cancel;
            if (BeforeExpand != null) BeforeExpand(this, args);
            e.Cancel = args.Cancel;
            base.OnBeforeExpand(e);
        }

        // The Windows Forms tree shows a box on every node; a node without ShowCheckBox cannot be
        // ticked by the user.
        protected override void OnBeforeCheck(TreeViewCancelEventArgs e)
        {
            TreeNodeAdv node = e.Node as TreeNodeAdv;
            if (node != null && !node.ShowCheckBox && (e.Action == TreeViewAction.ByMouse || e.Action == TreeViewAction.ByKeyboard))
            {
                e.Cancel = true;
            }
            base.OnBeforeCheck(e);
        }
    }

    public class TreeNodeAdv : TreeNode
    {
        public TreeNodeAdv(string text)
            : base(text)
        {
            Nodes = new TreeNodeAdvCollection(base.Nodes);
        }

        public new TreeNodeAdvCollection Nodes { get; private set; }

        // Shown as the node's tool tip.
        public string HelpText
        {
            get { return ToolTipText; }
            set { ToolTipText = value; }
        }

        public bool ShowCheckBox { get; set; }

        // Closes this node and every node below it.
        public void CollapseAll()
        {
            Collapse(false);
        }
    }

    /// <summary>The child nodes of a tree or node, as TreeNodeAdv.</summary>
    public class TreeNodeAdvCollection
    {
        private readonly TreeNodeCollection nodes;

        internal TreeNodeAdvCollection(TreeNodeCollection nodes)
        {
            this.nodes = nodes;
        }

        public int Count
        {
            get { return nodes.Count; }
        }

        public TreeNodeAdv this[int index]
        {
            get { return (TreeNodeAdv)nodes[index]; }
        }

        public void Add(TreeNodeAdv node)
        {
            nodes.Add(node);
        }

        public void Clear()
        {
            nodes.Clear();
        }
    }

    public class TreeViewAdvCancelableNodeEventArgs : CancelEventArgs
    {
        internal TreeViewAdvCancelableNodeEventArgs(TreeNodeAdv node)
        {
            Node = node;
        }

        public TreeNodeAdv Node { get; private set; }
    }

    /// <summary>
    /// Shows SplashImage in a borderless window centred over HostForm for TimerInterval
    /// milliseconds, without stopping the caller.
    /// </summary>
    public class SplashControl : Component
    {
        private int timerInterval = 2000;

        public bool AutoMode { get; set; }

        public Icon FormIcon { get; set; }

        public Form HostForm { get; set; }

        public bool ShowAnimation { get; set; }

        public Image SplashImage { get; set; }

        public int TimerInterval
        {
            get { return timerInterval; }
            set { timerInterval = value; }
        }

        // topMost: keep the splash window above other windows while it shows.
        public void ShowSplash(bool topMost)
        {
            Form splash = new Form();
            splash.FormBorderStyle = FormBorderStyle.None;
            splash.ShowInTaskbar = false;
            splash.TopMost = topMost;
            splash.BackgroundImage = SplashImage;
            splash.BackgroundImageLayout = ImageLayout.Center;
            splash.ClientSize = SplashImage.Size;
            if (FormIcon != null) splash.Icon = FormIcon;
            if (HostForm != null && HostForm.Visible)
            {
                Rectangle host = HostForm.Bounds;
                splash.StartPosition = FormStartPosition.Manual;
                splash.Location = new Point(host.Left + (host.Width - splash.Width) / 2, host.Top + (host.Height - splash.Height) / 2);
            }
            else
            {
                splash.StartPosition = FormStartPosition.CenterScreen;
            }

            Timer timer = new Timer();
            timer.Interval = TimerInterval;
            timer.Tick += delegate
            {
                timer.Stop();
                timer.Dispose();
                splash.Close();
                splash.Dispose();
            };
            if (HostForm != null && HostForm.Visible)
            {
                splash.Show(HostForm);
            }
            else
            {
                splash.Show();
            }
            // Paint now: the caller usually goes on working on this thread.
            splash.Refresh();
            timer.Start();
        }
    }
}
