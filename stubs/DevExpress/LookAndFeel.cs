// Stand-in for the DevExpress WinForms controls (DevExpress.LookAndFeel), built on System.Windows.Forms.
// Skins are pure look: the settings are kept (and reported through Changed) but drawing stays WinForms'.
using System;
using System.Drawing;

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    public class UserLookAndFeel
    {
        private LookAndFeelStyle style = LookAndFeelStyle.Skin;
        private string skinName = "";
        private Color skinMaskColor;
        private bool useDefault = true;
        public event EventHandler Changed;

        public LookAndFeelStyle Style { get { return style; } set { style = value; Raise(); } }
        public string SkinName { get { return skinName; } set { skinName = value ?? ""; Raise(); } }
        public Color SkinMaskColor { get { return skinMaskColor; } set { skinMaskColor = value; Raise(); } }
        public bool UseDefaultLookAndFeel { get { return useDefault; } set { useDefault = value; Raise(); } }

        private void Raise() { Changed?.Invoke(this, EventArgs.Empty); }
    }
}
