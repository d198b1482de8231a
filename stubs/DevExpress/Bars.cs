// Stand-in for the DevExpress WinForms controls (bar, ribbon and navigation containers), built on
// System.Windows.Forms. The report forms only name these types (as DockManager.TopZIndexControls
// entries); here they are plain panels docked to the edge their real counterparts sit on.
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    /// <summary>A bar docking strip: a plain panel docked to the top of its form.</summary>
    public class BarDockControl : Panel
    {
        public BarDockControl() { Dock = DockStyle.Top; }
    }

    /// <summary>A bar docking strip placed anywhere on the form: a plain panel.</summary>
    public class StandaloneBarDockControl : Panel
    {
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    /// <summary>The ribbon: a plain panel docked to the top of its form.</summary>
    public class RibbonControl : Panel
    {
        public RibbonControl() { Dock = DockStyle.Top; Height = 120; }
    }

    /// <summary>The ribbon status bar: a plain panel docked to the bottom of its form.</summary>
    public class RibbonStatusBar : Panel
    {
        public RibbonStatusBar() { Dock = DockStyle.Bottom; Height = 24; }
    }
}

namespace DevExpress.XtraBars.Navigation
{
    /// <summary>The navigation bar: a plain panel docked to the bottom of its form.</summary>
    public class OfficeNavigationBar : Panel
    {
        public OfficeNavigationBar() { Dock = DockStyle.Bottom; Height = 40; }
    }

    /// <summary>The tile navigation pane: a plain panel docked to the top of its form.</summary>
    public class TileNavPane : Panel
    {
        public TileNavPane() { Dock = DockStyle.Top; Height = 40; }
    }
}
