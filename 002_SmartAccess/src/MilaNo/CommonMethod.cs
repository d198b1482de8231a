/*
 * Static helpers shared by the WinForms screens: sending raw ANSI text to a Windows printer
 * through the spooler API, KeyPress filters for input boxes, form clearing, next-code generation
 * from a table, date parsing and validation, settings lookups, SMTP mail, numbers in words with
 * Indian grouping, and reporting period ranges. Many helpers catch their own exceptions, write the
 * message to the log file named by Data_File.errorFile and fall back to a default, so callers get
 * a value rather than an exception. A single shared Data_File instance runs the SQL text for code
 * generation and for the server date check. The period helpers work as a pair:
 * FinancePeriodWiseReportsDateRun asks GetPeriod for a range around the current moment and writes
 * that range into two date editors.
 */
namespace MilaNo
{
    using System;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using System.Text.RegularExpressions;
    using System.Drawing;
    using System.Text;
    using System.Net.Mail;
    using DevExpress.XtraEditors;
    using DevExpress.Data.Filtering;
    using DevExpress.XtraGrid.Views.Grid;
    using System.Globalization;
    using System.Runtime.InteropServices;
    using Microsoft.VisualBasic;
    using SmartAccess;

    /// <summary>
    /// Function class,Search LookUpEdit Pattern,RawPrinterHelper , Email Notification
    /// </summary>
    public class CommonMethod
    {
        public static string getvalue1;
        public static string getvalue2;
        private static string errorFile = System.Windows.Forms.Application.StartupPath + "\\LBA.ErrorLog.txt";
        /// <summary>
        /// One instance is created when the type initializes and is shared by every caller.
        /// autocode and isServerAndClientDateSame send their SQL through it.
        /// </summary>
        private static Data_File df = new Data_File();
        // To send string directly to the printer
        public class RawPrinterHelperCap
        {
            // Structure and API declarions:
            [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
            public class DOCINFOACAP
            {
                /// <summary>
                /// Sequential layout with ANSI string pointers gives the spooler's level-1 document
                /// info: document name, output file and data type, in that order. pOutputFile is
                /// left null, so the job goes to the printer and not to a file.
                /// </summary>
                [MarshalAs(UnmanagedType.LPStr)]
                public string pDocName;
                [MarshalAs(UnmanagedType.LPStr)]
                public string pOutputFile;
                [MarshalAs(UnmanagedType.LPStr)]
                public string pDataType;
            }

            #region DLLImport(s)
            #region OpenPrinter

            /// <summary>
            /// ExactSpelling binds to the ANSI "A" entry point by its exact name. SetLastError lets
            /// Marshal.GetLastWin32Error read the failure code after a call returns false. A
            /// successful open yields the handle that every later call in this class needs.
            /// </summary>
            [DllImport("winspool.Drv", EntryPoint = "OpenPrinterA", SetLastError = true, CharSet = CharSet.Ansi,
            ExactSpelling = true, CallingConvention = CallingConvention.StdCall)]
            public static extern bool OpenPrinter([MarshalAs(UnmanagedType.LPStr)] string szPrinter, out IntPtr hPrinter,
            IntPtr pd);

            #endregion OpenPrinter

            #region ClosePrinter

            /// <summary>
            /// Releases the handle from OpenPrinter. It runs last, after any document that was
            /// started on that handle has been ended.
            /// </summary>
            [DllImport("winspool.Drv", EntryPoint = "ClosePrinter", SetLastError = true, ExactSpelling = true,
                CallingConvention = CallingConvention.StdCall)]
            public static extern bool ClosePrinter(IntPtr hPrinter);
            #endregion ClosePrinter

            #region StartDocPrinter

            /// <summary>
            /// Level 1 tells the spooler that di is the level-1 document info. LPStruct passes a
            /// pointer to the marshaled class.
            /// </summary>
            [DllImport("winspool.Drv", EntryPoint = "StartDocPrinterA", SetLastError = true, CharSet=CharSet.Ansi, ExactSpelling=true,
                CallingConvention=CallingConvention.StdCall)]
            public static extern bool StartDocPrinter(IntPtr hPrinter, Int32 level, [In, MarshalAs(UnmanagedType.LPStruct)] RawPrinterHelperCap.DOCINFOACAP di);

            #endregion StartDocPrinter

            #region EndDocPrinter

            /// <summary>
            /// Closes the job opened by StartDocPrinter. It pairs with each successful
            /// StartDocPrinter on the same handle.
            /// </summary>
            [DllImport("winspool.Drv", EntryPoint = "EndDocPrinter", SetLastError = true, ExactSpelling = true,
                CallingConvention = CallingConvention.StdCall)]
            public static extern bool EndDocPrinter(IntPtr hPrinter);

            #endregion EndDocPrinter

            #region StartPagePrinter

            /// <summary>
            /// Opens a page inside the current document. WritePrinter is called only after this
            /// succeeds.
            /// </summary>
            [DllImport("winspool.Drv", EntryPoint = "StartPagePrinter", SetLastError = true, ExactSpelling = true,
                CallingConvention = CallingConvention.StdCall)]
            public static extern bool StartPagePrinter(IntPtr hPrinter);

            #endregion StartPagePrinter

            #region EndPagePrinter

            /// <summary>
            /// Ends the page opened by StartPagePrinter.
            /// </summary>
            [DllImport("winspool.Drv", EntryPoint = "EndPagePrinter", SetLastError = true, ExactSpelling = true,
                CallingConvention = CallingConvention.StdCall)]
            public static extern bool EndPagePrinter(IntPtr hPrinter);
            #endregion EndPagePrinter

            #region WritePrinter

            /// <summary>
            /// Copies dwCount bytes from the unmanaged pointer to the open job. dwWritten reports
            /// how many bytes the spooler took.
            /// </summary>
            [DllImport("winspool.Drv", EntryPoint = "WritePrinter", SetLastError = true, ExactSpelling = true,
            CallingConvention = CallingConvention.StdCall)]
            public static extern bool WritePrinter(IntPtr hPrinter, IntPtr pBytes, Int32 dwCount, out Int32 dwWritten);

            #endregion WritePrinter

            #endregion DLLImport(s)

            /// <summary>
            /// Sends a block of unmanaged bytes to the printer
            /// </summary>
            /// <param name="szPrinterName"></param>
            /// <param name="pBytes"></param>
            /// <param name="dwCount"></param>
            /// <returns></returns>
            public static bool SendBytesToPrinter(string szPrinterName, IntPtr pBytes, Int32 dwCount)
            {
                Int32 dwError = 0, dwWritten = 0;
                // The handle is zero until OpenPrinter fills it. It is only used inside the branch
                // where the open succeeded.
                IntPtr hPrinter = new IntPtr(0);
                DOCINFOACAP di = new DOCINFOACAP();
                bool bSuccess = false;

                // Assume failure unless you specifically succeed.
                di.pDocName = "My C#.NET RAW Document";
                // RAW makes the spooler pass the bytes to the device unchanged, so the string must
                // already be in the printer's own command language.
                di.pDataType = "RAW";

                // Open the printer.
                if (OpenPrinter(szPrinterName.Normalize(), out hPrinter, IntPtr.Zero))
                {
                    // Start a document.
                    if (StartDocPrinter(hPrinter, 1, di))
                    {
                        // Start a page.
                        if (StartPagePrinter(hPrinter))
                        {
                            // Write your bytes.
                            bSuccess = WritePrinter(hPrinter, pBytes, dwCount, out dwWritten);
                            // The page is ended whether or not the write succeeded, so the
                            // document can still be closed.
                            EndPagePrinter(hPrinter);
                        }
                        EndDocPrinter(hPrinter);
                    }
                    ClosePrinter(hPrinter);
                }
                // If you did not succeed, GetLastError may give more
                // information about the failure.
                if (bSuccess == false)
                {
                    // Reads the last error recorded by these imports. It stays in a local, and the
                    // caller sees only the boolean.
                    dwError = Marshal.GetLastWin32Error();
                }
                // True only when WritePrinter itself returned success. A failed open, document
                // start or page start leaves it false. The return reflects the call's result, not
                // whether dwWritten equals dwCount.
                return bSuccess;
            }

            /// <summary>
            /// Method for string as Parameter
            /// </summary>
            /// <param name="szPrinterName"></param>
            /// <param name="szString"></param>
            /// <returns></returns>
            public static bool SendStringToPrinter(string szPrinterName, string szString)
            {
                // StringToCoTaskMemAnsi allocates an unmanaged copy converted with the system ANSI
                // code page. pBytes owns that block until FreeCoTaskMem below.
                IntPtr pBytes;
                Int32 dwCount;
                 pBytes = Marshal.StringToCoTaskMemAnsi(szString);
                // How many bytes did it convert to? They end at the terminating null that
                // StringToCoTaskMemAnsi appends, which is sent too.
                for (dwCount = 0; Marshal.ReadByte(pBytes, dwCount) != 0; dwCount++) { }
                dwCount += 1; // To adding null character to the string
                 SendBytesToPrinter(szPrinterName, pBytes, dwCount);
                 // Freed only after the send returns, because WritePrinter reads straight from
                 // this buffer.
                 Marshal.FreeCoTaskMem(pBytes);
                    return true;
            }

        }

