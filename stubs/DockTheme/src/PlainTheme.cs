// Stand-in for a DockPanelSuite theme package. DockPanelSuite 3.1.1 needs DockPanel.Theme set to a
// theme (its own DefaultTheme draws no tabs or captions), and no theme package is served for it.
// PlainTheme draws plain tabs, captions, auto-hide tabs and splitters with system colours, and gives
// plain drag indicators and a drag outline, so docked windows can be shown, switched, hidden, pinned,
// resized and dragged.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace DockTheme
{
    /// <summary>
    /// Supplies DockPanelSuite with a single nested factory class, one instance per extender slot,
    /// that builds every themed piece, all drawn with system colours and the menu font. The pane
    /// tab strip and the auto-hide strip rebuild their tab rectangles on every hit test, bounds
    /// query and paint (and, for the pane strip, every drag outline), so tab positions always
    /// follow the current tab texts and control size. Each tab is as wide as its measured text plus
    /// padding: 16 pixels and 1 pixel apart in panes, 12 pixels and 2 apart on the edges, with 8
    /// more between auto-hide panes. The drop indicators report the box under a screen point and
    /// highlight the one set as Status. The drag outline moves a translucent form over a quarter of
    /// a dock panel or half of a pane on the chosen side, the whole target for Fill, or the float
    /// bounds when there is no target.
    /// </summary>
    public class PlainTheme : ThemeBase
    {
        public PlainTheme()
        {
            Measures.SplitterSize = 4;
            Measures.AutoHideSplitterSize = 4;
            Extender.AutoHideStripFactory = new Factory();
            Extender.AutoHideWindowFactory = new Factory();
            Extender.DockIndicatorFactory = new Factory();
            Extender.DockOutlineFactory = new Factory();
            Extender.DockPaneCaptionFactory = new Factory();
            Extender.DockPaneSplitterControlFactory = new Factory();
            Extender.DockPaneStripFactory = new Factory();
            Extender.DockWindowFactory = new Factory();
            Extender.PaneIndicatorFactory = new Factory();
            Extender.PanelIndicatorFactory = new Factory();
            Extender.WindowSplitterControlFactory = new Factory();
        }

        private class Factory :
            DockPanelExtender.IAutoHideStripFactory,
            DockPanelExtender.IAutoHideWindowFactory,
            DockPanelExtender.IDockIndicatorFactory,
            DockPanelExtender.IDockOutlineFactory,
            DockPanelExtender.IDockPaneCaptionFactory,
            DockPanelExtender.IDockPaneSplitterControlFactory,
            DockPanelExtender.IDockPaneStripFactory,
            DockPanelExtender.IDockWindowFactory,
            DockPanelExtender.IPaneIndicatorFactory,
            DockPanelExtender.IPanelIndicatorFactory,
            DockPanelExtender.IWindowSplitterControlFactory
        {
            public AutoHideStripBase CreateAutoHideStrip(DockPanel panel) => new PlainAutoHideStrip(panel);
            public DockPanel.AutoHideWindowControl CreateAutoHideWindow(DockPanel panel) => new DockPanel.AutoHideWindowControl(panel);
            public DockPanel.DockDragHandler.DockIndicator CreateDockIndicator(DockPanel.DockDragHandler dockDragHandler) => new DockPanel.DockDragHandler.DockIndicator(dockDragHandler);
            public DockOutlineBase CreateDockOutline() => new PlainDockOutline();
            public DockPaneCaptionBase CreateDockPaneCaption(DockPane pane) => new PlainDockPaneCaption(pane);
            public DockPane.SplitterControlBase CreateSplitterControl(DockPane pane) => new PlainPaneSplitter(pane);
            public DockPaneStripBase CreateDockPaneStrip(DockPane pane) => new PlainDockPaneStrip(pane);
            public DockWindow CreateDockWindow(DockPanel dockPanel, DockState dockState) => new PlainDockWindow(dockPanel, dockState);
            public DockPanel.IPaneIndicator CreatePaneIndicator(ThemeBase theme) => new PlainPaneIndicator();
            public DockPanel.IPanelIndicator CreatePanelIndicator(DockStyle style, ThemeBase theme) => new PlainPanelIndicator(style);
            public SplitterBase CreateSplitterControl(ISplitterHost host) => new PlainWindowSplitter(host);
        }
    }

    internal class PlainDockWindow : DockWindow
    {
        public PlainDockWindow(DockPanel dockPanel, DockState dockState) : base(dockPanel, dockState)
        {
        }
    }

    /// <summary>
    /// Splitter between a docked side window and the rest; dragging it resizes the side.
    /// </summary>
    internal class PlainWindowSplitter : SplitterBase
    {
        private readonly ISplitterHost host;

        public PlainWindowSplitter(ISplitterHost host)
        {
            this.host = host;
            BackColor = SystemColors.ControlDark;
        }

        protected override int SplitterSize => host.IsDockWindow ? host.DockPanel.Theme.Measures.SplitterSize : host.DockPanel.Theme.Measures.AutoHideSplitterSize;

        protected override void StartDrag()
        {
            host.DockPanel.BeginDrag(host, host.DragControl.RectangleToScreen(Bounds));
        }
    }

    internal class PlainPaneSplitter : DockPane.SplitterControlBase
    {
        public PlainPaneSplitter(DockPane pane) : base(pane)
        {
            BackColor = SystemColors.ControlDark;
        }
    }

    /// <summary>
    /// Tabs of a pane: at the top for documents, at the bottom for tool windows with more than one window.
    /// </summary>
    internal class PlainDockPaneStrip : DockPaneStripBase
    {
        private readonly List<Rectangle> tabBounds = new List<Rectangle>();

        public PlainDockPaneStrip(DockPane pane) : base(pane)
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            Font = SystemFonts.MenuFont;
        }

        protected override int MeasureHeight() => Font.Height + 8;

        /// <summary>
        /// Empty in this stub, so a tab that lies past the strip's edge is never brought into view,
        /// and tabs are never scrolled; the DockPanelSuite VS themes scroll their document tab
        /// strip here to show the given tab.
        /// </summary>
        protected override void EnsureTabVisible(IDockContent content)
        {
        }

        private void LayoutTabs()
        {
            tabBounds.Clear();
            int x = 2;
            bool top = Appearance == DockPane.AppearanceStyle.Document;
            for (int i = 0; i < Tabs.Count; i++)
            {
                int w = TextRenderer.MeasureText(Tabs[i].Content.DockHandler.TabText ?? string.Empty, Font).Width + 16;
                tabBounds.Add(new Rectangle(x, top ? 2 : 0, w, Height - 2));
                x += w + 1;
            }
        }

        protected override int HitTest(Point point)
        {
            LayoutTabs();
            for (int i = 0; i < tabBounds.Count; i++)
            {
                if (tabBounds[i].Contains(point))
                {
                    return i;
                }
            }
            return -1;
        }

        protected override Rectangle GetTabBounds(Tab tab)
        {
            LayoutTabs();
            int i = Tabs.IndexOf(tab);
            return i >= 0 && i < tabBounds.Count ? tabBounds[i] : Rectangle.Empty;
        }

        public override GraphicsPath GetOutline(int index)
        {
            LayoutTabs();
            var path = new GraphicsPath();
            path.AddRectangle(DockPane.RectangleToScreen(DockPane.ClientRectangle));
            if (index >= 0 && index < tabBounds.Count)
            {
                path.AddRectangle(RectangleToScreen(tabBounds[index]));
            }
            return path;
        }

        protected override void OnRefreshChanges()
        {
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(SystemColors.Control);
            LayoutTabs();
            for (int i = 0; i < tabBounds.Count; i++)
            {
                IDockContent content = Tabs[i].Content;
                bool active = content == DockPane.ActiveContent;
                Rectangle r = tabBounds[i];
                using (var brush = new SolidBrush(active ? (DockPane.IsActivated ? SystemColors.Highlight : SystemColors.Window) : SystemColors.ControlLight))
                {
                    e.Graphics.FillRectangle(brush, r);
                }
                e.Graphics.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
                Color textColor = active && DockPane.IsActivated ? SystemColors.HighlightText : SystemColors.ControlText;
                TextRenderer.DrawText(e.Graphics, content.DockHandler.TabText, Font, r, textColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            }
        }
    }

    /// <summary>
    /// Caption of a tool window pane: its title, a button that hides it to the side (or pins it back)
    /// and a close button.
    /// </summary>
    internal class PlainDockPaneCaption : DockPaneCaptionBase
    {
        private readonly Button buttonClose;
        private readonly Button buttonAutoHide;

        public PlainDockPaneCaption(DockPane pane) : base(pane)
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            Font = SystemFonts.MenuFont;

            buttonClose = NewButton("X");
            buttonClose.Click += (s, e) => DockPane.CloseActiveContent();
            buttonAutoHide = NewButton("-");
            buttonAutoHide.Click += (s, e) =>
            {
                DockPane.DockState = DockHelper.ToggleAutoHideState(DockPane.DockState);
                if (DockHelper.IsDockStateAutoHide(DockPane.DockState))
                {
                    DockPane.DockPanel.ActiveAutoHideContent = null;
                }
            };
            Controls.Add(buttonAutoHide);
            Controls.Add(buttonClose);
        }

        private Button NewButton(string text)
        {
            var b = new Button();
            b.Text = text;
            b.FlatStyle = FlatStyle.Flat;
            b.FlatAppearance.BorderSize = 0;
            b.TabStop = false;
            b.Dock = DockStyle.Right;
            b.Width = Font.Height + 6;
            return b;
        }

        protected override int MeasureHeight() => Font.Height + 6;

        protected override void OnRefreshChanges()
        {
            buttonClose.Visible = DockPane.ActiveContent != null && DockPane.ActiveContent.DockHandler.CloseButtonVisible;
            buttonAutoHide.Visible = !DockPane.IsFloat;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Color back = DockPane.IsActivated ? SystemColors.ActiveCaption : SystemColors.InactiveCaption;
            Color fore = DockPane.IsActivated ? SystemColors.ActiveCaptionText : SystemColors.InactiveCaptionText;
            e.Graphics.Clear(back);
            var r = new Rectangle(4, 0, Width - 8 - 2 * (Font.Height + 6), Height);
            TextRenderer.DrawText(e.Graphics, DockPane.CaptionText, Font, r, fore, TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
        }
    }

    /// <summary>
    /// Tabs along the edges for auto-hidden windows; pointing at or clicking a tab slides its window out.
    /// </summary>
    internal class PlainAutoHideStrip : AutoHideStripBase
    {
        private static readonly DockState[] States = { DockState.DockTopAutoHide, DockState.DockBottomAutoHide, DockState.DockLeftAutoHide, DockState.DockRightAutoHide };

        private readonly Dictionary<IDockContent, Rectangle> tabBounds = new Dictionary<IDockContent, Rectangle>();

        public PlainAutoHideStrip(DockPanel panel) : base(panel)
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            Font = SystemFonts.MenuFont;
            BackColor = SystemColors.ControlLight;
        }

        protected override int MeasureHeight() => Font.Height + 8;

        private void LayoutTabs()
        {
            tabBounds.Clear();
            foreach (DockState state in States)
            {
                Rectangle strip = GetTabStripRectangle(state);
                bool vertical = state == DockState.DockLeftAutoHide || state == DockState.DockRightAutoHide;
                int offset = 0;
                foreach (Pane pane in GetPanes(state))
                {
                    foreach (Tab tab in pane.AutoHideTabs)
                    {
                        int length = TextRenderer.MeasureText(tab.Content.DockHandler.TabText ?? string.Empty, Font).Width + 12;
                        tabBounds[tab.Content] = vertical
                            ? new Rectangle(strip.X, strip.Y + offset, strip.Width, length)
                            : new Rectangle(strip.X + offset, strip.Y, length, strip.Height);
                        offset += length + 2;
                    }
                    offset += 8;
                }
            }
        }

        protected override IDockContent HitTest(Point point)
        {
            LayoutTabs();
            foreach (var pair in tabBounds)
            {
                if (pair.Value.Contains(point))
                {
                    return pair.Key;
                }
            }
            return null;
        }

        protected override Rectangle GetTabBounds(Tab tab)
        {
            LayoutTabs();
            Rectangle r;
            return tabBounds.TryGetValue(tab.Content, out r) ? r : Rectangle.Empty;
        }

        protected override void OnRefreshChanges()
        {
            Invalidate();
        }

        /// <summary>
        /// The strip covers the whole dock panel and relies on its Region to leave the docked windows
        /// visible; where a Region does not clip a child window (Mono), the strip is kept behind them.
        /// The docked windows never overlap the tab strips, so the tabs stay visible.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (Parent != null && Parent.Controls.GetChildIndex(this) != Parent.Controls.Count - 1)
            {
                Parent.Controls.SetChildIndex(this, Parent.Controls.Count - 1);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            LayoutTabs();
            foreach (DockState state in States)
            {
                using (var brush = new SolidBrush(BackColor))
                {
                    e.Graphics.FillRectangle(brush, GetTabStripRectangle(state));
                }
            }
            using (var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                foreach (var pair in tabBounds)
                {
                    Rectangle r = pair.Value;
                    e.Graphics.FillRectangle(SystemBrushes.Control, r);
                    e.Graphics.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
                    if (r.Height > r.Width)
                    {
                        // Side tabs: the text runs downwards.
                        GraphicsState state = e.Graphics.Save();
                        e.Graphics.TranslateTransform(r.Right, r.Top);
                        e.Graphics.RotateTransform(90);
                        e.Graphics.DrawString(pair.Key.DockHandler.TabText, Font, SystemBrushes.ControlText, new RectangleF(0, 0, r.Height, r.Width), format);
                        e.Graphics.Restore(state);
                    }
                    else
                    {
                        e.Graphics.DrawString(pair.Key.DockHandler.TabText, Font, SystemBrushes.ControlText, r, format);
                    }
                }
            }
        }
    }

    /// <summary>
    /// While a window is dragged, a translucent box shows where it would land.
    /// </summary>
    internal class PlainDockOutline : DockOutlineBase
    {
        private readonly DragForm dragForm;

        public PlainDockOutline()
        {
            dragForm = new DragForm();
            dragForm.BackColor = SystemColors.Highlight;
            dragForm.Opacity = 0.4;
            dragForm.Bounds = Rectangle.Empty;
        }

        protected override void OnShow()
        {
            Rectangle r;
            if (DockTo == null)
            {
                r = FloatWindowBounds;
            }
            else
            {
                Rectangle target = DockTo.RectangleToScreen(DockTo.ClientRectangle);
                int w = DockTo is DockPanel ? target.Width / 4 : target.Width / 2;
                int h = DockTo is DockPanel ? target.Height / 4 : target.Height / 2;
                switch (Dock)
                {
                    case DockStyle.Left: r = new Rectangle(target.X, target.Y, w, target.Height); break;
                    case DockStyle.Right: r = new Rectangle(target.Right - w, target.Y, w, target.Height); break;
                    case DockStyle.Top: r = new Rectangle(target.X, target.Y, target.Width, h); break;
                    case DockStyle.Bottom: r = new Rectangle(target.X, target.Bottom - h, target.Width, h); break;
                    default: r = target; break;
                }
            }
            dragForm.Bounds = r;
            if (!dragForm.Visible)
            {
                dragForm.Show(false);
            }
        }

        protected override void OnClose()
        {
            dragForm.Close();
        }
    }

    /// <summary>
    /// Drop target at an edge of the dock panel: a small box that the pointer is dropped on.
    /// </summary>
    internal class PlainPanelIndicator : Label, DockPanel.IPanelIndicator
    {
        private readonly DockStyle dockStyle;
        private DockStyle status = DockStyle.None;

        public PlainPanelIndicator(DockStyle dockStyle)
        {
            this.dockStyle = dockStyle;
            Size = new Size(28, 28);
            BorderStyle = BorderStyle.FixedSingle;
            BackColor = SystemColors.Window;
            TextAlign = ContentAlignment.MiddleCenter;
            Text = dockStyle == DockStyle.Left ? "<" : dockStyle == DockStyle.Right ? ">" : dockStyle == DockStyle.Top ? "^" : dockStyle == DockStyle.Bottom ? "v" : "o";
        }

        public DockStyle Status
        {
            get { return status; }
            set
            {
                status = value;
                BackColor = status == DockStyle.None ? SystemColors.Window : SystemColors.Highlight;
            }
        }

        public DockStyle HitTest(Point pt) => Visible && ClientRectangle.Contains(PointToClient(pt)) ? dockStyle : DockStyle.None;
    }

    /// <summary>
    /// Drop target over a pane: a cross of five boxes (left, top, right, bottom, centre).
    /// </summary>
    internal class PlainPaneIndicator : Control, DockPanel.IPaneIndicator
    {
        private const int Cell = 28;
        private DockStyle status = DockStyle.None;

        public PlainPaneIndicator()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
            Size = new Size(Cell * 3, Cell * 3);
            Region = new Region(DisplayingGraphicsPath);
        }

        private static readonly KeyValuePair<DockStyle, Rectangle>[] Cells =
        {
            new KeyValuePair<DockStyle, Rectangle>(DockStyle.Left, new Rectangle(0, Cell, Cell, Cell)),
            new KeyValuePair<DockStyle, Rectangle>(DockStyle.Top, new Rectangle(Cell, 0, Cell, Cell)),
            new KeyValuePair<DockStyle, Rectangle>(DockStyle.Right, new Rectangle(Cell * 2, Cell, Cell, Cell)),
            new KeyValuePair<DockStyle, Rectangle>(DockStyle.Bottom, new Rectangle(Cell, Cell * 2, Cell, Cell)),
            new KeyValuePair<DockStyle, Rectangle>(DockStyle.Fill, new Rectangle(Cell, Cell, Cell, Cell)),
        };

        public GraphicsPath DisplayingGraphicsPath
        {
            get
            {
                var path = new GraphicsPath();
                foreach (var c in Cells)
                {
                    path.AddRectangle(c.Value);
                }
                return path;
            }
        }

        public DockStyle Status
        {
            get { return status; }
            set
            {
                status = value;
                Invalidate();
            }
        }

        public DockStyle HitTest(Point pt)
        {
            if (!Visible)
            {
                return DockStyle.None;
            }
            Point p = PointToClient(pt);
            foreach (var c in Cells)
            {
                if (c.Value.Contains(p))
                {
                    return c.Key;
                }
            }
            return DockStyle.None;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            foreach (var c in Cells)
            {
                e.Graphics.FillRectangle(c.Key == status ? SystemBrushes.Highlight : SystemBrushes.Window, c.Value);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, c.Value.X, c.Value.Y, c.Value.Width - 1, c.Value.Height - 1);
            }
        }
    }
}
