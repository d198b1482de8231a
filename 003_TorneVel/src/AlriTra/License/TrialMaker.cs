using System;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using WinNest.EncryptData;

namespace AlriTra.License
{
    /// <summary>
    /// Trial licence. The hidden file keeps, encrypted, the date of the first run and the number
    /// of runs; the registration file keeps a serial once one checks out. Each run without a valid
    /// serial shows the days left, and the program may go on as a trial while days remain. An
    /// expired trial, or Exit, ends the program here, since callers do not act on the result.
    /// </summary>
    public class TrialMaker
    {
        public enum RunTypes { Trial = 0, Full, Expired, UnKnown }

        private string _AppName, _RegFilePath, _HideFilePath, _Text, _Identifier;
        private int _DefDays, _DefTimes, _Runed, _DaysLeft;
        public byte[] TripleDESKey;

        public TrialMaker(string AppName, string RegFilePath, string HideFilePath, string Text, int TrialDays, int TrialRunTimes, string Identifier)
        {
            _AppName = AppName;
            _RegFilePath = RegFilePath;
            _HideFilePath = HideFilePath;
            _Text = Text;
            _DefDays = TrialDays;
            _DefTimes = TrialRunTimes;
            _Identifier = Identifier;
        }

        public string DaysLeft { get { return _DaysLeft.ToString(); } }

        public int Run_Times { get { return _Runed; } }

        /// <summary>
        /// Identifies this installation; the serial is made from it.
        /// </summary>
        public string BaseString { get { return Environment.MachineName + "-" + _AppName + "-" + _Identifier; } }

        public RunTypes ShowDialog()
        {
            if (File.Exists(_RegFilePath) && CheckSerial(File.ReadAllText(_RegFilePath).Trim()))
                return RunTypes.Full;
            CountRun();
            RunTypes type;
            using (FrmTrial frm = new FrmTrial(this))
                type = frm.ShowDialog() == DialogResult.Yes ? RunTypes.Full : (frm.DialogResult == DialogResult.OK && _DaysLeft > 0 ? RunTypes.Trial : RunTypes.Expired);
            if (type == RunTypes.Expired)
                Environment.Exit(0);
            return type;
        }

        /// <summary>
        /// Records this run in the hidden file and works out the days left. A file that cannot be
        /// read, a clock set before the first run, or too many runs leave no days.
        /// </summary>
        private void CountRun()
        {
            DateTime firstRun = DateTime.Today;
            _Runed = 0;
            bool readable = true;
            if (File.Exists(_HideFilePath))
            {
                try
                {
                    string[] parts = Encryption.Decrypt(File.ReadAllText(_HideFilePath)).Split(';');
                    firstRun = DateTime.ParseExact(parts[0], "yyyy-MM-dd", null);
                    _Runed = Convert.ToInt32(parts[1]);
                }
                catch (Exception)
                {
                    readable = false;
                }
            }
            _Runed++;
            if (readable)
                File.WriteAllText(_HideFilePath, Encryption.Encrypt(firstRun.ToString("yyyy-MM-dd") + ";" + _Runed));
            int used = (DateTime.Today - firstRun).Days;
            _DaysLeft = (!readable || used < 0 || (_DefTimes > 0 && _Runed > _DefTimes)) ? 0 : Math.Max(0, _DefDays - used);
        }

        /// <summary>
        /// The serial is the TripleDES encryption of BaseString under TripleDESKey. A key that
        /// TripleDES refuses makes every serial fail.
        /// </summary>
        public bool CheckSerial(string Serial)
        {
            try
            {
                using (TripleDES des = TripleDES.Create())
                {
                    byte[] data = Encoding.UTF8.GetBytes(BaseString);
                    byte[] code = des.CreateEncryptor(TripleDESKey, new byte[8]).TransformFinalBlock(data, 0, data.Length);
                    string expected = BitConverter.ToString(code, 0, 8).Replace("-", "");
                    return Serial != "" && string.Equals(Serial.Replace("-", ""), expected, StringComparison.OrdinalIgnoreCase);
                }
            }
            catch (CryptographicException)
            {
                return false;
            }
        }

        private class FrmTrial : Form
        {
            private TrialMaker tm;
            private TextBox txtSerial = new TextBox();

            public FrmTrial(TrialMaker Maker)
            {
                tm = Maker;
                Text = tm._AppName + " - Licence";
                FormBorderStyle = FormBorderStyle.FixedDialog;
                StartPosition = FormStartPosition.CenterScreen;
                MaximizeBox = MinimizeBox = false;
                ClientSize = new Size(420, 200);
                Label lblInfo = new Label { Text = tm._Text + Environment.NewLine + (tm._DaysLeft > 0 ? "Days left : " + tm._DaysLeft : "The trial period has expired."), Location = new Point(12, 12), Size = new Size(396, 40) };
                Label lblId = new Label { Text = "Machine ID : " + tm.BaseString, Location = new Point(12, 60), Size = new Size(396, 20) };
                Label lblSerial = new Label { Text = "Serial", Location = new Point(12, 95), Size = new Size(60, 20) };
                txtSerial.Location = new Point(80, 92);
                txtSerial.Size = new Size(328, 20);
                Button btnRegister = new Button { Text = "&Register", Location = new Point(12, 150), Size = new Size(120, 30) };
                Button btnTrial = new Button { Text = "&Trial", Location = new Point(150, 150), Size = new Size(120, 30), Enabled = tm._DaysLeft > 0, DialogResult = DialogResult.OK };
                Button btnExit = new Button { Text = "E&xit", Location = new Point(288, 150), Size = new Size(120, 30), DialogResult = DialogResult.Cancel };
                btnRegister.Click += btnRegister_Click;
                Controls.AddRange(new Control[] { lblInfo, lblId, lblSerial, txtSerial, btnRegister, btnTrial, btnExit });
                AcceptButton = btnTrial.Enabled ? btnTrial : btnRegister;
                CancelButton = btnExit;
            }

            private void btnRegister_Click(object sender, EventArgs e)
            {
                if (tm.CheckSerial(txtSerial.Text.Trim()))
                {
                    File.WriteAllText(tm._RegFilePath, txtSerial.Text.Trim());
                    DialogResult = DialogResult.Yes;
                }
                else
                    MessageBox.Show("Invalid Serial Number.", "AlriTra Alert", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }
}
