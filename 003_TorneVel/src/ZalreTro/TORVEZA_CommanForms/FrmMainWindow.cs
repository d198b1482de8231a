/*
 * The program's main menu, built in code as a wrapping row of picture buttons. Most buttons open
 * another form's shared Default instance; the last one runs the DB synchroniser and may close this
 * window. Access goes through Default, which creates the window on first use and forgets it once
 * closed. Bill printing looks up an invoice header, copies its fields into POS_PrintMethod's
 * static state, attaches the print handler and opens the preview.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using LBA.DataObjects;
using MilaNo;
using SmartAccess;
using TorneVel.POS;
using Utility;

namespace ZalreTro.TORVEZA_CommanForms
{
    /// <summary>
    /// The main window: one button for each screen of the program.
    /// </summary>
    public class FrmMainWindow : XtraForm
    {
        /// <summary>
        /// Reset to null when the window closes, because a form shown with Show is disposed on
        /// Close, and the next Default call must build a new one.
        /// </summary>
        private static FrmMainWindow defaultInstance;
        private FlowLayoutPanel pnlMenu = new FlowLayoutPanel();

        public FrmMainWindow()
        {
            // The title captures S_LOGNAME at construction, so FrmLogin must set the session
            // before Default is first read.
            Text = "Lotus Billing - " + Data_File.S_LOGNAME;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(700, 330);
            BackgroundImage = ZalreTro.Properties.Resources.CommonBackgroundBig;
            BackgroundImageLayout = ImageLayout.Stretch;
            Font = new Font("Segoe UI", 9f, FontStyle.Bold);
            pnlMenu.Dock = DockStyle.Fill;
            pnlMenu.Padding = new Padding(12);
            pnlMenu.BackColor = Color.Transparent;
            Controls.Add(pnlMenu);
            AddButton("Invoice Report", ZalreTro.Properties.Resources.MainInvoiceReport, delegate { TorneVel.FrmSalesAnalysisReport.Default.Show(); });
            AddButton("Cash Report", ZalreTro.Properties.Resources.MainCompanyAccountsReport, delegate { TorneVel.FrmCashAnalysisReport.Default.Show(); });
            AddButton("Collection Report", ZalreTro.Properties.Resources.MainClientPaymentReport, delegate { TorneVel.FrmCollectionSalesAnalysisReport.Default.Show(); });
            AddButton("Attendance Report", ZalreTro.Properties.Resources.MainAttandance, delegate { TorneVel.FrmDailyAttendanceReport.Default.Show(); });
            AddButton("Leave Category", ZalreTro.Properties.Resources.MainLeavePolicy, delegate { ZalreTro.HRAndPayroll.FrmAddLeaveCategory.Default.Show(); });
            AddButton("Bill Printing", ZalreTro.Properties.Resources.MainPrinterSettings, btnBillPrint_Click);
            // An Abort result from the synchroniser closes this window, which also fires the close
            // handler FrmLogin attached.
            AddButton("DB Synchronizer", ZalreTro.Properties.Resources.MainBackup, delegate { if (DBSynchronizer.FrmDBSynchronizer.Default.ShowDialog() == DialogResult.Abort) Close(); });
        }

        /// <summary>
        /// Builds the window lazily and hooks the reset handler once for each new instance.
        /// </summary>
        public static FrmMainWindow Default
        {
            get
            {
                if (defaultInstance == null)
                {
                    defaultInstance = new FrmMainWindow();
                    defaultInstance.FormClosed += defaultInstance_FormClosed;
                }
                return defaultInstance;
            }
        }

        private static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e)
        {
            defaultInstance = null;
        }

        /// <summary>
        /// Each button takes 166 pixels across, counting its margins. The panel's 700-pixel width
        /// minus 24 pixels of padding leaves 676, so four buttons fit per row and the seven buttons
        /// wrap into two rows.
        /// </summary>
        private void AddButton(string Caption, Image Picture, EventHandler OnClick)
        {
            SimpleButton btn = new SimpleButton();
            btn.Text = Caption;
            btn.Image = Picture;
            btn.TextImageRelation = TextImageRelation.ImageAboveText;
            btn.Size = new Size(150, 90);
            btn.Margin = new Padding(8);
            btn.Click += OnClick;
            pnlMenu.Controls.Add(btn);
        }

        /// <summary>
        /// Asks for an invoice number, hands the invoice to POS_PrintMethod and shows the bill in
        /// the print preview.
        /// </summary>
        private void btnBillPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // InputBox returns an empty string on Cancel, so Cancel and a blank entry both
                // return here.
                string invoiceNo = Microsoft.VisualBasic.Interaction.InputBox("Invoice No", "Bill Printing", "");
                if (invoiceNo.Trim() == "")
                    return;
                DataSet ds = DBTask.ExecuteDataset(Data_File.dbConn, CommandType.Text,
                    "select ID, InvoiceNo, InvoiceDate, DueDate, ClientID from InvoiceBillMaster where InvoiceNo = @InvoiceNo",
                    new SqlParameter("@InvoiceNo", invoiceNo.Trim()));
                // The Tables.Count check covers a result with no table at all, not only an empty
                // one.
                if (ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show("Invoice Not Found.", "AlriTra Alert", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // If the invoice number is not unique, only the first returned row is printed.
                DataRow row = ds.Tables[0].Rows[0];
                POS_PrintMethod.BillNo = Convert.ToString(row["InvoiceNo"]);
                POS_PrintMethod.BillDate = Convert.ToString(row["InvoiceDate"]);
                POS_PrintMethod.DueDate = Convert.ToString(row["DueDate"]);
                POS_PrintMethod.ClientCode = Convert.ToString(row["ClientID"]);
                POS_PrintMethod.CompanyCode = CommonMethod.isnull(Data_File.S_LOCCODE, "1");
                // A NULL ID makes Convert.ToInt32 throw, which ends in the catch below.
                POS_PrintMethod.InvoiceID = Convert.ToInt32(row["ID"]);
                POS_PrintMethod.PrintFlag = 0;
                // Removing the handler before adding it keeps exactly one subscription, however
                // many bills are printed. Removing a handler that is not attached does nothing.
                POS_PrintMethod.printDoc.PrintPage -= POS_PrintMethod.POSPrintMethod;
                POS_PrintMethod.printDoc.PrintPage += POS_PrintMethod.POSPrintMethod;
                POS_PrintMethod.PrintPreDialog.Document = POS_PrintMethod.printDoc;
                // The preview renders the pages through printDoc's PrintPage handler, using the
                // static fields set above.
                POS_PrintMethod.PrintPreDialog.ShowDialog();
            }
            catch (Exception ex)
            {
                // Failures are only logged, so a failed lookup or preview shows the user no
                // message.
                ErrorLog.WriteToFile(Data_File.errorFile, "FrmMainWindow : btnBillPrint_Click", ex.Message);
            }
        }
    }
}
