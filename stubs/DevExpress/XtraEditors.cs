// Stand-in for the DevExpress WinForms controls (DevExpress.XtraEditors and its Controls, Repository and
// Mask namespaces), built on System.Windows.Forms. Written from the program's callers only: forms, buttons,
// group boxes, labels and the editors they use. Editors hold their value in EditValue and raise
// EditValueChanged; each editor's settings live in its Properties (a RepositoryItem) and are applied when
// they change. Look-only settings (skins, AutoHeight, menu flags) are kept as given.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }

    public enum ButtonPredefines { Ellipsis, Combo }

    /// <summary>A button inside an editor; a Combo button opens the editor's popup.</summary>
    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
    }

    public class EditorButtonCollection : NotifyingCollection<EditorButton> { }

    /// <summary>One choice of a RadioGroup: the value it stands for and the text shown.</summary>
    public class RadioGroupItem
    {
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public object Value { get; set; }
        public string Description { get; set; }
    }

    public class RadioGroupItemCollection : NotifyingCollection<RadioGroupItem> { }

    public class ComboBoxItemCollection : NotifyingCollection<object> { }

    internal static class Borders
    {
        internal static bool IsFlat(BorderStyles s)
        {
            return s == BorderStyles.NoBorder || s == BorderStyles.Simple || s == BorderStyles.Flat
                || s == BorderStyles.HotFlat || s == BorderStyles.UltraFlat;
        }

        internal static System.Windows.Forms.BorderStyle ToWinForms(BorderStyles s)
        {
            if (s == BorderStyles.NoBorder) return System.Windows.Forms.BorderStyle.None;
            return IsFlat(s) ? System.Windows.Forms.BorderStyle.FixedSingle : System.Windows.Forms.BorderStyle.Fixed3D;
        }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    /// <summary>The input mask; a date editor accepts only the mask's digits and separators and parses with it.</summary>
    public class MaskProperties
    {
        public string EditMask { get; set; } = "";
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>An editor's settings. The owning editor re-applies them on Changed (held back between BeginInit and EndInit).</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        private int initCount;
        private BorderStyles borderStyle;
        internal event EventHandler Changed;

        public RepositoryItem()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => OnChanged();
            AutoHeight = true;
        }

        public string Name { get; set; }
        /// <summary>Look only: whether the editor sizes its height to its font.</summary>
        public bool AutoHeight { get; set; }
        public AppearanceObject Appearance { get; private set; }
        public BorderStyles BorderStyle { get { return borderStyle; } set { borderStyle = value; OnChanged(); } }

        public void BeginInit() { initCount++; }
        public void EndInit() { if (initCount > 0 && --initCount == 0) OnChanged(); }
        protected void OnChanged() { if (initCount == 0) Changed?.Invoke(this, EventArgs.Empty); }
    }

    public class RepositoryItemCollection : NotifyingCollection<RepositoryItem> { }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private char passwordChar;
        private bool useSystemPasswordChar;
        private int maxLength;
        public char PasswordChar { get { return passwordChar; } set { passwordChar = value; OnChanged(); } }
        public bool UseSystemPasswordChar { get { return useSystemPasswordChar; } set { useSystemPasswordChar = value; OnChanged(); } }
        /// <summary>0 = no limit.</summary>
        public int MaxLength { get { return maxLength; } set { maxLength = value; OnChanged(); } }
    }

    public class RepositoryItemButtonEdit : RepositoryItem
    {
        private string nullText = "";
        public RepositoryItemButtonEdit()
        {
            // Buttons starts empty here, and an empty list still shows the drop-down button (see
            // HasDropButton). In DevExpress, a new button editor's Buttons already holds one
            // default button, and clearing that list leaves the editor with no button at all.
            Buttons = new EditorButtonCollection();
            Buttons.Changed += (s, e) => OnChanged();
        }
        public EditorButtonCollection Buttons { get; private set; }
        /// <summary>Grey text shown while the editor holds no value.</summary>
        public string NullText { get { return nullText; } set { nullText = value ?? ""; OnChanged(); } }
        /// <summary>A drop-down button shows when a Combo button is listed (or none at all, the default).</summary>
        internal bool HasDropButton { get { return Buttons.Count == 0 || Buttons.Any(b => b.Kind == ButtonPredefines.Combo); } }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemComboBox() { Items = new ComboBoxItemCollection(); }
        public ComboBoxItemCollection Items { get; private set; }
    }

    /// <summary>Settings of a time editor (the date editor's calendar keeps one, as given).</summary>
    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit { }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemDateEdit()
        {
            // The display and edit formats start as a fixed dd/MM/yyyy here, so dates read the
            // same under any culture. In DevExpress, the default date format follows the current
            // culture's short date pattern.
            DisplayFormat = new FormatInfo { FormatType = FormatType.DateTime, FormatString = "dd/MM/yyyy" };
            EditFormat = new FormatInfo { FormatType = FormatType.DateTime, FormatString = "dd/MM/yyyy" };
            Mask = new MaskProperties();
            CalendarTimeProperties = new RepositoryItemTimeEdit();
            CloseUpKey = new KeyShortcut(Keys.F4);
        }
        public FormatInfo DisplayFormat { get; private set; }
        public FormatInfo EditFormat { get; private set; }
        public MaskProperties Mask { get; private set; }
        public RepositoryItemTimeEdit CalendarTimeProperties { get; private set; }
        /// <summary>The key that opens and closes the calendar.</summary>
        public KeyShortcut CloseUpKey { get; set; }
    }

    public class RepositoryItemSearchLookUpEdit : RepositoryItemButtonEdit
    {
        private object dataSource;
        private string valueMember = "", displayMember = "";
        private GridView view;

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; View.BindData(value); OnChanged(); }
        }
        public string ValueMember { get { return valueMember; } set { valueMember = value ?? ""; OnChanged(); } }
        public string DisplayMember { get { return displayMember; } set { displayMember = value ?? ""; OnChanged(); } }

        /// <summary>The grid view listing the rows in the popup.</summary>
        public GridView View
        {
            get { if (view == null) view = new GridView(); return view; }
            set { view = value; if (view != null && dataSource != null) view.BindData(dataSource); OnChanged(); }
        }

        public PopupFilterMode PopupFilterMode { get; set; }
        public Size PopupFormSize { get; set; }
        /// <summary>Shows an "Add New" button in the popup, which raises AddNewValue.</summary>
        public bool ShowAddNewButton { get; set; }
        public event EventHandler AddNewValue;
        internal void RaiseAddNewValue(object sender) { AddNewValue?.Invoke(sender, EventArgs.Empty); }

        /// <summary>The data-source row whose value member equals value (null when none).</summary>
        internal DataRow FindRow(object value)
        {
            if (value == null || value is DBNull) return null;
            DataView all = GridView.CreateView(dataSource);
            string member = valueMember.Length > 0 ? valueMember : displayMember;
            if (all == null || !all.Table.Columns.Contains(member)) return null;
            string text = Convert.ToString(value, CultureInfo.InvariantCulture);
            foreach (DataRowView rv in all)
            {
                object v = rv[member];
                if (Equals(v, value) || (!(v is DBNull) && Convert.ToString(v, CultureInfo.InvariantCulture) == text)) return rv.Row;
            }
            return null;
        }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption;
        /// <summary>Text beside the check box (null leaves the editor's own text).</summary>
        public string Caption { get { return caption; } set { caption = value; OnChanged(); } }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        private HorzAlignment glyphAlignment;
        public RepositoryItemRadioGroup()
        {
            Items = new RadioGroupItemCollection();
            Items.Changed += (s, e) => OnChanged();
        }
        public RadioGroupItemCollection Items { get; private set; }
        /// <summary>Far puts the radio circle right of the text.</summary>
        public HorzAlignment GlyphAlignment { get { return glyphAlignment; } set { glyphAlignment = value; OnChanged(); } }
    }
}