        /// <summary>
        /// email result.
        /// </summary>
        public class EmailResult
        {
            /// <summary>
            /// On success status is true and Exception is null. On failure status is false and
            /// Exception holds the caught exception.
            /// </summary>
            public bool status;
            public Exception Exception;
        }

        /// <summary>
        /// Clears all the controls and controls inside group box
        /// </summary>
        /// <param name="C"></param>
        public static void ClearAll(Control C)
        {
            //Iterare through the innter group box and panel
            foreach (Control c in C.Controls)
            {
                // loop through all the control like textbox,groupbox and panel
                switch (Information.TypeName(c))
                {
                    // Information.TypeName gives the exact runtime class name, so a class derived
                    // from TextBox, or a third-party editor, does not hit these cases and falls to
                    // default, where only its children are visited. A TextBox whose BackColor is
                    // LightBlue keeps its text.
                    case "TextBox":
                        //This is because to Business' Logic Name which is Read only 
                        // ignore clearing that corresponding textbox
                        if (c.BackColor != System.Drawing.Color.LightBlue)
                        {
                            c.Text = "";
                            break;
                        }
                        break;
                    case "MaskedTextBox":
                        c.Text = "";
                        break;
                    case "CheckBox":
                        CheckBox ck = (CheckBox)c;
                        ck.Checked = false;
                        break;
                    case "ComboBox":
                        c.Text = "";
                        break;
                    case "DataGridView":
                        // Unbinding first lets Rows.Clear work on a grid that had a data source,
                        // because Rows.Clear throws on a bound grid.
                        DataGridView dg = (DataGridView)c;
                        dg.DataSource = null;
                        dg.Rows.Clear();
                        break;
                    case "RichTextBox":
                        c.Text = "";
                        break;
                    // Containers such as GroupBox and Panel have no case of their own, so this
                    // recursion reaches their children at any depth. A control that matched one of
                    // the cases above is not searched for children.
                    default:
                        // To check if any child forms are inside groupbox or pannel
                        if (c.Controls.Count > 0)
                        {
                            ClearAll(c);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// To set the combo down keyboard
        /// </summary>
        /// <param name="Combobox"></param>
        /// <param name="e"></param>
        public static void comboxkeysearch(ComboBox Combobox, KeyEventArgs e)
        {
            // Any key except F2, Up or Down closes the list, so typing or Enter hides it. Up and
            // Down leave it as it is, so arrows move through an open list. F2 toggles it open or
            // closed.
            if (e.KeyCode != Keys.F2 && e.KeyCode != Keys.Down && e.KeyCode != Keys.Up)
            {
                Combobox.DroppedDown = false;
            }
            else if (e.KeyCode == Keys.F2)
            {
                if (Combobox.DroppedDown)
                {
                    Combobox.DroppedDown = false;
                }
                else
                {
                    Combobox.DroppedDown = true;
                }
            }
        }

        /// <summary>
        /// To automatically generate code
        /// </summary>
        /// <param name="tablename"></param>
        /// <param name="db_colname_code"></param>
        /// <param name="startchar"></param>
        /// <param name="autocode"></param>
        /// <param name="substring"></param>
        /// <returns></returns>
        public static string autocode(string tablename, string db_colname_code, string startchar, string autocode, int substring)
        {
            // Finds the highest stored code and returns the next one. The query sorts by length
            // and then by value, both descending, so the first row is the longest code and, among
            // codes of equal length, the largest. Example: startchar "EMP", substring 3, stored
            // "EMP0009" and "EMP0010". The first row is "EMP0010", Substring(3) is "0010", 10
            // becomes 11, and the result is "EMP0011".
            string autogencode = "";
            // The column name is wrapped in brackets with any ] doubled, so SQL reads it as one
            // identifier.
            string column = "[" + db_colname_code.Replace("]", "]]") + "]";
            DataTable dt = df.GetDataByCommandText("select " + column + " from " + tablename + " ORDER BY " + "LEN" + "(" + column + ")" + " DESC" + "," + column + " DESC");
            if (dt.Rows.Count > 0)
            {
                // An empty or DBNull first value gives "" from ToString, and numbering starts at
                // 0001.
                if (dt.Rows[0][db_colname_code].ToString() != "")
                {
                    autogencode = dt.Rows[0][0].ToString();
                    string code = autogencode.ToString();
                    // Everything from position substring onward must be digits that fit an int.
                    // Otherwise Convert throws, and the exception reaches the caller because
                    // nothing here catches it.
                    int number = System.Convert.ToInt32(code.Substring(substring));
                    number++;
                    // The "0000" format pads to at least four digits. 9999 becomes 10000 and the
                    // code grows to five digits, which the length-first sort still ranks highest
                    // on the next call.
                    var result = number.ToString("0000");
                    autogencode = startchar + result;
                    autocode = autogencode;
                }
                else
                {
                    autogencode = startchar + "0001";
                    autocode = autogencode;
                }
            }
            else if (dt.Rows.Count.ToString() == "0")
            {
                // An empty table also starts at startchar plus "0001".
                autogencode = startchar + "0001";
                autocode = autogencode;
            }
            // The autocode parameter only carries the result. Whatever the caller passed is
            // replaced on every path before this return.
            return autocode;
        }
    
        /// <summary>
        /// To search in search look up mutiple cloumns
        /// </summary>
        /// <param name="cmb_search"></param>
        /// <param name="searchLookUpEdit1View"></param>
        public static void search_LookUp(SearchLookUpEdit cmb_search, GridView searchLookUpEdit1View)
        {
            try
            {
                // Contains mode is set on the popup each time this runs, before the current filter
                // is inspected.
                cmb_search.Properties.PopupFilterMode = PopupFilterMode.Contains;
                // Only a filter that is a single FunctionOperator is rewritten, and its second
                // operand holds the typed search constant. Once the filter is replaced by the OR
                // group it is a GroupOperator, the cast yields null, and a later call leaves it
                // alone, so groups never nest.
                FunctionOperator current = searchLookUpEdit1View.DataController.FilterCriteria as FunctionOperator;
                if (!ReferenceEquals(current, null))
                {
                    GroupOperator groupOp = new GroupOperator();
                    groupOp.OperatorType = GroupOperatorType.Or;
                    // Builds one Contains test per visible column, all with the same constant, so
                    // a row matches if any of those columns contains the text. Example: text "ab"
                    // with visible columns Code and Name gives Contains(Code,'ab') Or
                    // Contains(Name,'ab').
                    foreach (DevExpress.XtraGrid.Columns.GridColumn column in searchLookUpEdit1View.VisibleColumns)
                    {
                        FunctionOperator func = new FunctionOperator();
                        func.OperatorType = FunctionOperatorType.Contains;
                        func.Operands.Add(new OperandProperty(column.FieldName));
                        func.Operands.Add(new ConstantValue(((ConstantValue)current.Operands[1]).Value));
                        groupOp.Operands.Add(func);
                    }
                    searchLookUpEdit1View.DataController.FilterCriteria = groupOp;
                }
            }
            catch (Exception ex)
            {
                // A filter whose second operand is missing or is not a ConstantValue throws before
                // the assignment, so the filter stays as it was and only the log entry remains.
                Utility.ErrorLog.WriteToFile(Data_File.errorFile, "CommonMethod.cs:search_LookUp()", ex.Message.ToString());
            }
        }

        /// <summary>
        /// check the entered string is valid or nor
        /// </summary>
        /// <param name="str1"></param>
        /// <param name="str2"></param>
        /// <returns></returns>
        public static string isnull(string str1, string str2)
        {
            // Only spaces are removed for the test, so "   " counts as empty and yields str2,
            // while text with tabs or newlines keeps str1. Example: isnull("  ", "x") returns "x",
            // and isnull(" a ", "x") returns " a " unchanged.
            if (str1 == null || str1.Replace(" ", "") == "")
                return str2;
            else
                return str1;
        }
       
        /// <summary>
        /// Without_Punctuation Method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void Without_Punctuation(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Discards Unicode punctuation such as . , - ! and quotes. Letters, digits,
                // control keys like Backspace, and symbols such as + or $ (which
                // char.IsPunctuation does not count) reach the control. The single & evaluates
                // both sides but gives the same result as &&.
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) & char.IsPunctuation(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                Utility.ErrorLog.WriteToFile(Data_File.errorFile, "Without_Punctuation()", ex.Message.ToString());
            }
        }
        
        /// <summary>
        /// Accepts only characters without .
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void CheckNumericwithoutdot(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Only digits and control keys such as Backspace get through. Setting Handled to
                // true drops the key. char.IsDigit also accepts decimal digits from other scripts.
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                Utility.ErrorLog.WriteToFile(Data_File.errorFile, "CheckNumericwithoutdot()", ex.Message.ToString());
            }
        }

        /// <summary>
        /// ComboBoxReadOnly-Method to accpet a value if it is not in the combobox
        /// </summary>
        /// <param name="cmb"></param>
        /// <param name="readOnly"></param>
        /// <param name="e"></param>
        public static void ComboBoxReadOnly(ComboBox cmb,bool readOnly, KeyPressEventArgs e)
        {
            try
            {
                string s = cmb.Text;
                // In read-only mode the combo turns blue and only letters, digits and control keys
                // are accepted. Otherwise it turns white and every key passes. The colour is set
                // on each key press, so it follows the flag of the latest call.
                if (readOnly)
                {
                    cmb.BackColor = System.Drawing.Color.Blue;
                    if (!Char.IsControl(e.KeyChar) && !Char.IsLetter(e.KeyChar) && !Char.IsDigit(e.KeyChar))
                    {
                        e.Handled = true;
                    }
                }
                else if (!readOnly)
                {
                    cmb.BackColor = System.Drawing.Color.White;
                    e.Handled = false;
                }
            }
            catch (Exception ex)
            {
                Utility.ErrorLog.WriteToFile(Data_File.errorFile, "ComboBoxReadOnly", ex.Message.ToString());
            }
        }
   
        /// <summary>
        /// Accepts only characters with .
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void CheckNumeric(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Digits, control keys and '.' pass this first test. Example: with text "125" a
                // '.' is accepted, and with "12.5" a second '.' is rejected by the check below.
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                {
                    e.Handled = true;
                }

                // only allow one decimal point
                if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
                {
                    // The cast assumes the sender is a TextBox. With any other sender, reading
                    // Text throws, the catch logs it, and the '.' goes through because the first
                    // test did not block it.
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                Utility.ErrorLog.WriteToFile(Data_File.errorFile, "CheckNumeric()", ex.Message.ToString());
            }
        }
        
        /// <summary>
        /// to accept only +ve numbers without decimal point
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void CheckDecimal(object sender, KeyPressEventArgs e)
        {
            try
            {
                // '.' fails this test and is already discarded here, so the net effect is digits
                // and control keys only. The decimal-point check below repeats that result.
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                {
                    e.Handled = true;
                }

                // only allow one decimal point
                if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                Utility.ErrorLog.WriteToFile(Data_File.errorFile, "CheckDecimal()", ex.Message.ToString());
            }
        }
 
        /// <summary>
        ///  Dynamic table, for CSV columns
        /// </summary>
        /// <param name="columnName"></param>
        /// <param name="datatype"></param>
        /// <returns></returns>
        public static DataTable columnName(string[] columnName, Type[] datatype)
        {
            DataTable dt = new DataTable();
            try
            {
                // Names and types pair by index, so datatype needs at least as many entries as
                // columnName. A shorter type array or a repeated column name throws inside the
                // loop. The catch logs it, and the table comes back with the columns added before
                // the failure.
                for (int i = 0; i < columnName.Length; i++)
                {
                    dt.Columns.Add(columnName[i].ToString(), datatype[i]);
                }
            }
            catch (Exception ex)
            {
                Utility.ErrorLog.WriteToFile(Data_File.errorFile, "CommonMethod: columnName", ex.Message.ToString());
            }
            return dt;
        }
      
        /// <summary>
        /// Passing params for Message Box
        /// </summary>
        /// <param name="Message"></param>
        /// <param name="DocNo"></param>
        /// <param name="AddtionalMessage"></param>
        public static void ShowMessageBox(string Message, string DocNo, string AddtionalMessage)
        {
            try
            {
                // The parts are joined with single spaces. Example: "Saved", "DOC1",
                // "successfully" gives "Saved DOC1 successfully". An empty DocNo leaves two spaces
                // in a row.
                string message = Message + ' ' + DocNo + ' ' + AddtionalMessage;
                MessageBox.Show(message, "AlriTra Alert", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                Utility.ErrorLog.WriteToFile(Data_File.errorFile, "CommonMethod: ShowMessageBox", ex.Message.ToString());
            }
        }
 
        /// <summary>
        /// Mandatory field enforcement
        /// </summary>
        public static void ShowMessageBoxMandatory()
        {
            try
            {
                // The box has an error icon and one OK button, and the call blocks until the user
                // closes it.
                MessageBox.Show("Please Select the Mandatory Field", "AlriTra Alert", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                Utility.ErrorLog.WriteToFile(Data_File.errorFile, "CommonMethod: ShowMessageBoxMandatory", ex.Message.ToString());
            }
        }

        /// <summary>
        /// Duplicate Terminal Message Box
        /// </summary>
        public static void ShowMessageBoxDuplicate()
        {
            try
            {
                // Same blocking error box as the mandatory-field message, with a fixed duplicate
                // text.
                MessageBox.Show("Duplicate Terminal not allowed", "AlriTra Alert", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                Utility.ErrorLog.WriteToFile(Data_File.errorFile, "CommonMethod: ShowMessageBoxDuplicate", ex.Message.ToString());
            }
        }
    
        /// <summary>
        /// Save functionality failed - Message Box
        /// </summary>
        public static void ShowFailedMessage()
        {
            try
            {
                // Same blocking error box, shown after a save has failed.
                MessageBox.Show("Save Failed , Please Contact the Administrator", "AlriTra Alert", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                Utility.ErrorLog.WriteToFile(Data_File.errorFile, "CommonMethod: ShowFailedMessage", ex.Message.ToString());
            }
        }

        /// <summary>
        /// Method to handle datetime field validation
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static string datesign(string date)
        {
            // Null or empty input is returned as is, and so is text with neither '-' nor '/'.
            if (date != "" && date != null)
            {
                // The separator picks the format, dd-MM-yyyy or dd/MM/yyyy; the result is a
                // DateTime string in the current culture. Text that does not match throws.
                if (date.Contains('-'))
                {
                    // The isnull fallback applies only to text made of spaces. Any other value
                    // goes to ParseExact as typed, and the parsed DateTime is turned back into
                    // text in the current culture's format.
                    date = DateTime.ParseExact(isnull(date, "01/01/1990"), "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture).ToString();
                }
                else if (date.Contains('/'))
                {
                    date = DateTime.ParseExact(isnull(date, "01/01/1990"), "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture).ToString();
                }
            }
            return date;
        }
    
        public static bool isValidDate()
        {
            bool IsValid = false;
            try
            {
                // Valid only when the current culture's short date pattern is exactly dd/MM/yyyy
                // or dd-MM-yyyy. Any other pattern, such as M/d/yyyy, shows a prompt and returns
                // false. Convert.ToDateTime in DateFormatForAutoSlass parses with the current
                // culture, so its day-first strings read correctly under these two patterns.
                string tempDateFormat = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern.ToString();
                if (tempDateFormat == "dd/MM/yyyy" || tempDateFormat == "dd-MM-yyyy")
                    IsValid = true;
                else
                    MessageBox.Show("Change System Date & Time Format to dd/MM/yyyy hh:mm:ss tt format", "AlriTra Alert", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                Utility.ErrorLog.WriteToFile(Data_File.errorFile, "CommonMethod : isValidDate()", ex.Message.ToString());
            }
            return IsValid;
        }
 
        public static bool GetSettingBooleanValue(string PassKey, bool DefaultValue)
        {
            bool returnValue = DefaultValue;
            try
            {
                // Lookup and read are two separate steps on the shared BOSettings object.
                // GetSettingsValue is called with the key and BOSettings.Value is read right after
                // it, so the read depends on this call coming first for the same key.
                Data.CommonClass.BOSettings.GetSettingsValue(PassKey);
                // A blank value falls back to the default's text, "True" or "False".
                // Convert.ToBoolean accepts those words in any letter case. Any other text throws,
                // which is logged, and the default is returned.
                returnValue = Convert.ToBoolean(isnull(Convert.ToString(Data.CommonClass.BOSettings.Value), Convert.ToString(DefaultValue)));
            }
            catch (Exception ex)
            {
                Utility.ErrorLog.WriteToFile(Data_File.errorFile, "CommonMethod : GetSettingBooleanValue()", ex.Message.ToString());
            }
            return returnValue;
        }
 
        public static string GetSettingStringValue(string PassKey, string DefaultValue)
        {
            string returnValue = DefaultValue;
            try
            {
                Data.CommonClass.BOSettings.GetSettingsValue(PassKey);
                // A blank or space-only value falls back to DefaultValue, and so does any
                // exception from the lookup.
                returnValue = isnull(Convert.ToString(Data.CommonClass.BOSettings.Value), DefaultValue);
            }
            catch (Exception ex)
            {
                Utility.ErrorLog.WriteToFile(Data_File.errorFile, "CommonMethod : GetSettingStringValue()", ex.Message.ToString());
            }
            return returnValue;
        }

        /// <summary>
        /// To check the system date  == Server Date 
        /// </summary>
        /// <returns></returns>
        public static bool isServerAndClientDateSame()
        {
            bool IsValid = false;
            try
            {
                // CONVERT(date, getdate()) is SQL Server syntax that returns the server's current
                // date without a time part.
                DataTable ServerCurrentDate = df.GetDataByCommandText("select CONVERT(date,getdate()) as ServerCurrentDate");
                if (ServerCurrentDate.Rows.Count > 0)
                {
                    // get now date
                    DateTime dtNow = DateTime.Now;
                    DateTime dtServer = DateTime.Now;

                    // Both sides are formatted as dd/MM/yyyy, so only the calendar day is
                    // compared. Clocks that differ within the same day still pass.
                    dtServer = Convert.ToDateTime(ServerCurrentDate.Rows[0]["ServerCurrentDate"]);

                    // compare substring from now date and onetime details
                    if (dtServer.ToString("dd/MM/yyyy") != dtNow.ToString("dd/MM/yyyy"))
                    {
                        MessageBox.Show("Server And Client Date Was Mismatched.", "AlriTra Alert", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        IsValid = false;
                    }
                    else
                        IsValid = true;
                }
                else
                {
                    MessageBox.Show("Can't Get Date From Server.", "AlriTra Alert", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    IsValid = false;
                }
            }
            catch (Exception ex)
            {
                Utility.ErrorLog.WriteToFile(Data_File.errorFile, "CommonMethod : isServerAndClientDateSame()", ex.Message.ToString());
                // On any failure the user decides: Yes makes the check pass, and No keeps it
                // false.
                DialogResult dialogResult = MessageBox.Show("Failed To Check Date. Any Way Do You Want to ", "AlriTra Alert", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                if (DialogResult.Yes == dialogResult)
                    IsValid = true;
            }
            return IsValid;
        }

        /// <summary>
        /// Method for Date format in forsched
        /// </summary>
        /// <param name="DateText"></param>
        /// <param name="dflag"></param>
        public static void DateFormatForAutoSlass(TextBox DateText, string dflag = "false")
        {
            // Validates the box's text as a day, month and year. It then rewrites the text as
            // day/month/year, or empties it and shows a message. Accepted lengths are 6, 8, 9 and
            // 10 characters, with or without '/' or '-' separators.
            string date = String.Empty;
            date = DateText.Text;

            String day = String.Empty;
            string month = String.Empty;
            string year = String.Empty;
            string Date;
            // i is the failure flag. Any check that fails sets it to 1, and the text is then
            // cleared at the end instead of rewritten.
            int l1 = 0, i = 0;

            l1 = date.Length;

            int j, k, l, m, n, o, p, q, r, s, t, u;

            int TabIndex = DateText.TabIndex;
            // Lengths over 10, under 6, or exactly 7 are refused before any parsing. Example:
            // "15062" has 5 characters and is refused.
            if (l1 > 10 | l1 < 6 | l1 == 7)
            {
                MessageBox.Show("Date format should be ddmmyy or ddmmyyyy", "AlriTra - Alert", MessageBoxButtons.OK, MessageBoxIcon.Information);

                DateText.Text = "";
                // Reassigning the same TabIndex and calling Focus puts the caret back in this box
                // so the user can type again.
                DateText.TabIndex = TabIndex;
                DateText.Focus();
            }
            else try
            {
                string[] str;
                // With a separator, the first three parts become day, month and year, so "5/6/24"
                // gives 5, 6 and 24. Without one, positions 0-1, 2-3 and the rest are used, so
                // "15062024" gives 15, 06 and 2024. Fewer than three parts throws and ends in the
                // catch.
                if (date.IndexOf("/") != -1)
                {
                    str = date.Split('/');
                    day = str[0];
                    month = str[1];
                    year = str[2];

                }
                else if (date.IndexOf("-") != -1)
                {
                    str = date.Split('-');
                    day = str[0];
                    month = str[1];
                    year = str[2];
                }
                else
                {
                    day = date.Substring(0, 2);
                    month = date.Substring(2, 2);
                    year = date.Substring(4);
                }

                // A three- or four-digit year is kept as typed. Only a two-digit year gets a
                // century added below.
                if (year.Length > 2 & year.Length <= 4)
                {
                    
                }
                else if (year.Length == 2)
                {
                    // The century comes from comparing the entry with today at two-digit-year
                    // precision. The current year's text is split on '0' and its second piece is
                    // taken, so a year of 2024 gives "24". An entry later than today gets "19",
                    // otherwise "20". Both strings are parsed with the current culture.
                    string tmpYear = Convert.ToString(DateTime.Now.Year);
                    string[] split = tmpYear.Split('0');
                    int iCMonth = System.DateTime.Now.Month;
                    int iCDay = System.DateTime.Now.Day;
                    string dtcMonttYear = iCDay + "/" + iCMonth + "/" + split[1].ToString();
                    string dtMonttYear = day + "/" + month + "/" + year;

                    if (Convert.ToDateTime(dtcMonttYear) < Convert.ToDateTime(dtMonttYear))
                    {
                        year = "19" + year;
                    }
                    else
                    {
                        year = "20" + year;
                    }
                }

                // Only a dflag of True, true or TRUE turns on the future-year check, so the
                // default "false" skips it. A future year sets the failure flag, but checking goes
                // on, so a day or month message can follow.
                if (dflag == "True" | dflag == "true" | dflag == "TRUE") //to check year cannot be future year
                {
                    if (Convert.ToInt32(year) > System.DateTime.Now.Year)
                    {
                        MessageBox.Show("Invalid Year!!", "AlriTra - Alert", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        DateText.TabIndex = TabIndex;
                        DateText.Focus();
                        i = 1;
                    }
                }

                // j through u are the day limits for January through December. A year divisible by
                // 4 gives February 29 days, and any other year gives 28.
                if (Convert.ToInt32(year) % 4 == 0) // to check leap year
                {
                    j = 31;
                    k = 29;
                    l = 31;
                    m = 30;
                    n = 31;
                    o = 30;
                    p = 31;
                    q = 31;
                    r = 30;
                    s = 31;
                    t = 30;
                    u = 31;
                }
                else
                {
                    j = 31;
                    k = 28;
                    l = 31;
                    m = 30;
                    n = 31;
                    o = 30;
                    p = 31;
                    q = 31;
                    r = 30;
                    s = 31;
                    t = 30;
                    u = 31;
                }

                // The month number picks the limit, and a day above it, or zero or below, fails.
                // Example: month 4 with day 31 is rejected because its limit is 30. A month
                // outside 1 to 12 fails with the invalid-month message.
                switch (Convert.ToInt32(month))
                {
                    case 1:
                        if (Convert.ToInt32(day) > j | Convert.ToInt32(day) <= 0)
                        {
                            MessageBox.Show("Invalid date! Please enter a valid date", "AlriTra - Alert", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            i = 1;
                            DateText.TabIndex = TabIndex;
                            DateText.Focus();
                        }
                        break;

                    case 2:
                        if (Convert.ToInt32(day) > k | Convert.ToInt32(day) <= 0)
                        {
                            MessageBox.Show("Invalid date! Please enter a valid date", "AlriTra - Alert", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            i = 1;
                            DateText.TabIndex = TabIndex;
                            DateText.Focus();
                        }
                        break;

                    case 3:
                        if (Convert.ToInt32(day) > l | Convert.ToInt32(day) <= 0)
                        {
                            MessageBox.Show("Invalid date! Please enter a valid date", "AlriTra - Alert", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            i = 1;
                            DateText.TabIndex = TabIndex;
                            DateText.Focus();
                        }
                        break;

                    case 4:
                        if (Convert.ToInt32(day) > m | Convert.ToInt32(day) <= 0)
                        {
                            MessageBox.Show("Invalid date! Please enter a valid date", "AlriTra - Alert", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            i = 1;
                            DateText.TabIndex = TabIndex;
                            DateText.Focus();
                        }
                        break;

                    case 5:
                        if (Convert.ToInt32(day) > n | Convert.ToInt32(day) <= 0)
                        {
                            MessageBox.Show("Invalid date! Please enter a valid date", "AlriTra - Alert", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            i = 1;
                            DateText.TabIndex = TabIndex;
                            DateText.Focus();
                        }
                        break;

                    case 6:
                        if (Convert.ToInt32(day) > o | Convert.ToInt32(day) <= 0)
                        {
                            MessageBox.Show("Invalid date! Please enter a valid date", "AlriTra - Alert", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            i = 1;
                            DateText.TabIndex = TabIndex;
                            DateText.Focus();
                        }
                        break;

                    case 7:
                        if (Convert.ToInt32(day) > p | Convert.ToInt32(day) <= 0)
                        {
                            MessageBox.Show("Invalid date! Please enter a valid date", "AlriTra - Alert", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            i = 1;
                            DateText.TabIndex = TabIndex;
                            DateText.Focus();
                        }
                        break;

                    case 8:
                        if (Convert.ToInt32(day) > q | Convert.ToInt32(day) <= 0)
                        {
                            MessageBox.Show("Invalid date! Please enter a valid date", "AlriTra - Alert", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            i = 1;
                            DateText.TabIndex = TabIndex;
                            DateText.Focus();
                        }
                        break;

                    case 9:
                        if (Convert.ToInt32(day) > r | Convert.ToInt32(day) <= 0)
                        {
                            MessageBox.Show("Invalid date! Please enter a valid date", "AlriTra - Alert", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            i = 1;
                            DateText.TabIndex = TabIndex;
                            DateText.Focus();
                        }
                        break;

                    case 10:
                        if (Convert.ToInt32(day) > s | Convert.ToInt32(day) <= 0)
                        {
                            MessageBox.Show("Invalid date! Please enter a valid date", "AlriTra - Alert", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            i = 1;
                            DateText.TabIndex = TabIndex;
                            DateText.Focus();
                        }
                        break;

                    case 11:
                        if (Convert.ToInt32(day) > t | Convert.ToInt32(day) <= 0)
                        {
                            MessageBox.Show("Invalid date! Please enter a valid date", "AlriTra - Alert", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            i = 1;
                            DateText.TabIndex = TabIndex;
                            DateText.Focus();
                        }
                        break;

                    case 12:
                        if (Convert.ToInt32(day) > u | Convert.ToInt32(day) <= 0)
                        {
                            MessageBox.Show("Invalid date! Please enter a valid date", "AlriTra - Alert", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            i = 1;
                            DateText.TabIndex = TabIndex;
                            DateText.Focus();
                        }
                        break;
                    default:
                        MessageBox.Show("Invalid month! Please enter a valid month", "AlriTra - Alert", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        i = 1;
                        DateText.TabIndex = TabIndex;
                        DateText.Focus();
                        break;

                }

                // The output uses the parts as typed, joined by '/'. Example: "150624" becomes
                // "15/06/2024" when the century rule picks "20".
                if (i == 0)
                {
                    Date = day + "/" + month + "/" + year;
                    DateText.Text = Date;
                }
                else
                    DateText.Text = String.Empty;
            }
            catch (Exception ex)
            {
                // Letters, a missing separator or a day the month lacks fail to convert: the
                // entry is an invalid date.
                Utility.ErrorLog.WriteToFile(Data_File.errorFile, "CommonMethod : DateFormatForAutoSlass", ex.Message.ToString());
                MessageBox.Show("Invalid date! Please enter a valid date", "AlriTra - Alert", MessageBoxButtons.OK, MessageBoxIcon.Information);
                DateText.Text = String.Empty;
                DateText.TabIndex = TabIndex;
                DateText.Focus();
            }
        }

        /// <summary>
        /// Email Method 
        /// </summary>
        /// <param name="fromMail"></param>
        /// <param name="password"></param>
        /// <param name="toMail"></param>
        /// <param name="subject"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static EmailResult sendMail(string fromMail, string password, string toMail,
            string subject, string msg)
        {
            // status starts false and Exception starts null. Both are set explicitly on each path,
            // and errors are returned inside the result instead of thrown.
            EmailResult r = new EmailResult();

            try
            {
                // The message and the client are both disposed when the block ends, whether Send
                // returned or threw.
                using (MailMessage mailMessage = new MailMessage())
                using (System.Net.Mail.SmtpClient smptclient = new System.Net.Mail.SmtpClient())
                {
                    // A null, empty or malformed address throws here. The catch turns that into a
                    // failed result.
                    mailMessage.From = new System.Net.Mail.MailAddress(fromMail);
                    mailMessage.To.Add(new System.Net.Mail.MailAddress(toMail));
                    mailMessage.Subject = subject;
                    mailMessage.Body = msg;
                    // Port 587 with EnableSsl uses STARTTLS to the Gmail SMTP server, authenticating
                    // with the sender address and password. appSettings SmtpHost/SmtpPort override both.
                    smptclient.Port = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["SmtpPort"] ?? "587");
                    smptclient.Host = System.Configuration.ConfigurationManager.AppSettings["SmtpHost"] ?? "smtp.gmail.com";
                    smptclient.EnableSsl = true;
                    smptclient.UseDefaultCredentials = false;
                    smptclient.Credentials = new System.Net.NetworkCredential(fromMail, password);
                    smptclient.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network;
                    // Send is synchronous, so the calling thread waits until the server accepts or
                    // rejects the message.
                    smptclient.Send(mailMessage);
                    r.Exception = null;
                    r.status = true;
                    return r;
                }
            }
            catch (Exception ex)
            {
                r.Exception = ex;
                r.status = false;
                return r;
            }

        }
     
        /// <summary>
        /// Split comma seperated strings to value
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static string split(string text)
        {
            // Deletes every character that is not a digit or a comma, without splitting anything.
            // Example: "12, 34a,5" becomes "12,34,5". Minus signs and decimal points are removed
            // as well.
            string pattern = @"[^,0-9]";

            string replacement = string.Empty;

            string result = Regex.Replace(text, pattern, replacement);
            return result;
        }

        /// <summary>
        /// Method to convert amount to words//
        /// </summary>
        /// <param name="Number"></param>
        /// <returns></returns>
        public string ConvertAmountToWords(int Number)
        {

            // Words follow Indian grouping: the last three digits, then two-digit groups for
            // thousand and lakh, then crore.
            if (Number == 0)
                return "Zero";

            int[] num = new int[4];
            int first = 0;
            int u, h, t;
            StringBuilder sb = new StringBuilder();

            if (Number < 0)
            {
                // The sign is written first, and the rest of the method works on the positive
                // value.
                sb.Append("Minus ");
                Number = -Number;
            }

            string[] words0 = {"" ,"One ", "Two ", "Three ", "Four ", "Five " ,"Six ", "Seven ", "Eight ", "Nine "};
            string[] words1 ={"Ten ", "Eleven ", "Twelve ", "Thirteen ", "Fourteen ", "Fifteen ",
                "Sixteen ","Seventeen ", "Eighteen ", "Nineteen "};
            string[] words2 = {"Twenty ", "Thirty ", "Forty ", "Fifty ", "Sixty ", "Seventy ", "Eighty ", "Ninety "};
            string[] words3 = { "Thousand ", "Lakh ", "Crore " };
            
            // Example 1234567: units 567, then 1234/100000 gives a lakh count of 12, thousands
            // 1234 minus 1200 = 34, crores 0. The method reads "Twelve Lakh Thirty Four Thousand
            // Five Hundred and Sixty Seven".
            num[0] = Number % 1000; // units
            num[1] = Number / 1000;
            num[2] = Number / 100000;
            num[1] = num[1] - 100 * num[2]; // thousands
            // The crore group is not reduced further, so for int.MaxValue it reaches 214 and is
            // read with hundreds: "Two Hundred and Fourteen Crore".
            num[3] = Number / 10000000; // crores
            num[2] = num[2] - 100 * num[3]; // lakhs
            // first is the highest non-zero group among crore, lakh and thousand. It stays 0 for
            // numbers under 1000.
            for (int i = 3; i > 0; i--)
            {
                if (num[i] != 0)
                {
                    first = i;
                    break;
                }
            }
            for (int i = first; i >= 0; i--)
            {
                // Zero groups are skipped entirely. Example: 1000005 reads "Ten Lakh and Five"
                // with no thousand.
                if (num[i] == 0) continue;
                u = num[i] % 10; // ones 
                t = num[i] / 10;
                h = num[i] / 100; // hundreds
                t = t - 10 * h; // tens
                if (h > 0) sb.Append(words0[h] + "Hundred ");
                if (u > 0 || t > 0)
                {
                    if (first > 0)
                    {
                        // When the number has higher groups, "and" goes before the tens and ones
                        // of any group with hundreds, and before the last group's tens and ones.
                        // Example: 1005 gives "One Thousand and Five".
                        if (h > 0 || i == 0) sb.Append("and ");
                        if (t == 0)
                             sb.Append(words0[u]);
                        else if (t == 1)
                            sb.Append(words1[u]);    
                        else
                            sb.Append(words2[t - 2] + words0[u]);
                    }
                    else
                    {
                        // Under 1000 only group 0 runs, so "and" appears only after hundreds.
                        // Example: 250 gives "Two Hundred and Fifty", while 50 gives "Fifty".
                        if (h > 0 || i != 0)
                            sb.Append("and ");

                        if (t == 0)
                            sb.Append(words0[u]);
                        else if (t == 1)
                            sb.Append(words1[u]);
                        else
                            sb.Append(words2[t - 2] + words0[u]);
                    }
                }
                // The group name follows its number: index 1 is Thousand, 2 is Lakh and 3 is
                // Crore.
                if (i != 0) sb.Append(words3[i - 1]);
            }
            // TrimEnd removes the trailing space that every word carries.
            return sb.ToString().TrimEnd();
        }
  
        /// <summary>
        /// Month ,Quater , Date Check
        /// </summary>
        /// <param name="FFType"></param>
        /// <param name="FromDate"></param>
        /// <param name="ToDate"></param>
        /// <returns></returns>
        public static bool FinancePeriodWiseReportsDateRun(FinanceFreqType FFType, DateEdit FromDate, DateEdit ToDate)
        {
            // Fills the two editors with the chosen frequency's range around the current moment,
            // skipping any editor that is null. It returns true unless GetPeriod or an editor
            // assignment throws, in which case the error is logged and shown.
            bool isValid = false;
            try
            {
                DateTime dateRangeBegin = DateTime.Now, dateRangeEnd = DateTime.Now;

                GetPeriod(FFType, System.DateTime.Now, out dateRangeBegin, out dateRangeEnd);

                // From and to date used here

                if (FromDate != null) FromDate.EditValue = dateRangeBegin;
                if (ToDate != null) ToDate.EditValue = dateRangeEnd;
                
                isValid = true;
            }
            catch (Exception ex)
            {
                Utility.ErrorLog.WriteToFile(Data_File.errorFile, "CommonMethod : FinancePeriodWiseReportsDateRun()", ex.Message.ToString());
                MessageBox.Show("Failed To Load Data Please Contact admin.", "Alert", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return isValid;


        }
  
        /// <summary>
        /// Frequency Types
        /// </summary>
        public enum FinanceFreqType
        {
            /// <summary>
            /// None has no case in GetPeriod, so it keeps the defaults there: begin is the given
            /// moment and end is today at midnight.
            /// </summary>
            None,
            Daily,
            Weekly,
            Monthly,
            Quarterly,
            Annually
        }
  
        /// <summary>
        /// Get Period - type of freq,dates
        /// </summary>
        /// <param name="frequency"></param>
        /// <param name="dateToCheck"></param>
        /// <param name="dateRangeBegin"></param>
        /// <param name="dateRangeEnd"></param>
        public static void GetPeriod(FinanceFreqType frequency,
                                    DateTime dateToCheck,
                                    out DateTime dateRangeBegin,
                                    out DateTime dateRangeEnd)
        {
            // These defaults are what None gets. Every other frequency overwrites both values.
            dateRangeBegin = dateToCheck;
            TimeSpan endTime = new TimeSpan(0, 0, 0, 0);
            // Today plus a zero span is midnight at the start of the current day.
            dateRangeEnd = System.DateTime.Today.Add(endTime);

            switch (frequency)
            {
                case FinanceFreqType.Daily:
                    dateRangeBegin = dateToCheck;
                    dateRangeEnd = dateRangeBegin;
                    break;
                case FinanceFreqType.Weekly:
                    // Comparison is sun-sat
                    dateRangeBegin = dateToCheck.AddDays(-(int)dateToCheck.DayOfWeek);
                    dateRangeEnd = dateToCheck.AddDays(6 - (int)dateToCheck.DayOfWeek);
                    break;
                case FinanceFreqType.Monthly:
                    // This sets to the first of the month
                    endTime = new TimeSpan(DateTime.DaysInMonth(dateToCheck.Year, dateToCheck.Month) - 1, 0, 0, 0);
                    // Going back Day minus 1 days lands on day 1, so day 17 goes back 16. Adding
                    // DaysInMonth minus 1 days then reaches the last day, for example 29 days
                    // forward in a 30-day month. The time of day is carried over.
                    dateRangeBegin = dateToCheck.AddDays(-1 * dateToCheck.Day + 1);
                    dateRangeEnd = dateRangeBegin.Add(endTime);
                    break;
                case FinanceFreqType.Quarterly:
                    // Month 8 gives (8-1)/3+1 = 3, so the quarter runs from month 7 day 1 to month
                    // 9 day 30, both at midnight.
                    int quarterNumber = (dateToCheck.Date.Month - 1) / 3 + 1;
                    int DaysInLastMonth = DateTime.DaysInMonth(dateToCheck.Year, quarterNumber * 3);
                    dateRangeBegin = new DateTime(dateToCheck.Year, (3 * quarterNumber) - 2, 1);
                    dateRangeEnd = new DateTime(dateToCheck.Year, quarterNumber * 3, DaysInLastMonth);
                    break;
                case FinanceFreqType.Annually:
                    int startYear = 0;
                    int endYear = 0;
                    // The financial year runs April to March. Months 4 to 12 belong to the year
                    // that started this April, and months 1 to 3 to the year that started last
                    // April. Example: month 2 gives April 1 of the previous year through March 31
                    // of the current one.
                    if (dateToCheck.Month > 3)
                    {
                        startYear = dateToCheck.Year;
                        endYear = dateToCheck.Year + 1;
                    }
                    else if (dateToCheck.Month < 4)
                    {
                        startYear = dateToCheck.Year - 1;
                        endYear = dateToCheck.Year;
                    }
                    dateRangeBegin = new DateTime(startYear, 4, 1);
                    dateRangeEnd = new DateTime(endYear, 3, 31);
                    break;
            }
        }
    }
}
