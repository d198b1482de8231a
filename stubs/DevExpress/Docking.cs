// Stand-in for the DevExpress WinForms controls (dock manager and dock panels), built on
// System.Windows.Forms. Dock panels are plain panels docked to a form edge; the dock manager
// keeps its root panels and the "top z-index" controls (bars, menus, status bars) outermost,
// and a panel's caption is shown on mouse hover when the layout manager's hover helper allows it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Docking.Helpers;

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle { Float = 0, Top = 1, Bottom = 2, Left = 3, Right = 4, Fill = 5 }

    public class DockingOptions
    {
        public DockingOptions() { ShowCloseButton = true; }

        /// <summary>Panel captions stay hidden and appear while the mouse is over the panel
        /// (when the hover helper's CanShowCaption allows it).</summary>
        public bool ShowCaptionOnMouseHover { get; set; }

        /// <summary>A close button on panel captions; it hides the panel.</summary>
        public bool ShowCloseButton { get; set; }
    }

    public class DockPanelCollection : IEnumerable<DockPanel>
    {
        readonly List<DockPanel> list = new List<DockPanel>();
        readonly DockManager manager;

        internal DockPanelCollection(DockManager manager) { this.manager = manager; }

        public int Count { get { return list.Count; } }

        public DockPanel this[int index] { get { return list[index]; } }

        public void Add(DockPanel panel)
        {
            if (panel == null || list.Contains(panel)) return;
            list.Add(panel);
            panel.DockManager = manager;
        }

        public void AddRange(DockPanel[] panels)
        {
            if (panels == null) return;
            foreach (DockPanel p in panels) Add(p);
        }

        public IEnumerator<DockPanel> GetEnumerator() { return list.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    /// <summary>The containers that hold auto-hidden panels, one per form edge at most.</summary>
    public class AutoHideContainerCollection : IEnumerable<AutoHideContainer>
    {
        readonly List<AutoHideContainer> list = new List<AutoHideContainer>();

        /// <summary>The container on that edge, or null when no panel is auto-hidden there.</summary>
        public AutoHideContainer this[DockingStyle dock]
        {
            get
            {
                foreach (AutoHideContainer c in list) if (c.Position == dock) return c;
                return null;
            }
        }

        public int Count { get { return list.Count; } }

        internal void Add(AutoHideContainer container) { list.Add(container); }

        public IEnumerator<AutoHideContainer> GetEnumerator() { return list.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    /// <summary>A strip on a form edge holding auto-hidden dock panels.</summary>
    public class AutoHideContainer : Panel
    {
        public AutoHideContainer() { }

        internal AutoHideContainer(DockingStyle position) { Position = position; }

        public DockingStyle Position { get; internal set; }
    }

    /// <summary>The control inside a dock panel that holds the panel's content (fills the panel).</summary>
    public class ControlContainer : Panel
    {
        public ControlContainer() { }
    }

    /// <summary>A panel docked to a form edge, with an optional caption bar showing its Text.</summary>
    public class DockPanel : Panel
    {
        readonly AppearanceObject appearance = new AppearanceObject();
        readonly Panel caption;
        readonly Label captionText;
        readonly Button closeButton;
        DockingStyle dock = DockingStyle.Float;
        DockManager manager;
        bool hovering;

        public DockPanel()
        {
            caption = new Panel { Dock = DockStyle.Top, Height = 20, BackColor = Color.FromArgb(90, 90, 100), Visible = false };
            captionText = new Label { Dock = DockStyle.Fill, ForeColor = Color.White, TextAlign = ContentAlignment.MiddleLeft, Padding = new Padding(4, 0, 0, 0) };
            closeButton = new Button { Dock = DockStyle.Right, Width = 22, Text = "x", FlatStyle = FlatStyle.Flat, ForeColor = Color.White, TabStop = false };
            closeButton.FlatAppearance.BorderSize = 0;
            closeButton.Click += delegate { Visible = false; };
            caption.Controls.Add(captionText);
            caption.Controls.Add(closeButton);
            Controls.Add(caption);
            ID = Guid.NewGuid();
        }

        public AppearanceObject Appearance { get { return appearance; } }

        public Guid ID { get; set; }

        /// <summary>The size the panel takes when docked.</summary>
        public Size OriginalSize { get; set; }

        public new DockingStyle Dock
        {
            get { return dock; }
            set
            {
                dock = value;
                switch (value)
                {
                    case DockingStyle.Top: base.Dock = DockStyle.Top; break;
                    case DockingStyle.Bottom: base.Dock = DockStyle.Bottom; break;
                    case DockingStyle.Left: base.Dock = DockStyle.Left; break;
                    case DockingStyle.Right: base.Dock = DockStyle.Right; break;
                    case DockingStyle.Fill: base.Dock = DockStyle.Fill; break;
                    default: base.Dock = DockStyle.None; break;
                }
            }
        }

        /// <summary>The dock manager that owns the panel (set when it is added to RootPanels).</summary>
        public DockManager DockManager
        {
            get { return manager; }
            internal set { manager = value; UpdateCaption(); }
        }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; captionText.Text = value; }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is ControlContainer)
            {
                e.Control.Dock = DockStyle.Fill;
                e.Control.BringToFront();
                HookHover(e.Control);
            }
        }

        void HookHover(Control c)
        {
            c.MouseEnter += delegate { SetHover(true); };
            c.MouseLeave += delegate { SetHover(ClientRectangle.Contains(PointToClient(Cursor.Position))); };
            c.ControlAdded += delegate (object s, ControlEventArgs e) { HookHover(e.Control); };
            foreach (Control child in c.Controls) HookHover(child);
        }

        protected override void OnMouseEnter(EventArgs e) { base.OnMouseEnter(e); SetHover(true); }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            SetHover(ClientRectangle.Contains(PointToClient(Cursor.Position)));
        }

        void SetHover(bool value)
        {
            if (hovering == value) return;
            hovering = value;
            UpdateCaption();
        }

        void UpdateCaption()
        {
            bool show;
            if (manager == null) show = false;
            else if (!manager.DockingOptions.ShowCaptionOnMouseHover) show = true;
            else show = hovering && manager.LayoutManager.HoverHelper.CanShowCaption(this);
            closeButton.Visible = manager != null && manager.DockingOptions.ShowCloseButton;
            if (caption.Visible != show) caption.Visible = show;
        }

        internal void ApplyAppearance()
        {
            if (appearance.Options.UseBackColor && !appearance.BackColor.IsEmpty && BackColor != appearance.BackColor)
                BackColor = appearance.BackColor;
            UpdateCaption();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            ApplyAppearance();
        }
    }

    /// <summary>Keeps a form's dock panels; creates the layout manager (overridable) that supplies
    /// the caption hover helper.</summary>
    public class DockManager : Component, ISupportInitialize
    {
        readonly DockingOptions dockingOptions = new DockingOptions();
        readonly DockPanelCollection rootPanels;
        readonly AutoHideContainerCollection autoHideContainers = new AutoHideContainerCollection();
        readonly StringCollection topZIndexControls = new StringCollection();
        ContainerControl form;
        DockLayoutManager layoutManager;
        int initCount;

        public DockManager() { rootPanels = new DockPanelCollection(this); }

        public DockManager(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        public DockManager(ContainerControl form) : this() { Form = form; }

        public DockingOptions DockingOptions { get { return dockingOptions; } }

        public DockPanelCollection RootPanels { get { return rootPanels; } }

        public AutoHideContainerCollection AutoHideContainers { get { return autoHideContainers; } }

        /// <summary>Type names (full names) of controls kept outside the dock panels (docked first).</summary>
        public StringCollection TopZIndexControls { get { return topZIndexControls; } }

        /// <summary>The form (or container) whose edges the panels dock to.</summary>
        public ContainerControl Form
        {
            get { return form; }
            set
            {
                form = value;
                if (initCount == 0) ApplyLayout();
            }
        }

        protected virtual DockLayoutManager CreateLayoutManager() { return new DockLayoutManager(this); }

        internal DockLayoutManager LayoutManager
        {
            get
            {
                if (layoutManager == null) layoutManager = CreateLayoutManager() ?? new DockLayoutManager(this);
                return layoutManager;
            }
        }

        void ISupportInitialize.BeginInit() { initCount++; }

        void ISupportInitialize.EndInit()
        {
            if (initCount > 0) initCount--;
            if (initCount == 0) ApplyLayout();
        }

        void ApplyLayout()
        {
            if (form == null) return;
            foreach (DockPanel p in rootPanels) p.ApplyAppearance();
            List<Control> top = new List<Control>();
            foreach (Control c in form.Controls)
                if (IsTopZIndex(c)) top.Add(c);
            // Sending to the back of the z-order makes WinForms dock these first, i.e. outermost.
            foreach (Control c in top) c.SendToBack();
        }

        bool IsTopZIndex(Control c)
        {
            for (Type t = c.GetType(); t != null && t != typeof(Control); t = t.BaseType)
                if (topZIndexControls.Contains(t.FullName)) return true;
            return false;
        }
    }
}