namespace DevExpress.XtraEditors
{
    public enum PopupFilterMode { Default, StartsWith, Contains }

    /// <summary>A Form with DevExpress-style appearance, background image and look-and-feel settings.</summary>
    public class XtraForm : Form
    {
        public XtraForm()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
            LookAndFeel = new UserLookAndFeel();
        }

        public AppearanceObject Appearance { get; private set; }
        public UserLookAndFeel LookAndFeel { get; private set; }
        public Image BackgroundImageStore { get { return BackgroundImage; } set { BackgroundImage = value; } }
        public ImageLayout BackgroundImageLayoutStore { get { return BackgroundImageLayout; } set { BackgroundImageLayout = value; } }
    }

    /// <summary>A Button with an image beside its text, an appearance, a border style and a tooltip.</summary>
    public class SimpleButton : Button
    {
        private BorderStyles buttonStyle;
        private string toolTip = "";
        private ToolTipIconType toolTipIconType;
        private ToolTip tip;

        public SimpleButton()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => ApplyLook();
            TextImageRelation = TextImageRelation.ImageBeforeText;
        }

        public AppearanceObject Appearance { get; private set; }
        public BorderStyles ButtonStyle { get { return buttonStyle; } set { buttonStyle = value; ApplyLook(); } }
        public string ToolTip { get { return toolTip; } set { toolTip = value ?? ""; UpdateTip(); } }
        public ToolTipIconType ToolTipIconType { get { return toolTipIconType; } set { toolTipIconType = value; UpdateTip(); } }

        private void ApplyLook()
        {
            Appearance.ApplyTo(this);
            FlatStyle = Borders.IsFlat(buttonStyle) ? FlatStyle.Flat : FlatStyle.Standard;
            FlatAppearance.BorderSize = buttonStyle == BorderStyles.NoBorder ? 0 : 1;
            if (Appearance.HasBorderColor) FlatAppearance.BorderColor = Appearance.BorderColor;
        }

        private void UpdateTip()
        {
            if (tip == null)
            {
                if (toolTip.Length == 0) return;
                tip = new ToolTip();
                tip.Popup += (s, e) =>
                {
                    if (!tip.OwnerDraw) return;
                    Size t = TextRenderer.MeasureText(toolTip, SystemFonts.StatusFont);
                    e.ToolTipSize = new Size(t.Width + 28, Math.Max(t.Height, 16) + 8);
                };
                tip.Draw += (s, e) =>
                {
                    e.DrawBackground();
                    e.DrawBorder();
                    e.Graphics.DrawIcon(TipIcon(), new Rectangle(4, (e.Bounds.Height - 16) / 2, 16, 16));
                    TextRenderer.DrawText(e.Graphics, toolTip, SystemFonts.StatusFont, new Point(24, 4), SystemColors.InfoText);
                };
            }
            tip.OwnerDraw = toolTipIconType != ToolTipIconType.None;
            tip.SetToolTip(this, toolTip);
        }

        private Icon TipIcon()
        {
            switch (toolTipIconType)
            {
                case ToolTipIconType.Information: return SystemIcons.Information;
                case ToolTipIconType.Warning: return SystemIcons.Warning;
                default: return SystemIcons.Hand;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && tip != null) { tip.Dispose(); tip = null; }
            base.Dispose(disposing);
        }
    }

    /// <summary>A Label with an appearance.</summary>
    public class LabelControl : Label
    {
        public LabelControl()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
            AutoSize = true;
        }
        public AppearanceObject Appearance { get; private set; }
    }

    /// <summary>A bordered container with an optional caption bar (text and image) at the top.</summary>
    public class GroupControl : Panel, ISupportInitialize
    {
        private bool showCaption = true;
        private Image captionImage;

        public GroupControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            LookAndFeel = new UserLookAndFeel();
            LookAndFeel.Changed += (s, e) => Invalidate();
        }

        public UserLookAndFeel LookAndFeel { get; private set; }
        public bool ShowCaption { get { return showCaption; } set { showCaption = value; PerformLayout(); Invalidate(); } }
        public Image CaptionImage { get { return captionImage; } set { captionImage = value; PerformLayout(); Invalidate(); } }
        public override string Text { get { return base.Text; } set { base.Text = value; Invalidate(); } }

        private int CaptionHeight
        {
            get
            {
                if (!showCaption) return 0;
                int h = Font.Height;
                if (captionImage != null) h = Math.Max(h, Math.Min(captionImage.Height, 16));
                return h + 6;
            }
        }

        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = base.DisplayRectangle;
                int top = Math.Max(CaptionHeight, 2);
                return new Rectangle(r.X + 2, r.Y + top, Math.Max(0, r.Width - 4), Math.Max(0, r.Height - top - 2));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = ClientRectangle;
            if (r.Width < 2 || r.Height < 2) return;
            int ch = CaptionHeight;
            if (ch > 0)
            {
                Rectangle band = new Rectangle(r.X, r.Y, r.Width, ch);
                using (Brush b = new SolidBrush(ControlPaint.Light(SystemColors.ControlDark, 0.6f))) e.Graphics.FillRectangle(b, band);
                int x = 4;
                if (captionImage != null)
                {
                    int s = Math.Min(16, ch - 4);
                    e.Graphics.DrawImage(captionImage, new Rectangle(x, (ch - s) / 2, s, s));
                    x += s + 4;
                }
                TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(x, 0, r.Width - x - 2, ch), ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            }
            ControlPaint.DrawBorder(e.Graphics, r, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }

        public void BeginInit() { SuspendLayout(); }
        public void EndInit() { ResumeLayout(true); }
    }

    /// <summary>A TextBox whose EditValue is its text.</summary>
    public class TextEdit : TextBox
    {
        public TextEdit()
        {
            Properties = new RepositoryItemTextEdit();
            Properties.Changed += (s, e) => ApplyProperties();
        }

        public RepositoryItemTextEdit Properties { get; private set; }
        public event EventHandler EditValueChanged;

        public object EditValue
        {
            // EditValue is read back from the text, so a value set here returns as a string. For
            // example, 5 reads back as "5", and null or DBNull reads back as "". In DevExpress,
            // TextEdit.EditValue keeps the object that was assigned, and null stays null.
            get { return Text; }
            set { Text = value == null || value is DBNull ? "" : Convert.ToString(value, CultureInfo.CurrentCulture); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            EditValueChanged?.Invoke(this, e);
        }

        private void ApplyProperties()
        {
            Properties.Appearance.ApplyTo(this);
            PasswordChar = Properties.PasswordChar;
            UseSystemPasswordChar = Properties.UseSystemPasswordChar;
            MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
            if (Properties.BorderStyle != BorderStyles.Default) BorderStyle = Borders.ToWinForms(Properties.BorderStyle);
        }
    }

    /// <summary>A drop-down ComboBox whose list is Properties.Items; EditValue is the chosen item or the typed text.</summary>
    public class ComboBoxEdit : ComboBox
    {
        private object editValue;
        private bool syncing;

        public ComboBoxEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDown;
            Properties = new RepositoryItemComboBox();
            Properties.Changed += (s, e) => ApplyProperties();
            Properties.Items.Changed += (s, e) => SyncItems();
        }

        public RepositoryItemComboBox Properties { get; private set; }
        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (value != null && Items.Contains(value)) SelectedItem = value;
                else Text = value == null || value is DBNull ? "" : Convert.ToString(value, CultureInfo.CurrentCulture);
                SetValue(value is DBNull ? null : value);
            }
        }

        public bool IsPopupOpen { get { return DroppedDown; } }
        public void ShowPopup() { if (!DroppedDown) DroppedDown = true; }
        public void ClosePopup() { if (DroppedDown) DroppedDown = false; }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (!syncing) SetValue(SelectedIndex >= 0 ? SelectedItem : Text);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!syncing && SelectedIndex >= 0) SetValue(SelectedItem);
        }

        private void SetValue(object value)
        {
            if (Equals(editValue, value)) return;
            editValue = value;
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        private void SyncItems()
        {
            string text = Text;
            syncing = true;
            try
            {
                BeginUpdate();
                Items.Clear();
                Items.AddRange(Properties.Items.ToArray());
                EndUpdate();
                Text = text;
            }
            finally { syncing = false; }
        }

        private void ApplyProperties()
        {
            Properties.Appearance.ApplyTo(this);
            FlatStyle = Borders.IsFlat(Properties.BorderStyle) ? FlatStyle.Flat : FlatStyle.Standard;
        }
    }

    /// <summary>A CheckBox whose EditValue is its checked state; Properties.Caption is its text.</summary>
    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            Properties = new RepositoryItemCheckEdit();
            Properties.Changed += (s, e) =>
            {
                if (Properties.Caption != null) Text = Properties.Caption;
                Properties.Appearance.ApplyTo(this);
            };
        }

        public RepositoryItemCheckEdit Properties { get; private set; }
        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get { return Checked; }
            set { Checked = value != null && !(value is DBNull) && Convert.ToBoolean(value, CultureInfo.InvariantCulture); }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            EditValueChanged?.Invoke(this, e);
        }
    }

    /// <summary>Base of the composed editors (radio group, date and search look-up editors): holds EditValue.</summary>
    public abstract class BaseEdit : Control
    {
        /// <summary>
        /// In this stub, only the radio group, date and look-up editors derive from this base.
        /// TextEdit, ComboBoxEdit and CheckEdit derive straight from the WinForms controls, and
        /// DateEdit and SearchLookUpEdit are not TextEdits. In DevExpress, all of these editors
        /// derive from BaseEdit, so a type test for BaseEdit or TextEdit matches fewer editors
        /// here.
        /// </summary>
        private object editValue;
        private bool readOnly;
        public event EventHandler EditValueChanged;

        protected BaseEdit()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            // Tab goes straight to the inner controls; focusing the editor itself hands the focus on.
            TabStop = false;
        }

        public virtual object EditValue
        {
            get { return editValue; }
            set { SetEditValue(value); }
        }

        /// <summary>A read-only editor shows its value but the user cannot change it.</summary>
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; RefreshEditor(); } }

        /// <summary>The value's display text ("" when there is no value).</summary>
        public override string Text { get { return GetDisplayText(); } set { SetDisplayText(value); } }

        protected void SetEditValue(object value)
        {
            value = ConvertEditValue(value is DBNull ? null : value);
            if (Equals(editValue, value)) { RefreshEditor(); return; }
            editValue = value;
            RefreshEditor();
            OnTextChanged(EventArgs.Empty);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected virtual object ConvertEditValue(object value) { return value; }
        protected abstract string GetDisplayText();
        protected abstract void SetDisplayText(string text);
        protected abstract void RefreshEditor();
        /// <summary>The inner control that takes the focus given to the editor.</summary>
        protected abstract Control FocusTarget { get; }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Control target = FocusTarget;
            if (target != null && target.CanFocus) target.Focus();
        }
    }

    /// <summary>Radio buttons for Properties.Items; EditValue is the checked item's Value (the same object).</summary>
    public class RadioGroup : BaseEdit
    {
        private readonly List<RadioButton> buttons = new List<RadioButton>();

        public RadioGroup()
        {
            Properties = new RepositoryItemRadioGroup();
            Properties.Changed += (s, e) => BuildButtons();
            Size = new Size(100, 96);
        }

        public RepositoryItemRadioGroup Properties { get; private set; }

        private RadioGroupItem SelectedItem
        {
            get { return Properties.Items.FirstOrDefault(i => Equals(i.Value, EditValue)); }
        }

        protected override string GetDisplayText() { RadioGroupItem i = SelectedItem; return i == null ? "" : i.Description ?? ""; }

        protected override void SetDisplayText(string text)
        {
            RadioGroupItem i = Properties.Items.FirstOrDefault(x => x.Description == text);
            SetEditValue(i == null ? null : i.Value);
        }

        protected override Control FocusTarget
        {
            get { return buttons.FirstOrDefault(b => b.Checked) ?? buttons.FirstOrDefault(); }
        }

        private void BuildButtons()
        {
            List<RadioGroupItem> items = Properties.Items.ToList();
            if (buttons.Count != items.Count || buttons.Where((b, i) => b.Tag != items[i]).Any())
            {
                foreach (RadioButton b in buttons) { Controls.Remove(b); b.Dispose(); }
                buttons.Clear();
                foreach (RadioGroupItem item in items)
                {
                    RadioButton rb = new RadioButton { AutoCheck = false, Tag = item, UseVisualStyleBackColor = true };
                    rb.Click += (s, e) => { if (!ReadOnly) SetEditValue(((RadioGroupItem)((Control)s).Tag).Value); };
                    buttons.Add(rb);
                    Controls.Add(rb);
                }
            }
            Properties.Appearance.ApplyTo(this);
            foreach (RadioButton rb in buttons)
            {
                rb.Text = ((RadioGroupItem)rb.Tag).Description;
                rb.CheckAlign = Properties.GlyphAlignment == HorzAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
            }
            RefreshEditor();
            PerformLayout();
        }

        protected override void RefreshEditor()
        {
            RadioGroupItem selected = SelectedItem;
            foreach (RadioButton rb in buttons)
            {
                rb.Checked = rb.Tag == selected;
                rb.TabStop = rb.Checked || (selected == null && rb == buttons[0]);
            }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int n = buttons.Count;
            if (n == 0) return;
            Rectangle r = ClientRectangle;
            int itemHeight = Font.Height + 6;
            if (r.Height >= n * itemHeight)
                for (int i = 0; i < n; i++) buttons[i].SetBounds(r.X + 2, r.Y + i * r.Height / n, r.Width - 4, r.Height / n);
            else
                for (int i = 0; i < n; i++) buttons[i].SetBounds(r.X + 2 + i * (r.Width - 4) / n, r.Y, (r.Width - 4) / n, r.Height);
        }
    }

    /// <summary>An editor box (text plus a drop-down button) that opens a popup window below itself.</summary>
    public abstract class PopupBaseEdit : BaseEdit
    {
        internal readonly TextBox Box;
        private readonly Button dropButton;
        private PopupHost popup;
        private bool updatingBox, dirty, boxFocused;
        private DateTime lastPopupHide;

        protected PopupBaseEdit()
        {
            BackColor = SystemColors.Window;
            Box = new EditBox { BorderStyle = System.Windows.Forms.BorderStyle.None };
            dropButton = new Button { TabStop = false, FlatStyle = FlatStyle.Flat, BackColor = SystemColors.Control };
            dropButton.FlatAppearance.BorderSize = 0;
            dropButton.Paint += (s, e) =>
            {
                Rectangle r = dropButton.ClientRectangle;
                int cx = r.Width / 2, cy = r.Height / 2;
                e.Graphics.FillPolygon(SystemBrushes.ControlText, new[] { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 2) });
            };
            dropButton.Click += (s, e) =>
            {
                if (IsPopupOpen) ClosePopup();
                else if ((DateTime.Now - lastPopupHide).TotalMilliseconds > 250) ShowPopup();
            };
            Box.KeyDown += (s, e) => OnKeyDown(e);
            Box.KeyPress += (s, e) => OnKeyPress(e);
            Box.KeyUp += (s, e) => OnKeyUp(e);
            Box.TextChanged += (s, e) => { if (!updatingBox) dirty = true; };
            Box.Enter += (s, e) => { boxFocused = true; RefreshEditor(); };
            Box.Leave += (s, e) => { boxFocused = false; CommitPending(); RefreshEditor(); };
            Controls.Add(Box);
            Controls.Add(dropButton);
            Size = new Size(100, 20);
        }

        protected abstract RepositoryItemButtonEdit ButtonProperties { get; }
        /// <summary>Whether the user may type into the box (the typed text is parsed on leaving it).</summary>
        protected virtual bool AllowTyping { get { return true; } }
        protected abstract Control CreatePopupContent();
        protected abstract Size PopupSize { get; }
        protected virtual void OnPopupShowing() { }
        protected virtual void OnPopupShown() { }
        /// <summary>Turns typed text into the value; called on leaving the box, Enter, and reading Text/EditValue.</summary>
        protected virtual void CommitText(string text) { }

        public override object EditValue
        {
            get { CommitPending(); return base.EditValue; }
            set { dirty = false; base.EditValue = value; }
        }

        public override string Text
        {
            get { CommitPending(); return GetDisplayText(); }
            set { dirty = false; SetDisplayText(value); }
        }

        protected override Control FocusTarget { get { return Box; } }

        public bool IsPopupOpen { get { return popup != null && popup.Visible; } }

        public void ShowPopup()
        {
            if (IsPopupOpen || ReadOnly) return;
            CommitPending();
            if (popup == null)
            {
                popup = new PopupHost();
                Control content = CreatePopupContent();
                content.Dock = DockStyle.Fill;
                popup.Controls.Add(content);
                popup.VisibleChanged += (s, e) => { if (!popup.Visible) lastPopupHide = DateTime.Now; };
            }
            OnPopupShowing();
            Size size = PopupSize;
            Point p = PointToScreen(new Point(0, Height));
            Rectangle area = Screen.FromControl(this).WorkingArea;
            if (p.Y + size.Height > area.Bottom) p.Y = Math.Max(area.Top, p.Y - Height - size.Height);
            if (p.X + size.Width > area.Right) p.X = Math.Max(area.Left, area.Right - size.Width);
            popup.Bounds = new Rectangle(p, size);
            Form owner = FindForm();
            if (owner != null && owner.Visible) popup.Show(owner); else popup.Show();
            OnPopupShown();
        }

        public void ClosePopup()
        {
            if (!IsPopupOpen) return;
            popup.Hide();
            if (Box.CanFocus) Box.Focus();
        }

        private void CommitPending()
        {
            if (!dirty) return;
            dirty = false;
            CommitText(Box.Text);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled) return;
            if (e.KeyCode == Keys.Enter && dirty) { CommitPending(); RefreshEditor(); }
        }

        protected override void RefreshEditor()
        {
            RepositoryItemButtonEdit p = ButtonProperties;
            if (p == null) return;
            updatingBox = true;
            try
            {
                p.Appearance.ApplyTo(this);
                Box.BackColor = BackColor;
                string text = GetDisplayText();
                bool nullText = text.Length == 0 && !boxFocused && p.NullText.Length > 0;
                Box.Text = nullText ? p.NullText : text;
                Box.ForeColor = nullText ? SystemColors.GrayText : ForeColor;
                Box.ReadOnly = ReadOnly || !AllowTyping;
                dropButton.Visible = p.HasDropButton;
                dirty = false;
            }
            finally { updatingBox = false; }
            PerformLayout();
            Invalidate();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            RepositoryItemButtonEdit p = ButtonProperties;
            int b = p != null && p.BorderStyle == BorderStyles.NoBorder ? 0 : 1;
            int bw = dropButton.Visible ? Math.Min(18, Width / 3) : 0;
            dropButton.SetBounds(Width - b - bw, b, bw, Math.Max(0, Height - 2 * b));
            int h = Box.PreferredHeight;
            Box.SetBounds(b + 2, Math.Max(b, (Height - h) / 2), Math.Max(0, Width - 2 * b - bw - 3), h);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            RepositoryItemButtonEdit p = ButtonProperties;
            if (p == null || p.BorderStyle == BorderStyles.NoBorder) return;
            Color c = p.Appearance.HasBorderColor ? p.Appearance.BorderColor : SystemColors.ControlDark;
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, c, ButtonBorderStyle.Solid);
        }

        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); ClosePopup(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing && popup != null) { popup.Dispose(); popup = null; }
            base.Dispose(disposing);
        }

        /// <summary>The text box inside the editor (its own type, so code that clears plain TextBoxes leaves it alone).</summary>
        private sealed class EditBox : TextBox { }

        /// <summary>The borderless window the popup content lives in; it hides when it loses activation or on Esc.</summary>
        private sealed class PopupHost : Form
        {
            public PopupHost()
            {
                FormBorderStyle = FormBorderStyle.None;
                ShowInTaskbar = false;
                StartPosition = FormStartPosition.Manual;
                KeyPreview = true;
                Padding = new Padding(1);
                BackColor = SystemColors.ControlDark;
            }

            protected override void OnDeactivate(EventArgs e) { base.OnDeactivate(e); Hide(); }

            protected override void OnKeyDown(KeyEventArgs e)
            {
                base.OnKeyDown(e);
                if (e.KeyCode == Keys.Escape) { e.Handled = true; Hide(); }
            }
        }
    }

    /// <summary>A date editor: EditValue is a DateTime or null, Text is the date as dd/MM/yyyy (DisplayFormat), typed
    /// text is parsed with the mask/edit format, and the drop-down button (or CloseUpKey) opens a calendar.</summary>
    public class DateEdit : PopupBaseEdit
    {
        private MonthCalendar calendar;

        public DateEdit()
        {
            Properties = new RepositoryItemDateEdit();
            Properties.Changed += (s, e) => RefreshEditor();
            Box.KeyPress += (s, e) => { if (!MaskAllows(e.KeyChar)) e.Handled = true; };
            RefreshEditor();
        }

        public RepositoryItemDateEdit Properties { get; private set; }
        protected override RepositoryItemButtonEdit ButtonProperties { get { return Properties; } }

        public DateTime DateTime
        {
            get { object v = EditValue; return v is DateTime ? (DateTime)v : DateTime.MinValue; }
            set { EditValue = value; }
        }

        private string DisplayPattern
        {
            get
            {
                FormatInfo f = Properties == null ? null : Properties.DisplayFormat;
                string s = f != null && f.FormatType == FormatType.DateTime ? f.FormatString : null;
                if (!string.IsNullOrEmpty(s) && s.StartsWith("{0:") && s.EndsWith("}")) s = s.Substring(3, s.Length - 4);
                return string.IsNullOrEmpty(s) ? "dd/MM/yyyy" : s;
            }
        }

        protected override object ConvertEditValue(object value)
        {
            if (value == null) return null;
            if (value is DateTime) return value;
            string s = value as string;
            if (s != null)
            {
                DateTime d;
                if (s.Trim().Length == 0) return null;
                if (TryParse(s, out d)) return d;
                throw new FormatException("'" + s + "' is not a date in the form " + DisplayPattern + ".");
            }
            return Convert.ToDateTime(value, CultureInfo.CurrentCulture);
        }

        private bool TryParse(string text, out DateTime date)
        {
            List<string> formats = new List<string>();
            if (Properties.Mask.EditMask.Length > 0) formats.Add(Properties.Mask.EditMask);
            if (Properties.EditFormat.FormatString.Length > 0) formats.Add(Properties.EditFormat.FormatString);
            formats.Add(DisplayPattern);
            formats.AddRange(new[] { "dd/MM/yyyy", "d/M/yyyy", "dd-MM-yyyy", "d-M-yyyy" });
            return DateTime.TryParseExact(text.Trim(), formats.ToArray(), CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out date);
        }

        private bool MaskAllows(char c)
        {
            string mask = Properties.Mask.EditMask;
            if (mask.Length == 0 || char.IsControl(c) || char.IsDigit(c)) return true;
            return mask.Where(m => !char.IsLetter(m)).Contains(c);
        }

        protected override string GetDisplayText()
        {
            object v = base.EditValue;
            return v is DateTime ? ((DateTime)v).ToString(DisplayPattern, CultureInfo.InvariantCulture) : "";
        }

        protected override void SetDisplayText(string text) { SetEditValue(text); }

        protected override void CommitText(string text)
        {
            DateTime d;
            if (text.Trim().Length == 0) SetEditValue(null);
            else if (TryParse(text, out d)) SetEditValue(d);
            else RefreshEditor();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (Properties.CloseUpKey != null && Properties.CloseUpKey.IsMatch(e.KeyData))
            {
                if (IsPopupOpen) ClosePopup(); else ShowPopup();
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        protected override Control CreatePopupContent()
        {
            calendar = new MonthCalendar { MaxSelectionCount = 1 };
            calendar.DateSelected += (s, e) => { SetEditValue(e.Start.Date); ClosePopup(); };
            calendar.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter) { SetEditValue(calendar.SelectionStart.Date); ClosePopup(); }
                else if (Properties.CloseUpKey != null && Properties.CloseUpKey.IsMatch(e.KeyData)) ClosePopup();
            };
            return calendar;
        }

        protected override Size PopupSize
        {
            get { Size s = calendar.SingleMonthSize; return new Size(Math.Max(s.Width, calendar.Width) + 2, Math.Max(s.Height, calendar.Height) + 2); }
        }

        protected override void OnPopupShowing()
        {
            object v = base.EditValue;
            calendar.SetDate(v is DateTime ? (DateTime)v : DateTime.Today);
        }

        protected override void OnPopupShown() { calendar.Focus(); }
    }

    /// <summary>A look-up editor: EditValue is the chosen row's ValueMember, the box shows its DisplayMember, and the
    /// popup lists the DataSource rows in Properties.View with a Find box that filters them.</summary>
    public class SearchLookUpEdit : PopupBaseEdit
    {
        private TextBox find;
        private Button addNew;
        private GridControl grid;

        public SearchLookUpEdit()
        {
            Properties = new RepositoryItemSearchLookUpEdit();
            Properties.Changed += (s, e) => RefreshEditor();
            Box.Click += (s, e) => ShowPopup();
            RefreshEditor();
        }

        public RepositoryItemSearchLookUpEdit Properties { get; private set; }
        protected override RepositoryItemButtonEdit ButtonProperties { get { return Properties; } }
        protected override bool AllowTyping { get { return false; } }

        protected override string GetDisplayText()
        {
            if (Properties == null) return "";
            DataRow row = Properties.FindRow(base.EditValue);
            string member = Properties.DisplayMember.Length > 0 ? Properties.DisplayMember : Properties.ValueMember;
            return row == null || !row.Table.Columns.Contains(member) ? "" : Convert.ToString(row[member], CultureInfo.CurrentCulture);
        }

        protected override void SetDisplayText(string text)
        {
            DataView all = GridView.CreateView(Properties.DataSource);
            string member = Properties.DisplayMember.Length > 0 ? Properties.DisplayMember : Properties.ValueMember;
            DataRowView match = all == null || !all.Table.Columns.Contains(member) ? null
                : all.Cast<DataRowView>().FirstOrDefault(r => Convert.ToString(r[member], CultureInfo.CurrentCulture) == text);
            SetEditValue(match == null ? null : RowValue(match));
        }

        private object RowValue(DataRowView row)
        {
            string member = Properties.ValueMember.Length > 0 ? Properties.ValueMember : Properties.DisplayMember;
            return row.Row.Table.Columns.Contains(member) ? row[member] : null;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || ReadOnly || char.IsControl(e.KeyChar)) return;
            e.Handled = true;
            ShowPopup();
            if (find != null) { find.Text = e.KeyChar.ToString(); find.SelectionStart = find.Text.Length; }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled && (e.KeyData == Keys.F4 || e.KeyData == (Keys.Alt | Keys.Down))) { ShowPopup(); e.Handled = true; }
        }

        protected override Control CreatePopupContent()
        {
            Panel root = new Panel { BackColor = SystemColors.Control };
            Panel top = new Panel { Dock = DockStyle.Top, Height = 30 };
            Label label = new Label { Text = "Find", AutoSize = true, Location = new Point(6, 8) };
            find = new TextBox { Location = new Point(42, 5), Width = 200 };
            addNew = new Button { Text = "Add New", Width = 80, Height = 23, Anchor = AnchorStyles.Top | AnchorStyles.Right };
            top.Controls.AddRange(new Control[] { label, find, addNew });
            top.Resize += (s, e) =>
            {
                addNew.Location = new Point(top.Width - addNew.Width - 6, 4);
                find.Width = Math.Max(60, (addNew.Visible ? addNew.Left : top.Width) - find.Left - 8);
            };
            grid = new GridControl { Dock = DockStyle.Fill };
            find.TextChanged += (s, e) => ApplyFind();
            find.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter) { e.Handled = true; e.SuppressKeyPress = true; Pick(); }
                else if (e.KeyCode == Keys.Down) { e.Handled = true; grid.Grid.Focus(); }
            };
            grid.Grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Pick(); };
            grid.Grid.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { e.Handled = true; Pick(); } };
            addNew.Click += (s, e) => { ClosePopup(); Properties.RaiseAddNewValue(this); };
            root.Controls.Add(grid);
            root.Controls.Add(top);
            return root;
        }

        protected override Size PopupSize
        {
            get { Size s = Properties.PopupFormSize; return s.Width > 0 && s.Height > 0 ? s : new Size(Math.Max(Width, 400), 250); }
        }

        protected override void OnPopupShowing()
        {
            GridView view = Properties.View;
            if (grid.MainView != view) grid.MainView = view;
            addNew.Visible = Properties.ShowAddNewButton;
            find.Text = "";
            view.DataController.FilterCriteria = null;
            view.FocusRow(Properties.FindRow(base.EditValue));
        }

        protected override void OnPopupShown() { find.Focus(); }

        /// <summary>The popup's search: the display column contains (or starts with) the typed text.</summary>
        private void ApplyFind()
        {
            GridView view = Properties.View;
            string text = find.Text;
            string member = Properties.DisplayMember.Length > 0 ? Properties.DisplayMember : Properties.ValueMember;
            // Only one column is filtered here: the display member, or the value member when no
            // display member is set. The DevExpress find panel searches across the view's columns.
            if (text.Length == 0 || member.Length == 0) { view.DataController.FilterCriteria = null; return; }
            FunctionOperatorType type = Properties.PopupFilterMode == PopupFilterMode.StartsWith ? FunctionOperatorType.StartsWith : FunctionOperatorType.Contains;
            view.DataController.FilterCriteria = new FunctionOperator(type, new OperandProperty(member), new ConstantValue(text));
        }

        private void Pick()
        {
            DataRowView row = Properties.View.FocusedRowView;
            if (row == null) return;
            SetEditValue(RowValue(row));
            ClosePopup();
        }
    }
}
