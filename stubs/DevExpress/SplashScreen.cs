// Stand-in for the DevExpress WinForms controls (DevExpress.XtraSplashScreen and DevExpress.XtraWaitForm), built
// on System.Windows.Forms. Written from the program's callers only. The manager shows a small real wait form
// (the program's WaitForm1 type, or the plain WaitForm) centred over its parent form while work runs. It runs on
// the caller's thread: the form is painted at once when shown and whenever its caption changes.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace DevExpress.XtraWaitForm
{
    /// <summary>The wait form: a caption ("Please Wait"), a description ("Loading ...") and a running progress bar.
    /// Program wait forms derive from it.</summary>
    public class WaitForm : Form
    {
        private readonly Label caption, description;

        public WaitForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            ControlBox = false;
            BackColor = Color.White;
            ClientSize = new Size(260, 76);
            caption = new Label { Text = "Please Wait", AutoSize = true, Location = new Point(14, 10), Font = new Font(Font, FontStyle.Bold) };
            description = new Label { Text = "Loading ...", AutoSize = true, Location = new Point(14, 32) };
            ProgressBar bar = new ProgressBar { Style = ProgressBarStyle.Marquee, MarqueeAnimationSpeed = 30, Bounds = new Rectangle(14, 54, 232, 12) };
            Controls.AddRange(new Control[] { caption, description, bar });
        }

        protected override bool ShowWithoutActivation { get { return true; } }

        public virtual void SetCaption(string caption) { this.caption.Text = caption ?? ""; Refresh(); }
        public virtual void SetDescription(string description) { this.description.Text = description ?? ""; Refresh(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }
    }
}

namespace DevExpress.XtraSplashScreen
{
    /// <summary>Shows and closes a wait form over a parent form.</summary>
    public class SplashScreenManager : Component
    {
        private readonly Form parentForm;
        private readonly Type splashFormType;
        private readonly bool useFadeIn, useFadeOut;
        private Form form;
        private System.Windows.Forms.Timer closeTimer;
        private bool closing;
        private string caption;

        public SplashScreenManager(Form parentForm, Type splashFormType, bool useFadeIn, bool useFadeOut)
        {
            this.parentForm = parentForm;
            this.splashFormType = splashFormType;
            this.useFadeIn = useFadeIn;
            this.useFadeOut = useFadeOut;
        }

        /// <summary>Milliseconds the wait form stays up after CloseWaitForm (a ShowWaitForm in that time keeps it).</summary>
        public int ClosingDelay { get; set; }

        public bool IsSplashFormVisible { get { return form != null && !closing; } }

        public void ShowWaitForm()
        {
            if (IsSplashFormVisible) throw new InvalidOperationException("The wait form is already displayed.");
            if (form != null)
            {
                // Still on screen within the closing delay: keep it.
                closing = false;
                closeTimer.Stop();
                return;
            }
            form = CreateForm();
            if (caption != null) ApplyCaption();
            bool overParent = parentForm != null && parentForm.Visible && parentForm.IsHandleCreated;
            Rectangle area = overParent ? parentForm.Bounds : Screen.PrimaryScreen.WorkingArea;
            form.StartPosition = FormStartPosition.Manual;
            form.Location = new Point(area.Left + (area.Width - form.Width) / 2, area.Top + (area.Height - form.Height) / 2);
            if (useFadeIn) form.Opacity = 0.25;
            if (overParent) form.Show(parentForm); else form.Show();
            form.Refresh();
            if (useFadeIn) Fade(form, 0.25, 1.0);
        }

        public void SetWaitFormCaption(string caption)
        {
            this.caption = caption;
            if (form != null) ApplyCaption();
        }

        public void CloseWaitForm()
        {
            if (!IsSplashFormVisible) throw new InvalidOperationException("The wait form is not displayed.");
            closing = true;
            if (ClosingDelay <= 0) { FinishClose(); return; }
            if (closeTimer == null)
            {
                closeTimer = new System.Windows.Forms.Timer();
                closeTimer.Tick += (s, e) => FinishClose();
            }
            closeTimer.Interval = ClosingDelay;
            closeTimer.Start();
        }

        private Form CreateForm()
        {
            if (splashFormType != null && typeof(Form).IsAssignableFrom(splashFormType))
                return (Form)Activator.CreateInstance(splashFormType);
            return new XtraWaitForm.WaitForm();
        }

        private void ApplyCaption()
        {
            XtraWaitForm.WaitForm wait = form as XtraWaitForm.WaitForm;
            if (wait != null) wait.SetCaption(caption);
            else { form.Text = caption; form.Refresh(); }
        }

        private static void Fade(Form f, double from, double to)
        {
            for (int i = 1; i <= 4; i++)
            {
                f.Opacity = from + (to - from) * i / 4;
                f.Update();
                Thread.Sleep(20);
            }
        }

        private void FinishClose()
        {
            if (closeTimer != null) closeTimer.Stop();
            if (form == null || !closing) return;
            Form f = form;
            form = null;
            closing = false;
            if (useFadeOut && f.Visible) Fade(f, 1.0, 0.25);
            f.Close();
            f.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (form != null) { form.Close(); form.Dispose(); form = null; }
                if (closeTimer != null) { closeTimer.Dispose(); closeTimer = null; }
            }
            base.Dispose(disposing);
        }
    }
}