namespace DevExpress.XtraBars.Docking.Helpers
{
    /// <summary>The dock manager's layout helper; supplies the caption hover helper (overridable).</summary>
    public class DockLayoutManager
    {
        readonly DevExpress.XtraBars.Docking.DockManager manager;
        CaptionMouseHoverHelper hoverHelper;

        public DockLayoutManager(DevExpress.XtraBars.Docking.DockManager manager) { this.manager = manager; }

        public DevExpress.XtraBars.Docking.DockManager DockManager { get { return manager; } }

        protected virtual CaptionMouseHoverHelper CreateCaptionMouseHoverHelper() { return new CaptionMouseHoverHelper(this); }

        internal CaptionMouseHoverHelper HoverHelper
        {
            get
            {
                if (hoverHelper == null) hoverHelper = CreateCaptionMouseHoverHelper() ?? new CaptionMouseHoverHelper(this);
                return hoverHelper;
            }
        }
    }

    /// <summary>Decides whether a docked panel shows its caption while the mouse is over it.</summary>
    public class CaptionMouseHoverHelper
    {
        readonly DockLayoutManager manager;

        public CaptionMouseHoverHelper(DockLayoutManager manager) { this.manager = manager; }

        public DockLayoutManager LayoutManager { get { return manager; } }

        /// <summary>True when the manager shows captions on hover and the panel is docked (not floating).</summary>
        public virtual bool CanShowCaption(DevExpress.XtraBars.Docking.DockPanel panel)
        {
            if (panel == null) return false;
            DevExpress.XtraBars.Docking.DockManager m = panel.DockManager ?? manager.DockManager;
            return m != null && m.DockingOptions.ShowCaptionOnMouseHover && panel.Dock != DevExpress.XtraBars.Docking.DockingStyle.Float;
        }
    }
}
