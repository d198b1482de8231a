// Stand-in for the DevExpress WinForms controls (DevExpress.Utils), built on System.Windows.Forms.
// Written from the program's callers only: appearance, format and shortcut types they use.
// (OptionsLayoutBase, used by the pivot grid's layout saving, lives with the pivot grid in PivotGrid.cs.)
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }

    public enum FormatType { None, Numeric, DateTime, Custom }

    public enum HorzAlignment { Default, Near, Center, Far }

    public enum ToolTipIconType { None, Information, Warning, Error, Hand }

    /// <summary>Which of an appearance's settings are in force.</summary>
    public class AppearanceOptions
    {
        private bool useBackColor, useForeColor, useFont, useBorderColor;
        internal event EventHandler Changed;
        public bool UseBackColor { get { return useBackColor; } set { useBackColor = value; Raise(); } }
        public bool UseForeColor { get { return useForeColor; } set { useForeColor = value; Raise(); } }
        public bool UseFont { get { return useFont; } set { useFont = value; Raise(); } }
        public bool UseBorderColor { get { return useBorderColor; } set { useBorderColor = value; Raise(); } }
        private void Raise() { Changed?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>Colours and font of one element; setting a value puts it in force. Owners apply it on Changed.</summary>
    public class AppearanceObject
    {
        private Color backColor, foreColor, borderColor;
        private Font font;
        public event EventHandler Changed;

        public AppearanceObject()
        {
            Options = new AppearanceOptions();
            Options.Changed += (s, e) => Raise();
        }

        public AppearanceOptions Options { get; private set; }
        public Color BackColor { get { return backColor; } set { backColor = value; Options.UseBackColor = true; } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; Options.UseForeColor = true; } }
        public Color BorderColor { get { return borderColor; } set { borderColor = value; Options.UseBorderColor = true; } }
        public Font Font { get { return font; } set { font = value; Options.UseFont = true; } }

        private void Raise() { Changed?.Invoke(this, EventArgs.Empty); }

        internal bool HasBackColor { get { return Options.UseBackColor && !backColor.IsEmpty; } }
        internal bool HasForeColor { get { return Options.UseForeColor && !foreColor.IsEmpty; } }
        internal bool HasFont { get { return Options.UseFont && font != null; } }
        internal bool HasBorderColor { get { return Options.UseBorderColor && !borderColor.IsEmpty; } }

        /// <summary>Puts the settings in force on a control (colours it cannot take, e.g. transparent, are skipped).</summary>
        internal void ApplyTo(Control c)
        {
            if (HasBackColor) { try { c.BackColor = backColor; } catch (ArgumentException) { } }
            if (HasForeColor) c.ForeColor = foreColor;
            if (HasFont) c.Font = font;
        }

        internal void ApplyTo(DataGridViewCellStyle style)
        {
            if (HasBackColor) style.BackColor = backColor;
            if (HasForeColor) style.ForeColor = foreColor;
            if (HasFont) style.Font = font;
        }
    }

    /// <summary>How a value is turned into display text (a .NET format string for FormatType).</summary>
    public class FormatInfo
    {
        private string formatString = "";
        public FormatType FormatType { get; set; }
        public string FormatString { get { return formatString; } set { formatString = value ?? ""; } }
    }

    /// <summary>A key combination (e.g. the key that opens and closes an editor's popup).</summary>
    public class KeyShortcut
    {
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; private set; }
        internal bool IsMatch(Keys keyData) { return Key != Keys.None && keyData == Key; }
    }
}

namespace DevExpress.Utils
{
    /// <summary>A list that tells its owner when it changes (items of editors, buttons, grid columns ...).</summary>
    public class NotifyingCollection<T> : System.Collections.ObjectModel.Collection<T>
    {
        private bool adding;
        internal event EventHandler Changed;

        public void AddRange(T[] items)
        {
            adding = true;
            try { foreach (T item in items) Add(item); }
            finally { adding = false; }
            Raise();
        }

        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Raise(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Raise(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); Raise(); }
        protected override void ClearItems() { base.ClearItems(); Raise(); }
        private void Raise() { if (!adding) Changed?.Invoke(this, EventArgs.Empty); }
    }
}
