/*
 * Draws one point-of-sale bill onto a printer page. Every position, font and colour comes from
 * layout rows in the database, not from code. The handler runs seven queries through
 * spSelectInvoiceBill: the layout rows, the logo, the company, the client, the invoice lines, the
 * invoice totals and the client's credit. It reads the class members InvoiceID, ClientCode,
 * CompanyCode, BillNo, BillDate and DueDate and the session values in Data_File, so these must be
 * set before the print job raises its page event. PrintFlag must be 0 for anything to be drawn.
 * Failures are written to the file named by Data_File.errorFile.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using MilaNo;
using SmartAccess;

namespace TorneVel.POS
{
    partial class POS_PrintMethod
    {
        /// <summary>
        /// Draws the whole bill onto the page passed in by the PrintDocument. Every field is driven
        /// by one row of layout settings: an enabled flag in the Extinct column, a position, a font
        /// and a colour. The header fields, from the logo down to Line2, are placed at the absolute
        /// Y stored in their row. The item columns then repeat down the page, one step per invoice
        /// line. From Line3 onward, each field's stored Y is an offset added to the position
        /// carried from the field before it. HasMorePages is never set here, so it keeps its
        /// default of false and the document always prints a single page.
        /// </summary>
        public static void POSPrintMethod(Object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // A single try covers the whole page. Any exception stops drawing at the point where
            // it happened, and everything drawn before that point still prints. The exception is
            // logged, and PrintFlag is not set to 1 because the catch jumps past that assignment.
            try
            {
                // Page content is drawn only while PrintFlag is 0. After one successful pass the
                // flag is 1, and later PrintPage events for this handler draw nothing until the
                // flag is reset elsewhere.
                if (PrintFlag == 0)
                {
                    // This one table holds the layout rows for every field. Each block below
                    // filters it by FieldType instead of querying again, so the blocks read a
                    // single consistent snapshot of the layout for this page.
                    DataTable dtprint = ZalreTro.BOClientDetails.spSelectInvoiceBill("GetPOS_PrintMethodAll", "", "", "", "", "", "", "0.00", "");
                    // Each field builds its own view over dtprint in this same way. Setting a
                    // view's RowFilter never changes the table underneath, so every block sees all
                    // the layout rows again, whatever earlier blocks filtered. CurrentRows leaves
                    // out rows marked as deleted. The filter compares text according to the
                    // table's CaseSensitive setting, which is false unless something sets it, so
                    // 'logo' would also match a row typed 'Logo'.
                    DataView dvprintlogo = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    // Only rows marked [Default]=1 are used, which means one layout per field
                    // type. The brackets make the expression parser read Default as a column name.
                    dvprintlogo.RowFilter = "[Default]=1 AND FieldType='logo'";
                    // ToTable(true) removes duplicate rows. If several distinct rows still match,
                    // only Rows[0] is read. If no row matches, Rows[0] throws
                    // IndexOutOfRangeException, and that stops the rest of the page. The same rule
                    // holds for every FieldType lookup below.
                    DataTable dtlogo = dvprintlogo.ToTable(true);

                    // The Extinct column serves as the field's on/off switch, with true meaning
                    // the field is drawn. Convert.ToBoolean accepts only the text "True" or
                    // "False" in any letter case, which is what a bit column turns into through
                    // Convert.ToString. Text such as "1" or "yes" throws FormatException.
                    bool blLogo = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtlogo.Rows[0]["Extinct"]), ""));
                    // X gets no initial value. It is set and read only inside the two logo
                    // branches below, and that satisfies the compiler's definite-assignment rule.
                    // The text fields further down each declare their own X variables.
                    int X;
                    // Y receives the logo's stored Y but is never read afterwards. YPos stays 0 in
                    // every branch, so the logo's position never feeds the text chain.
                    int Y = 0;
                    // YPos is the head of the carried-position chain. If the company name is
                    // disabled, YPosCompany takes this 0. Each later disabled header field passes
                    // that value on, so a run of disabled fields at the top of the chain carries 0
                    // all the way down.
                    float YPos = 0;

                    // The logo is drawn before any text. Later draws paint over earlier ones, so
                    // header text placed where it overlaps the image prints on top of the picture.
                    if (blLogo == true)
                    {
                        // The logo comes from a separate query keyed by location code, with "1"
                        // handed to isnull as the fallback. It is read from its own table, not
                        // from the layout rows.
                        DataTable dtlogopath = ZalreTro.BOClientDetails.spSelectInvoiceBill("GetCompanyLogo", CommonMethod.isnull(Convert.ToString(Data_File.S_LOCCODE), "1"), "", "", "", "", "", "0.00", "");

                        // A stored photo whose PhotoLength is 6 or less is treated as having no
                        // image, and the built-in placeholder is drawn instead.
                        if (Convert.ToInt64(CommonMethod.isnull(Convert.ToString(dtlogopath.Rows[0]["PhotoLength"]), "0")) > 6)
                        {
                            // The cast needs the Photo column to hold a byte array. A DBNull value
                            // here throws InvalidCastException, which ends the page.
                            Byte[] myByteArray = (Byte[])dtlogopath.Rows[0]["Photo"];
                            // The file name is the current time in file-time ticks, written as a
                            // relative path. It therefore lands in the process's current working
                            // directory.
                            string strPath = Convert.ToString(DateTime.Now.ToFileTime());
                            // FileMode.CreateNew throws IOException if a file with this name
                            // already exists, and that stops the rest of the page.
                            FileStream fs = new FileStream(strPath, FileMode.CreateNew, FileAccess.Write);
                            // The whole array is written in one call, from offset 0 for its full
                            // length, so the file holds exactly the stored photo bytes and nothing
                            // else.
                            fs.Write(myByteArray, 0, myByteArray.Length);
                            // Flush pushes any buffered bytes out to the file before the stream is
                            // closed and the file is read back as an image.
                            fs.Flush();
                            // Closing the stream releases this process's write handle. The file
                            // can then be opened by Image.FromFile and removed afterwards.
                            fs.Close();
                            // The image is decoded from the file that was just written. If the
                            // bytes are not a format GDI+ can read, Image.FromFile throws
                            // OutOfMemoryException.
                            Image newImage = Image.FromFile(strPath);
                            // The logo's position comes from the logo layout row, not from the
                            // photo query. Moving the logo on the page therefore means editing the
                            // layout row, not the stored photo.
                            string XAxis = CommonMethod.isnull(Convert.ToString(dtlogo.Rows[0]["Xaxis"]), "");
                            // Yaxis is read as text and converted a few steps later. Both strings
                            // pass through isnull with an empty fallback before the numeric
                            // conversion applies its own fallback of "0".
                            string YAxis = CommonMethod.isnull(Convert.ToString(dtlogo.Rows[0]["Yaxis"]), "");
                            // Convert.ToInt16 only takes whole numbers from -32768 to 32767. A
                            // value such as "12.5" throws FormatException, and a value past that
                            // range throws OverflowException. Every coordinate, size and colour
                            // conversion below follows this same rule.
                            X = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(XAxis), "0"));
                            // Y holds the stored top edge of the image. DrawImage uses it through
                            // imagepoint, and nothing later on the page reads it.
                            Y = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(YAxis), "0"));
                            // Point takes integers, so the logo is placed on whole page units. For
                            // example, Xaxis 10 and Yaxis 5 put the image's top-left corner 0.1
                            // inch right of and 0.05 inch below the corner of the printable area.
                            Point imagepoint = new Point(X, Y);

                            // When DrawImage is given only a point, it sizes the image from the
                            // resolution stored in the image, not from its pixel count. For
                            // example, a 300-pixel-wide logo saved at 300 dpi prints one inch
                            // wide, which is 100 page units.
                            e.Graphics.DrawImage(newImage, imagepoint);
                            // Image.FromFile keeps the file open for as long as the Image object
                            // exists. Disposing it first lets the delete on the next step find the
                            // file free. Deleting in the other order throws an IOException because
                            // the file is still in use.
                            newImage.Dispose();
                            // The file is removed as soon as it has been drawn. The next print
                            // writes a new file under a fresh tick-based name.
                            File.Delete(strPath);
                        }
                        else
                        {
                            // The placeholder image is drawn at the logo's stored position, so
                            // turning the logo on always prints something even when no usable
                            // photo is stored.
                            Image newImage = ZalreTro.Properties.Resources.No_Image_Available;
                            // The placeholder reads the same Xaxis and Yaxis of the logo row as
                            // the other branch. A placeholder and a real logo therefore occupy the
                            // same place on the page.
                            string XAxis = CommonMethod.isnull(Convert.ToString(dtlogo.Rows[0]["Xaxis"]), "");
                            // This is the same position lookup as in the photo branch, repeated
                            // here because each branch declares its own local strings.
                            string YAxis = CommonMethod.isnull(Convert.ToString(dtlogo.Rows[0]["Yaxis"]), "");
                            X = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(XAxis), "0"));
                            // The converted Y is stored in the outer variable, just as in the
                            // photo branch, and is not read after this point.
                            Y = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(YAxis), "0"));
                            Point ImagePoint = new Point(X, Y);
                            // The resource image is drawn straight from memory. Unlike the photo
                            // branch, this branch writes no temporary file and deletes none.
                            e.Graphics.DrawImage(newImage, ImagePoint);
                        }
                    }
                    else
                    {
                        // YPos is 0 in this branch too. It is kept only so it can serve as the
                        // carried value when the company name is disabled.
                        YPos = 0;
                    }

                    // The company details are looked up by CompanyCode, with S_LOCCODE as the
                    // isnull fallback. Rows[0] of this table is read by several blocks, but only
                    // inside enabled fields. A query that returns no rows therefore fails only
                    // when at least one company field is turned on.
                    DataTable dtComanyDetailsPrint = ZalreTro.BOClientDetails.spSelectInvoiceBill("GetPOS_PrintCompanyDetails", CommonMethod.isnull(Convert.ToString(CompanyCode), Data_File.S_LOCCODE), "", "", "", "", "", "0.00", "");
                    // This view picks the company-name layout row. The text drawn comes from
                    // dtComanyDetailsPrint, queried just above, while the font, position and
                    // colour come from this row.
                    DataView dvprintcompany = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvprintcompany.RowFilter = "[Default]=1 AND FieldType='Company'";
                    // If two distinct rows are both marked Default for Company, the order in which
                    // the query returned them decides which one Rows[0] reads. The same holds for
                    // every other FieldType.
                    DataTable dtcompany = dvprintcompany.ToTable(true);

                    // If this conversion throws, the logo is already on the page and nothing else
                    // is drawn, because every later block sits inside the same try.
                    bool blCompany = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtcompany.Rows[0]["Extinct"]), ""));
                    // YPosCompany is set in both branches below, so this 0 is only a starting
                    // value that the compiler requires.
                    float YPosCompany = 0;
                    if (blCompany == true)
                    {
                        // The family name and the size are both read as text from the layout row.
                        // Only the size is then converted to a number.
                        string FontName = CommonMethod.isnull(Convert.ToString(dtcompany.Rows[0]["FontName"]), "");
                        string FontSize = CommonMethod.isnull(Convert.ToString(dtcompany.Rows[0]["FontSize"]), "");
                        // The font size is in points. A size of 0 makes the Font constructor throw
                        // ArgumentException. An unknown family name does not throw; GDI+
                        // substitutes a default family instead. Every text field on this page is
                        // drawn bold.
                        Font CompanyFont = new Font(FontName, Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontSize), "0")), FontStyle.Bold);

                        // The X position is the left edge of the text in page units of 1/100 inch.
                        // For example, an Xaxis of 250 starts the company name 2.5 inches from the
                        // left of the printable area.
                        string CompanyXaxis = CommonMethod.isnull(Convert.ToString(dtcompany.Rows[0]["Xaxis"]), "");
                        string CompanyYaxis = CommonMethod.isnull(Convert.ToString(dtcompany.Rows[0]["Yaxis"]), "");
                        // Convert.ToInt16 returns a short, which widens to int without loss.
                        // DrawString later receives it as a float.
                        int CompanyX = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(CompanyXaxis), "0"));
                        // Header fields use their stored Y as an absolute page position. The
                        // carried value from earlier fields is not added here.
                        YPosCompany = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(CompanyYaxis), "0"));
                        // Only the first company row is read, so any extra rows the company query
                        // returns are never printed.
                        string Compname = CommonMethod.isnull(Convert.ToString(dtComanyDetailsPrint.Rows[0]["CompanyName"]), "");

                        // The four colour parts are stored as separate R, G, B and A columns on
                        // the layout row. Each part is read as text and converted on its own.
                        string FontRvalue = CommonMethod.isnull(Convert.ToString(dtcompany.Rows[0]["R"]), "");
                        string FontGValue = CommonMethod.isnull(Convert.ToString(dtcompany.Rows[0]["G"]), "");
                        string FontBValue = CommonMethod.isnull(Convert.ToString(dtcompany.Rows[0]["B"]), "");
                        string FontAValue = CommonMethod.isnull(Convert.ToString(dtcompany.Rows[0]["A"]), "");
                        // For example, R 0, G 0 and B 128 with A 255 produce opaque navy text. R
                        // 255, G 255 and B 255 produce white, which is invisible on white paper.
                        int FontRColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontRvalue), "0"));
                        int FontGColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontGValue), "0"));
                        int FontBColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontBValue), "0"));
                        // A is the opacity. 255 prints the colour solid, and 128 blends it about
                        // half and half with the paper.
                        int FontAColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontAValue), "0"));
                        // Color.FromArgb throws ArgumentException if any component is outside 0 to
                        // 255. An alpha value of 0 gives fully transparent text, which prints
                        // nothing but still takes its place in the chain.
                        SolidBrush Compbrush = new SolidBrush(Color.FromArgb(FontAColor, FontRColor, FontGColor, FontBColor));
                        // The point given to DrawString is the top-left corner of the text. With
                        // the printer Graphics' default Display unit, one unit is 1/100 inch, so a
                        // Y of 150 is 1.5 inches from the top of the printable area.
                        e.Graphics.DrawString(Compname, CompanyFont, Compbrush, CompanyX, YPosCompany);
                    }
                    else
                    {
                        // A disabled field hands on the Y of the field above it, so later
                        // fallbacks still have a value to carry. The header chain runs Company,
                        // FillSpace1, Address1, Address2, PhoneNo, MobileNo, Location, Pincode,
                        // Email, GSTNo, FillSpace2, and on through the bill and client fields.
                        YPosCompany = YPos;
                    }

                    // FillSpace1 is the next link in the header chain after the company name.
                    DataView dvFillSpace1 = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    // A FillSpace row prints its own TagName text from the layout. It does not use
                    // any company or invoice column.
                    dvFillSpace1.RowFilter = "[Default]=1 AND FieldType='FillSpace1'";
                    DataTable dtFillSpace1 = dvFillSpace1.ToTable(true);

                    // A FillSpace1 row has to exist in the layout even if no text is wanted there.
                    // It must be switched off through Extinct, because an empty lookup throws at
                    // Rows[0] and ends the page.
                    bool blFillSpace1 = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtFillSpace1.Rows[0]["Extinct"]), ""));
                    float YPosFillSpace1 = 0;
                    if (blFillSpace1 == true)
                    {
                        string FontName = CommonMethod.isnull(Convert.ToString(dtFillSpace1.Rows[0]["FontName"]), "");
                        string FontSize = CommonMethod.isnull(Convert.ToString(dtFillSpace1.Rows[0]["FontSize"]), "");
                        // Every text field builds its own Font from its own row. For instance,
                        // FontName Arial and FontSize 10 give 10-point bold Arial for this one
                        // field only.
                        Font FillSpaceFont = new Font(FontName, Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontSize), "0")), FontStyle.Bold);

                        string FillSpaceXAxis = CommonMethod.isnull(Convert.ToString(dtFillSpace1.Rows[0]["Xaxis"]), "");
                        string FillSpaceYAxis = CommonMethod.isnull(Convert.ToString(dtFillSpace1.Rows[0]["Yaxis"]), "");
                        // For example, an Xaxis of 0 puts the text flush with the left edge of the
                        // printable area.
                        int FillSpaceX = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FillSpaceXAxis), "0"));
                        // The stored Y is used as it stands, so FillSpace1 keeps its place even
                        // when the company name above it is switched off.
                        YPosFillSpace1 = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FillSpaceYAxis), "0"));

                        // The TagName text is printed exactly as stored. No label and no data
                        // column are joined to it.
                        string FillSpaceTagname = CommonMethod.isnull(Convert.ToString(dtFillSpace1.Rows[0]["TagName"]), "");
                        string FillSpaceRvalue = CommonMethod.isnull(Convert.ToString(dtFillSpace1.Rows[0]["R"]), "");
                        string FillSpaceGValue = CommonMethod.isnull(Convert.ToString(dtFillSpace1.Rows[0]["G"]), "");
                        string FillSpaceBValue = CommonMethod.isnull(Convert.ToString(dtFillSpace1.Rows[0]["B"]), "");
                        string FillSpaceAValue = CommonMethod.isnull(Convert.ToString(dtFillSpace1.Rows[0]["A"]), "");
                        int FillSpaceRColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FillSpaceRvalue), "0"));
                        int FillSpaceGColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FillSpaceGValue), "0"));
                        int FillSpaceBColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FillSpaceBValue), "0"));
                        int FillSpaceAColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FillSpaceAValue), "0"));
                        // The brush colour comes from this row alone, so the separator text can
                        // have a different colour from the company name.
                        SolidBrush FillSpacebrush = new SolidBrush(Color.FromArgb(FillSpaceAColor, FillSpaceRColor, FillSpaceGColor, FillSpaceBColor));
                        // An empty TagName draws nothing visible. The field still counts as
                        // enabled, though, and its stored Y is what gets carried on.
                        e.Graphics.DrawString(FillSpaceTagname, FillSpaceFont, FillSpacebrush, FillSpaceX, YPosFillSpace1);
                    }
                    else
                    {
                        // The position carried onward is the company name's stored Y, or 0 if that
                        // field was also off.
                        YPosFillSpace1 = YPosCompany;
                    }

                    // Address1 follows FillSpace1 in the header chain.
                    DataView dvprintaddress1 = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvprintaddress1.RowFilter = "[Default]=1 AND FieldType='Address1'";
                    DataTable dtaddress1 = dvprintaddress1.ToTable(true);
                    // An Address1 layout row must exist. An empty lookup stops the page here,
                    // after the logo, the company name and FillSpace1 have already been drawn.
                    bool bladdress1 = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtaddress1.Rows[0]["Extinct"]), ""));
                    float YPosaddress1 = 0;
                    if (bladdress1 == true)
                    {
                        string FontName = CommonMethod.isnull(Convert.ToString(dtaddress1.Rows[0]["FontName"]), "");
                        string FontSize = CommonMethod.isnull(Convert.ToString(dtaddress1.Rows[0]["FontSize"]), "");
                        // The size is converted from the row's text. For example, "9" gives a
                        // 9-point bold font, while "9.5" throws FormatException before anything
                        // for this field is drawn.
                        Font address1Font = new Font(FontName, Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontSize), "0")), FontStyle.Bold);

                        string address1Xaxis = CommonMethod.isnull(Convert.ToString(dtaddress1.Rows[0]["Xaxis"]), "");
                        string address1Yaxis = CommonMethod.isnull(Convert.ToString(dtaddress1.Rows[0]["Yaxis"]), "");
                        // For example, an Xaxis of 20 starts the address 0.2 inch in from the left
                        // of the printable area.
                        int address1X = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(address1Xaxis), "0"));
                        YPosaddress1 = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(address1Yaxis), "0"));

                        // The address line is printed as stored. No FieldName label is put in
                        // front of it, unlike the phone, mobile and other fields that follow.
                        string address1 = CommonMethod.isnull(Convert.ToString(dtComanyDetailsPrint.Rows[0]["Address1"]), "");

                        string FontRvalue = CommonMethod.isnull(Convert.ToString(dtaddress1.Rows[0]["R"]), "");
                        string FontGValue = CommonMethod.isnull(Convert.ToString(dtaddress1.Rows[0]["G"]), "");
                        string FontBValue = CommonMethod.isnull(Convert.ToString(dtaddress1.Rows[0]["B"]), "");
                        string FontAValue = CommonMethod.isnull(Convert.ToString(dtaddress1.Rows[0]["A"]), "");
                        int FontRColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontRvalue), "0"));
                        int FontGColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontGValue), "0"));
                        int FontBColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontBValue), "0"));
                        int FontAColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontAValue), "0"));
                        SolidBrush address1brush = new SolidBrush(Color.FromArgb(FontAColor, FontRColor, FontGColor, FontBColor));
                        // Given only a point, DrawString keeps the text on one line with no
                        // wrapping. A newline character inside the stored address does start a new
                        // line directly below, at the same X.
                        e.Graphics.DrawString(address1, address1Font, address1brush, address1X, YPosaddress1);
                    }
                    else
                    {
                        // With Address1 switched off, the carried position is FillSpace1's, which
                        // may itself be the company name's position or 0.
                        YPosaddress1 = YPosFillSpace1;
                    }
                    // Address2 follows Address1 in the header chain.
                    DataView dvprintaddress2 = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvprintaddress2.RowFilter = "[Default]=1 AND FieldType='Address2'";
                    DataTable dtaddress2 = dvprintaddress2.ToTable(true);
                    bool bladdress2 = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtaddress2.Rows[0]["Extinct"]), ""));
                    float YPosaddress2 = 0;
                    if (bladdress2 == true)
                    {
                        string FontName = CommonMethod.isnull(Convert.ToString(dtaddress2.Rows[0]["FontName"]), "");
                        string FontSize = CommonMethod.isnull(Convert.ToString(dtaddress2.Rows[0]["FontSize"]), "");
                        // The font is built only after the field is found to be enabled, so a
                        // disabled row with an empty or zero FontSize never reaches the Font
                        // constructor.
                        Font address2Font = new Font(FontName, Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontSize), "0")), FontStyle.Bold);

                        string address2Xaxis = CommonMethod.isnull(Convert.ToString(dtaddress2.Rows[0]["Xaxis"]), "");
                        string address2Yaxis = CommonMethod.isnull(Convert.ToString(dtaddress2.Rows[0]["Yaxis"]), "");
                        int address2X = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(address2Xaxis), "0"));
                        // For example, Address1 at 60 and Address2 at 75 leave 0.15 inch between
                        // the top edges of the two lines.
                        YPosaddress2 = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(address2Yaxis), "0"));

                        // Address2 is printed with no label, like Address1. An empty Address2
                        // column prints nothing, while the field still holds its place in the
                        // chain.
                        string address2 = CommonMethod.isnull(Convert.ToString(dtComanyDetailsPrint.Rows[0]["Address2"]), "");

                        string FontRvalue = CommonMethod.isnull(Convert.ToString(dtaddress2.Rows[0]["R"]), "");
                        string FontGValue = CommonMethod.isnull(Convert.ToString(dtaddress2.Rows[0]["G"]), "");
                        string FontBValue = CommonMethod.isnull(Convert.ToString(dtaddress2.Rows[0]["B"]), "");
                        string FontAValue = CommonMethod.isnull(Convert.ToString(dtaddress2.Rows[0]["A"]), "");
                        int FontRColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontRvalue), "0"));
                        int FontGColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontGValue), "0"));
                        int FontBColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontBValue), "0"));
                        int FontAColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontAValue), "0"));
                        SolidBrush address2brush = new SolidBrush(Color.FromArgb(FontAColor, FontRColor, FontGColor, FontBColor));
                        e.Graphics.DrawString(address2, address2Font, address2brush, address2X, YPosaddress2);
                    }
                    else
                    {
                        // When Address2 is off, Address1's position, or whatever Address1 carried,
                        // passes straight on.
                        YPosaddress2 = YPosaddress1;
                    }
                    // PhoneNo follows Address2 in the chain. It is the first header field that
                    // puts a label from FieldName in front of its value.
                    DataView dvprintphone = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvprintphone.RowFilter = "[Default]=1 AND FieldType='PhoneNo'";
                    DataTable dtphone = dvprintphone.ToTable(true);
                    bool blphone = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtphone.Rows[0]["Extinct"]), ""));
                    float YPosphone = 0;
                    if (blphone == true)
                    {
                        string FontName = CommonMethod.isnull(Convert.ToString(dtphone.Rows[0]["FontName"]), "");
                        string FontSize = CommonMethod.isnull(Convert.ToString(dtphone.Rows[0]["FontSize"]), "");
                        Font phoneFont = new Font(FontName, Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontSize), "0")), FontStyle.Bold);

                        string phoneXaxis = CommonMethod.isnull(Convert.ToString(dtphone.Rows[0]["Xaxis"]), "");
                        string phoneYaxis = CommonMethod.isnull(Convert.ToString(dtphone.Rows[0]["Yaxis"]), "");
                        // For example, an Xaxis of 20 lines the phone number up with address lines
                        // drawn at the same X.
                        int phoneX = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(phoneXaxis), "0"));
                        YPosphone = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(phoneYaxis), "0"));

                        // FieldName is a label joined directly in front of the value with no
                        // separator added. For example, FieldName "Tel " and PhoneNo "12345" print
                        // as "Tel 12345".
                        string phoneFieldName = CommonMethod.isnull(Convert.ToString(dtphone.Rows[0]["FieldName"]), "");
                        // If the company's PhoneNo is empty, only the label prints. The label and
                        // the number are simply joined, so the line holds whatever FieldName
                        // contains.
                        string phonenoValue = phoneFieldName + CommonMethod.isnull(Convert.ToString(dtComanyDetailsPrint.Rows[0]["PhoneNo"]), "");

                        string FontRvalue = CommonMethod.isnull(Convert.ToString(dtphone.Rows[0]["R"]), "");
                        string FontGValue = CommonMethod.isnull(Convert.ToString(dtphone.Rows[0]["G"]), "");
                        string FontBValue = CommonMethod.isnull(Convert.ToString(dtphone.Rows[0]["B"]), "");
                        string FontAValue = CommonMethod.isnull(Convert.ToString(dtphone.Rows[0]["A"]), "");
                        int FontRColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontRvalue), "0"));
                        int FontGColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontGValue), "0"));
                        int FontBColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontBValue), "0"));
                        int FontAColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontAValue), "0"));
                        SolidBrush phonebrush = new SolidBrush(Color.FromArgb(FontAColor, FontRColor, FontGColor, FontBColor));
                        e.Graphics.DrawString(phonenoValue, phoneFont, phonebrush, phoneX, YPosphone);
                    }
                    else
                    {
                        // A disabled phone line hands on Address2's position, or the value
                        // Address2 itself carried.
                        YPosphone = YPosaddress2;
                    }

                    // MobileNo follows PhoneNo in the chain.
                    DataView dvprintmobile = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvprintmobile.RowFilter = "[Default]=1 AND FieldType='MobileNo'";
                    DataTable dtmobile = dvprintmobile.ToTable(true);
                    bool blmobile = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtmobile.Rows[0]["Extinct"]), ""));
                    float YPosmobile = 0;
                    if (blmobile == true)
                    {
                        string FontName = CommonMethod.isnull(Convert.ToString(dtmobile.Rows[0]["FontName"]), "");
                        string FontSize = CommonMethod.isnull(Convert.ToString(dtmobile.Rows[0]["FontSize"]), "");
                        Font mobileFont = new Font(FontName, Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontSize), "0")), FontStyle.Bold);

                        string mobileXaxis = CommonMethod.isnull(Convert.ToString(dtmobile.Rows[0]["Xaxis"]), "");
                        string mobileYaxis = CommonMethod.isnull(Convert.ToString(dtmobile.Rows[0]["Yaxis"]), "");
                        int mobileX = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(mobileXaxis), "0"));
                        // For example, PhoneNo at 90 and MobileNo at 105 print the two numbers on
                        // consecutive lines. A 10-point font is about 14 units tall, so a 15-unit
                        // gap keeps them apart.
                        YPosmobile = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(mobileYaxis), "0"));

                        // The label comes from this row's own FieldName, so the phone and mobile
                        // labels can differ.
                        string mobileFieldName = CommonMethod.isnull(Convert.ToString(dtmobile.Rows[0]["FieldName"]), "");
                        // The mobile number uses the same label-plus-value joining as the phone
                        // number, with no separator added.
                        string mobilenoValue = mobileFieldName + CommonMethod.isnull(Convert.ToString(dtComanyDetailsPrint.Rows[0]["MobileNo"]), "");

                        string FontRvalue = CommonMethod.isnull(Convert.ToString(dtmobile.Rows[0]["R"]), "");
                        string FontGValue = CommonMethod.isnull(Convert.ToString(dtmobile.Rows[0]["G"]), "");
                        string FontBValue = CommonMethod.isnull(Convert.ToString(dtmobile.Rows[0]["B"]), "");
                        string FontAValue = CommonMethod.isnull(Convert.ToString(dtmobile.Rows[0]["A"]), "");
                        int FontRColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontRvalue), "0"));
                        int FontGColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontGValue), "0"));
                        int FontBColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontBValue), "0"));
                        int FontAColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontAValue), "0"));
                        SolidBrush mobilebrush = new SolidBrush(Color.FromArgb(FontAColor, FontRColor, FontGColor, FontBColor));
                        e.Graphics.DrawString(mobilenoValue, mobileFont, mobilebrush, mobileX, YPosmobile);
                    }
                    else
                    {
                        // A disabled mobile line hands on the phone line's position, or Address2's
                        // if that was carried.
                        YPosmobile = YPosphone;
                    }

                    // Location follows MobileNo in the chain.
                    DataView dvprintlocation = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvprintlocation.RowFilter = "[Default]=1 AND FieldType='Location'";
                    DataTable dtlocation = dvprintlocation.ToTable(true);
                    bool bllocation = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtlocation.Rows[0]["Extinct"]), ""));
                    float YPoslocation = 0;
                    if (bllocation == true)
                    {
                        string FontName = CommonMethod.isnull(Convert.ToString(dtlocation.Rows[0]["FontName"]), "");
                        string FontSize = CommonMethod.isnull(Convert.ToString(dtlocation.Rows[0]["FontSize"]), "");
                        Font locationFont = new Font(FontName, Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontSize), "0")), FontStyle.Bold);

                        string locationXaxis = CommonMethod.isnull(Convert.ToString(dtlocation.Rows[0]["Xaxis"]), "");
                        string locationYaxis = CommonMethod.isnull(Convert.ToString(dtlocation.Rows[0]["Yaxis"]), "");
                        // For example, an Xaxis of 400 places the location 4 inches from the left,
                        // so it can share a line with a field drawn at a smaller X.
                        int locationX = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(locationXaxis), "0"));
                        // Two enabled fields with the same stored Y and different X values print
                        // side by side on one line. Their order in the chain does not matter for
                        // absolute header positions.
                        YPoslocation = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(locationYaxis), "0"));

                        string locationFieldName = CommonMethod.isnull(Convert.ToString(dtlocation.Rows[0]["FieldName"]), "");

                        // The location text comes from the company details table, not from the
                        // invoice.
                        string locationValue = locationFieldName + CommonMethod.isnull(Convert.ToString(dtComanyDetailsPrint.Rows[0]["Location"]), "");

                        string FontRvalue = CommonMethod.isnull(Convert.ToString(dtlocation.Rows[0]["R"]), "");
                        string FontGValue = CommonMethod.isnull(Convert.ToString(dtlocation.Rows[0]["G"]), "");
                        string FontBValue = CommonMethod.isnull(Convert.ToString(dtlocation.Rows[0]["B"]), "");
                        string FontAValue = CommonMethod.isnull(Convert.ToString(dtlocation.Rows[0]["A"]), "");
                        int FontRColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontRvalue), "0"));
                        int FontGColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontGValue), "0"));
                        int FontBColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontBValue), "0"));
                        int FontAColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontAValue), "0"));
                        SolidBrush locationbrush = new SolidBrush(Color.FromArgb(FontAColor, FontRColor, FontGColor, FontBColor));
                        e.Graphics.DrawString(locationValue, locationFont, locationbrush, locationX, YPoslocation);
                    }
                    else
                    {
                        // For example, with MobileNo at 105 and Location off, Pincode's fallback
                        // carries 105.
                        YPoslocation = YPosmobile;
                    }

                    // Pincode follows Location in the chain.
                    DataView dvprintpin = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvprintpin.RowFilter = "[Default]=1 AND FieldType='Pincode'";
                    DataTable dtpin = dvprintpin.ToTable(true);
                    bool blpin = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtpin.Rows[0]["Extinct"]), ""));
                    float YPospin = 0;
                    if (blpin == true)
                    {
                        string FontName = CommonMethod.isnull(Convert.ToString(dtpin.Rows[0]["FontName"]), "");
                        string FontSize = CommonMethod.isnull(Convert.ToString(dtpin.Rows[0]["FontSize"]), "");
                        Font pinFont = new Font(FontName, Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontSize), "0")), FontStyle.Bold);

                        string pinXaxis = CommonMethod.isnull(Convert.ToString(dtpin.Rows[0]["Xaxis"]), "");
                        string pinYaxis = CommonMethod.isnull(Convert.ToString(dtpin.Rows[0]["Yaxis"]), "");
                        int pinX = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(pinXaxis), "0"));
                        // For example, a stored Yaxis of 135 with an Xaxis of 400 puts the pincode
                        // directly under a location drawn at 120.
                        YPospin = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(pinYaxis), "0"));

                        // FieldName is joined straight onto the pincode with no space, so any gap
                        // has to be part of the stored label.
                        string pinFieldName = CommonMethod.isnull(Convert.ToString(dtpin.Rows[0]["FieldName"]), "");
                        // The pincode is read as text and printed as stored, with no number
                        // formatting applied.
                        string pinValue = pinFieldName + CommonMethod.isnull(Convert.ToString(dtComanyDetailsPrint.Rows[0]["Pincode"]), "");

                        string FontRvalue = CommonMethod.isnull(Convert.ToString(dtpin.Rows[0]["R"]), "");
                        string FontGValue = CommonMethod.isnull(Convert.ToString(dtpin.Rows[0]["G"]), "");
                        string FontBValue = CommonMethod.isnull(Convert.ToString(dtpin.Rows[0]["B"]), "");
                        string FontAValue = CommonMethod.isnull(Convert.ToString(dtpin.Rows[0]["A"]), "");
                        int FontRColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontRvalue), "0"));
                        int FontGColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontGValue), "0"));
                        int FontBColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontBValue), "0"));
                        int FontAColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontAValue), "0"));
                        SolidBrush pinbrush = new SolidBrush(Color.FromArgb(FontAColor, FontRColor, FontGColor, FontBColor));
                        e.Graphics.DrawString(pinValue, pinFont, pinbrush, pinX, YPospin);
                    }
                    else
                    {
                        // A disabled pincode hands on Location's position.
                        YPospin = YPoslocation;
                    }
                    // Email follows Pincode in the chain.
                    DataView dvprintemail = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvprintemail.RowFilter = "[Default]=1 AND FieldType='Email'";
                    DataTable dtemail = dvprintemail.ToTable(true);
                    bool blemail = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtemail.Rows[0]["Extinct"]), ""));
                    float YPosemail = 0;
                    if (blemail == true)
                    {
                        string FontName = CommonMethod.isnull(Convert.ToString(dtemail.Rows[0]["FontName"]), "");
                        string FontSize = CommonMethod.isnull(Convert.ToString(dtemail.Rows[0]["FontSize"]), "");
                        Font emailFont = new Font(FontName, Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontSize), "0")), FontStyle.Bold);

                        string emailXaxis = CommonMethod.isnull(Convert.ToString(dtemail.Rows[0]["Xaxis"]), "");
                        string emailYaxis = CommonMethod.isnull(Convert.ToString(dtemail.Rows[0]["Yaxis"]), "");
                        int emailX = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(emailXaxis), "0"));
                        YPosemail = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(emailYaxis), "0"));

                        string emailFieldName = CommonMethod.isnull(Convert.ToString(dtemail.Rows[0]["FieldName"]), "");
                        // The email value comes from the company row, so every bill from this
                        // company shows the same address.
                        string emailValue = emailFieldName + CommonMethod.isnull(Convert.ToString(dtComanyDetailsPrint.Rows[0]["Email"]), "");

                        string FontRvalue = CommonMethod.isnull(Convert.ToString(dtemail.Rows[0]["R"]), "");
                        string FontGValue = CommonMethod.isnull(Convert.ToString(dtemail.Rows[0]["G"]), "");
                        string FontBValue = CommonMethod.isnull(Convert.ToString(dtemail.Rows[0]["B"]), "");
                        string FontAValue = CommonMethod.isnull(Convert.ToString(dtemail.Rows[0]["A"]), "");
                        int FontRColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontRvalue), "0"));
                        int FontGColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontGValue), "0"));
                        int FontBColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontBValue), "0"));
                        int FontAColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontAValue), "0"));
                        SolidBrush emailbrush = new SolidBrush(Color.FromArgb(FontAColor, FontRColor, FontGColor, FontBColor));
                        e.Graphics.DrawString(emailValue, emailFont, emailbrush, emailX, YPosemail);
                    }
                    else
                    {
                        // A disabled email line hands on the pincode's position. With Location,
                        // Pincode and Email all switched off, GSTNo's fallback still carries
                        // MobileNo's value.
                        YPosemail = YPospin;
                    }
                    // GSTNo is the last company-data field in the header chain.
                    DataView dvprintgst = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvprintgst.RowFilter = "[Default]=1 AND FieldType='GSTNo'";
                    DataTable dtgst = dvprintgst.ToTable(true);
                    bool blgst = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtgst.Rows[0]["Extinct"]), ""));
                    float YPosgst = 0;
                    if (blgst == true)
                    {
                        string FontName = CommonMethod.isnull(Convert.ToString(dtgst.Rows[0]["FontName"]), "");
                        string FontSize = CommonMethod.isnull(Convert.ToString(dtgst.Rows[0]["FontSize"]), "");
                        Font gstFont = new Font(FontName, Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontSize), "0")), FontStyle.Bold);

                        string gstXaxis = CommonMethod.isnull(Convert.ToString(dtgst.Rows[0]["Xaxis"]), "");
                        string gstYaxis = CommonMethod.isnull(Convert.ToString(dtgst.Rows[0]["Yaxis"]), "");
                        int gstX = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(gstXaxis), "0"));
                        // For example, a stored Yaxis of 165 places the company's GST number just
                        // below an email line at 150.
                        YPosgst = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(gstYaxis), "0"));

                        string gstFieldName = CommonMethod.isnull(Convert.ToString(dtgst.Rows[0]["FieldName"]), "");

                        // This is the company's GST number. The customer's GST number is printed
                        // further down from the client details table.
                        string gstnoValue = gstFieldName + CommonMethod.isnull(Convert.ToString(dtComanyDetailsPrint.Rows[0]["GSTNo"]), "");

                        string FontRvalue = CommonMethod.isnull(Convert.ToString(dtgst.Rows[0]["R"]), "");
                        string FontGValue = CommonMethod.isnull(Convert.ToString(dtgst.Rows[0]["G"]), "");
                        string FontBValue = CommonMethod.isnull(Convert.ToString(dtgst.Rows[0]["B"]), "");
                        string FontAValue = CommonMethod.isnull(Convert.ToString(dtgst.Rows[0]["A"]), "");
                        int FontRColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontRvalue), "0"));
                        int FontGColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontGValue), "0"));
                        int FontBColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontBValue), "0"));
                        int FontAColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontAValue), "0"));
                        SolidBrush gstbrush = new SolidBrush(Color.FromArgb(FontAColor, FontRColor, FontGColor, FontBColor));
                        e.Graphics.DrawString(gstnoValue, gstFont, gstbrush, gstX, YPosgst);
                    }
                    else
                    {
                        // A disabled GST line hands on the email line's position.
                        YPosgst = YPosemail;
                    }
                    // FillSpace2 closes the company section of the chain, before the bill fields
                    // begin.
                    DataView dvFillSpace2 = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvFillSpace2.RowFilter = "[Default]=1 AND FieldType='FillSpace2'";
                    DataTable dtFillSpace2 = dvFillSpace2.ToTable(true);

                    // A FillSpace2 row must also exist in the layout, even when its text is not
                    // used. Otherwise the Rows[0] read throws.
                    bool blFillSpace2 = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtFillSpace2.Rows[0]["Extinct"]), ""));
                    float YPosFillSpace2 = 0;
                    if (blFillSpace2 == true)
                    {
                        string FontName = CommonMethod.isnull(Convert.ToString(dtFillSpace2.Rows[0]["FontName"]), "");
                        string FontSize = CommonMethod.isnull(Convert.ToString(dtFillSpace2.Rows[0]["FontSize"]), "");
                        Font FillSpaceFont = new Font(FontName, Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontSize), "0")), FontStyle.Bold);

                        string FillSpaceXAxis = CommonMethod.isnull(Convert.ToString(dtFillSpace2.Rows[0]["Xaxis"]), "");
                        string FillSpaceYAxis = CommonMethod.isnull(Convert.ToString(dtFillSpace2.Rows[0]["Yaxis"]), "");
                        int FillSpaceX = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FillSpaceXAxis), "0"));
                        // For example, a stored Yaxis of 180 puts this text under a GST line at
                        // 165.
                        YPosFillSpace2 = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FillSpaceYAxis), "0"));

                        // FillSpace2 behaves like FillSpace1. It prints the layout's TagName at an
                        // absolute position.
                        string FillSpaceTagname = CommonMethod.isnull(Convert.ToString(dtFillSpace2.Rows[0]["TagName"]), "");
                        string FillSpaceRvalue = CommonMethod.isnull(Convert.ToString(dtFillSpace2.Rows[0]["R"]), "");
                        string FillSpaceGValue = CommonMethod.isnull(Convert.ToString(dtFillSpace2.Rows[0]["G"]), "");
                        string FillSpaceBValue = CommonMethod.isnull(Convert.ToString(dtFillSpace2.Rows[0]["B"]), "");
                        string FillSpaceAValue = CommonMethod.isnull(Convert.ToString(dtFillSpace2.Rows[0]["A"]), "");
                        int FillSpaceRColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FillSpaceRvalue), "0"));
                        int FillSpaceGColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FillSpaceGValue), "0"));
                        int FillSpaceBColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FillSpaceBValue), "0"));
                        int FillSpaceAColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FillSpaceAValue), "0"));
                        SolidBrush FillSpacebrush = new SolidBrush(Color.FromArgb(FillSpaceAColor, FillSpaceRColor, FillSpaceGColor, FillSpaceBColor));
                        // Drawing order matters only where fields overlap. This text prints over
                        // any company field it crosses, and under any bill field drawn later that
                        // crosses it.
                        e.Graphics.DrawString(FillSpaceTagname, FillSpaceFont, FillSpacebrush, FillSpaceX, YPosFillSpace2);
                    }
                    else
                    {
                        // A disabled FillSpace2 hands on GSTNo's position.
                        YPosFillSpace2 = YPosgst;
                    }

                    // BillNo starts the bill section of the chain and follows FillSpace2.
                    DataView dvBillNo = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvBillNo.RowFilter = "[Default]=1 AND FieldType='BillNo'";
                    DataTable dtBillNo = dvBillNo.ToTable(true);
                    bool blBillNo = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtBillNo.Rows[0]["Extinct"]), ""));
                    float YPosBillNo = 0;
                    if (blBillNo == true)
                    {
                        string FontName = CommonMethod.isnull(Convert.ToString(dtBillNo.Rows[0]["FontName"]), "");
                        string FontSize = CommonMethod.isnull(Convert.ToString(dtBillNo.Rows[0]["FontSize"]), "");
                        Font BillNoFont = new Font(FontName, Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontSize), "0")), FontStyle.Bold);

                        string BillNoXaxis = CommonMethod.isnull(Convert.ToString(dtBillNo.Rows[0]["Xaxis"]), "");
                        string BillNoYaxis = CommonMethod.isnull(Convert.ToString(dtBillNo.Rows[0]["Yaxis"]), "");
                        int BillNoX = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(BillNoXaxis), "0"));
                        // For example, a stored Yaxis of 40 with an Xaxis of 500 puts the bill
                        // number near the top right, beside the company block.
                        YPosBillNo = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(BillNoYaxis), "0"));

                        // FieldName is the label joined in front of the number with no separator
                        // between them.
                        string BillNoFieldName = CommonMethod.isnull(Convert.ToString(dtBillNo.Rows[0]["FieldName"]), "");

                        // BillNo is a member of this class and is printed as given, after its
                        // label.
                        string BillNoValue = BillNoFieldName + BillNo;

                        string FontRvalue = CommonMethod.isnull(Convert.ToString(dtBillNo.Rows[0]["R"]), "");
                        string FontGValue = CommonMethod.isnull(Convert.ToString(dtBillNo.Rows[0]["G"]), "");
                        string FontBValue = CommonMethod.isnull(Convert.ToString(dtBillNo.Rows[0]["B"]), "");
                        string FontAValue = CommonMethod.isnull(Convert.ToString(dtBillNo.Rows[0]["A"]), "");
                        int FontRColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontRvalue), "0"));
                        int FontGColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontGValue), "0"));
                        int FontBColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontBValue), "0"));
                        int FontAColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontAValue), "0"));
                        SolidBrush BillNobrush = new SolidBrush(Color.FromArgb(FontAColor, FontRColor, FontGColor, FontBColor));
                        e.Graphics.DrawString(BillNoValue, BillNoFont, BillNobrush, BillNoX, YPosBillNo);
                    }
                    else
                    {
                        // A disabled bill number hands on FillSpace2's position.
                        YPosBillNo = YPosFillSpace2;
                    }

                    // BillDate follows BillNo in the chain.
                    DataView dvBillDate = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvBillDate.RowFilter = "[Default]=1 AND FieldType='BillDate'";
                    DataTable dtBillDate = dvBillDate.ToTable(true);
                    bool blBillDate = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtBillDate.Rows[0]["Extinct"]), ""));
                    float YPosBillDate = 0;
                    if (blBillDate == true)
                    {
                        string FontName = CommonMethod.isnull(Convert.ToString(dtBillDate.Rows[0]["FontName"]), "");
                        string FontSize = CommonMethod.isnull(Convert.ToString(dtBillDate.Rows[0]["FontSize"]), "");
                        Font BillDateFont = new Font(FontName, Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontSize), "0")), FontStyle.Bold);

                        string BillDateXaxis = CommonMethod.isnull(Convert.ToString(dtBillDate.Rows[0]["Xaxis"]), "");
                        string BillDateYaxis = CommonMethod.isnull(Convert.ToString(dtBillDate.Rows[0]["Yaxis"]), "");
                        int BillDateX = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(BillDateXaxis), "0"));
                        // For example, BillNo at 40 and BillDate at 55 stack the two lines when
                        // both use the same X.
                        YPosBillDate = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(BillDateYaxis), "0"));

                        string BillDateFieldName = CommonMethod.isnull(Convert.ToString(dtBillDate.Rows[0]["FieldName"]), "");

                        // In a custom format string the "/" is the current culture's date
                        // separator, so the character printed between the parts depends on the
                        // machine's regional settings. Day and month are padded to two digits and
                        // the year to four.
                        string BillDateValue = Convert.ToDateTime(BillDate).ToString("dd/MM/yyyy");

                        // For example, a day of 5 and a month of 3 are printed as 05 and 03, with
                        // the label joined directly in front.
                        string BillDateFinalValue = BillDateFieldName + BillDateValue;

                        string FontRvalue = CommonMethod.isnull(Convert.ToString(dtBillDate.Rows[0]["R"]), "");
                        string FontGValue = CommonMethod.isnull(Convert.ToString(dtBillDate.Rows[0]["G"]), "");
                        string FontBValue = CommonMethod.isnull(Convert.ToString(dtBillDate.Rows[0]["B"]), "");
                        string FontAValue = CommonMethod.isnull(Convert.ToString(dtBillDate.Rows[0]["A"]), "");
                        int FontRColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontRvalue), "0"));
                        int FontGColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontGValue), "0"));
                        int FontBColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontBValue), "0"));
                        int FontAColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontAValue), "0"));
                        SolidBrush BillDatebrush = new SolidBrush(Color.FromArgb(FontAColor, FontRColor, FontGColor, FontBColor));
                        e.Graphics.DrawString(BillDateFinalValue, BillDateFont, BillDatebrush, BillDateX, YPosBillDate);
                    }
                    else
                    {
                        // A disabled bill date hands on the bill number's position unchanged.
                        YPosBillDate = YPosBillNo;
                    }

                    // DueDate follows BillDate in the chain.
                    DataView dvDueDate = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvDueDate.RowFilter = "[Default]=1 AND FieldType='DueDate'";
                    DataTable dtDueDate = dvDueDate.ToTable(true);
                    bool blDueDate = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtDueDate.Rows[0]["Extinct"]), ""));
                    float YPosDueDate = 0;
                    if (blDueDate == true)
                    {
                        string FontName = CommonMethod.isnull(Convert.ToString(dtDueDate.Rows[0]["FontName"]), "");
                        string FontSize = CommonMethod.isnull(Convert.ToString(dtDueDate.Rows[0]["FontSize"]), "");
                        Font DueDateFont = new Font(FontName, Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontSize), "0")), FontStyle.Bold);

                        string DueDateXaxis = CommonMethod.isnull(Convert.ToString(dtDueDate.Rows[0]["Xaxis"]), "");
                        string DueDateYaxis = CommonMethod.isnull(Convert.ToString(dtDueDate.Rows[0]["Yaxis"]), "");
                        int DueDateX = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(DueDateXaxis), "0"));
                        // For example, a stored Yaxis of 70 puts the due date under a bill date at
                        // 55.
                        YPosDueDate = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(DueDateYaxis), "0"));

                        string DueDateFieldName = CommonMethod.isnull(Convert.ToString(dtDueDate.Rows[0]["FieldName"]), "");

                        // The due date uses the same culture-dependent dd/MM/yyyy rendering as the
                        // bill date.
                        string DueDateValue = Convert.ToDateTime(DueDate).ToString("dd/MM/yyyy");

                        // The label and the formatted date are joined with no separator between
                        // them.
                        string DueDateFinalValue = DueDateFieldName + DueDateValue;

                        string FontRvalue = CommonMethod.isnull(Convert.ToString(dtDueDate.Rows[0]["R"]), "");
                        string FontGValue = CommonMethod.isnull(Convert.ToString(dtDueDate.Rows[0]["G"]), "");
                        string FontBValue = CommonMethod.isnull(Convert.ToString(dtDueDate.Rows[0]["B"]), "");
                        string FontAValue = CommonMethod.isnull(Convert.ToString(dtDueDate.Rows[0]["A"]), "");
                        int FontRColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontRvalue), "0"));
                        int FontGColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontGValue), "0"));
                        int FontBColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontBValue), "0"));
                        int FontAColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontAValue), "0"));
                        SolidBrush DueDatebrush = new SolidBrush(Color.FromArgb(FontAColor, FontRColor, FontGColor, FontBColor));
                        e.Graphics.DrawString(DueDateFinalValue, DueDateFont, DueDatebrush, DueDateX, YPosDueDate);
                    }
                    else
                    {
                        // Unlike the fields above, a disabled due date does not simply hand on the
                        // previous position. It moves the carried position down by 20 from the
                        // bill date.
                        YPosDueDate = YPosBillDate + 20;
                    }

                    // LoginUser follows DueDate in the chain.
                    DataView dvLoginUser = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvLoginUser.RowFilter = "[Default]=1 AND FieldType='LoginUser'";
                    DataTable dtLoginUser = dvLoginUser.ToTable(true);
                    // From here to ClientGSTNo, the fallback passed to isnull is "False"; the
                    // other blocks pass an empty string.
                    bool blLoginUser = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtLoginUser.Rows[0]["Extinct"]), "False"));
                    float YPosLoginUser = 0;
                    if (blLoginUser == true)
                    {
                        string FontName = CommonMethod.isnull(Convert.ToString(dtLoginUser.Rows[0]["FontName"]), "");
                        string FontSize = CommonMethod.isnull(Convert.ToString(dtLoginUser.Rows[0]["FontSize"]), "");
                        Font LoginUserFont = new Font(FontName, Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontSize), "0")), FontStyle.Bold);

                        string LoginUserXaxis = CommonMethod.isnull(Convert.ToString(dtLoginUser.Rows[0]["Xaxis"]), "");
                        string LoginUserYaxis = CommonMethod.isnull(Convert.ToString(dtLoginUser.Rows[0]["Yaxis"]), "");
                        int LoginUserX = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(LoginUserXaxis), "0"));
                        // For example, a stored Yaxis of 85 puts the user name under a due date at
                        // 70.
                        YPosLoginUser = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(LoginUserYaxis), "0"));

                        string LoginUserFieldName = CommonMethod.isnull(Convert.ToString(dtLoginUser.Rows[0]["FieldName"]), "");

                        // The user shown is S_LOGNAME, the session value at the time of printing.
                        // It does not come from the invoice data.
                        string LoginUserValue = LoginUserFieldName + CommonMethod.isnull(Convert.ToString(Data_File.S_LOGNAME), "");

                        string FontRvalue = CommonMethod.isnull(Convert.ToString(dtLoginUser.Rows[0]["R"]), "");
                        string FontGValue = CommonMethod.isnull(Convert.ToString(dtLoginUser.Rows[0]["G"]), "");
                        string FontBValue = CommonMethod.isnull(Convert.ToString(dtLoginUser.Rows[0]["B"]), "");
                        string FontAValue = CommonMethod.isnull(Convert.ToString(dtLoginUser.Rows[0]["A"]), "");
                        int FontRColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontRvalue), "0"));
                        int FontGColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontGValue), "0"));
                        int FontBColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontBValue), "0"));
                        int FontAColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontAValue), "0"));
                        SolidBrush LoginUserbrush = new SolidBrush(Color.FromArgb(FontAColor, FontRColor, FontGColor, FontBColor));
                        e.Graphics.DrawString(LoginUserValue, LoginUserFont, LoginUserbrush, LoginUserX, YPosLoginUser);
                    }
                    else
                    {
                        // A disabled login-user field moves the carried position 20 units below
                        // the due date's position, in the same way as the due date field.
                        YPosLoginUser = YPosDueDate + 20;
                    }

                    // The client details are looked up by ClientCode. As with the company table,
                    // Rows[0] is read only by enabled client fields.
                    DataTable dtClientDetailsPrint = ZalreTro.BOClientDetails.spSelectInvoiceBill("GetPOS_PrintClientDetails", CommonMethod.isnull(Convert.ToString(ClientCode), ""), "", "", "", "", "", "0.00", "");

                    // Line1LNS follows LoginUser in the chain and opens the client section.
                    DataView dvLine1LNS = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvLine1LNS.RowFilter = "[Default]=1 AND FieldType='Line1LNS'";
                    DataTable dtLine1LNS = dvLine1LNS.ToTable(true);
                    bool blLine1LNS = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtLine1LNS.Rows[0]["Extinct"]), "False"));
                    float YPosLine1LNS = 0;
                    if (blLine1LNS == true)
                    {
                        string FontName = CommonMethod.isnull(Convert.ToString(dtLine1LNS.Rows[0]["FontName"]), "");
                        string FontSize = CommonMethod.isnull(Convert.ToString(dtLine1LNS.Rows[0]["FontSize"]), "");
                        Font Line1LNSFont = new Font(FontName, Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontSize), "0")), FontStyle.Bold);

                        string Line1LNSXaxis = CommonMethod.isnull(Convert.ToString(dtLine1LNS.Rows[0]["Xaxis"]), "");
                        string Line1LNSYaxis = CommonMethod.isnull(Convert.ToString(dtLine1LNS.Rows[0]["Yaxis"]), "");
                        int Line1LNSX = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(Line1LNSXaxis), "0"));
                        // For example, a stored Yaxis of 100 places this text 1 inch from the top.
                        YPosLine1LNS = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(Line1LNSYaxis), "0"));

                        // Line1LNS prints its TagName text at an absolute position, like the other
                        // line fields in the header.
                        string Line1LNSTagname = CommonMethod.isnull(Convert.ToString(dtLine1LNS.Rows[0]["TagName"]), "");

                        string FontRvalue = CommonMethod.isnull(Convert.ToString(dtLine1LNS.Rows[0]["R"]), "");
                        string FontGValue = CommonMethod.isnull(Convert.ToString(dtLine1LNS.Rows[0]["G"]), "");
                        string FontBValue = CommonMethod.isnull(Convert.ToString(dtLine1LNS.Rows[0]["B"]), "");
                        string FontAValue = CommonMethod.isnull(Convert.ToString(dtLine1LNS.Rows[0]["A"]), "");
                        int FontRColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontRvalue), "0"));
                        int FontGColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontGValue), "0"));
                        int FontBColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontBValue), "0"));
                        int FontAColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontAValue), "0"));
                        SolidBrush Line1LNSbrush = new SolidBrush(Color.FromArgb(FontAColor, FontRColor, FontGColor, FontBColor));
                        e.Graphics.DrawString(Line1LNSTagname, Line1LNSFont, Line1LNSbrush, Line1LNSX, YPosLine1LNS);

                    }
                    else
                    {
                        // A disabled Line1LNS hands on LoginUser's position, which already
                        // includes any 20-unit steps from a disabled due date and login user. For
                        // example, BillDate at 55 with both of those off carries 95.
                        YPosLine1LNS = YPosLoginUser;
                    }

                    // ClientName follows Line1LNS in the chain.
                    DataView dvprintclientname = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvprintclientname.RowFilter = "[Default]=1 AND FieldType='ClientName'";
                    DataTable dtclientname = dvprintclientname.ToTable(true);
                    bool blclientname = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtclientname.Rows[0]["Extinct"]), "False"));

                    // YPosclientname starts at 0 and is then set in both branches below.
                    float YPosclientname = 0;
                    if (blclientname == true)
                    {
                        string FontName = CommonMethod.isnull(Convert.ToString(dtclientname.Rows[0]["FontName"]), "");
                        string FontSize = CommonMethod.isnull(Convert.ToString(dtclientname.Rows[0]["FontSize"]), "");
                        Font clientnameFont = new Font(FontName, Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontSize), "0")), FontStyle.Bold);

                        string clientnameXaxis = CommonMethod.isnull(Convert.ToString(dtclientname.Rows[0]["Xaxis"]), "");
                        string clientnameYaxis = CommonMethod.isnull(Convert.ToString(dtclientname.Rows[0]["Yaxis"]), "");
                        int clientnameX = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(clientnameXaxis), "0"));
                        // For example, a stored Yaxis of 120 prints the client's name 1.2 inches
                        // down.
                        YPosclientname = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(clientnameYaxis), "0"));

                        string clientnameFieldName = CommonMethod.isnull(Convert.ToString(dtclientname.Rows[0]["FieldName"]), "");

                        // The client name comes from the client details table with its label in
                        // front. It is not taken from the invoice itself.
                        string clientnameValue = clientnameFieldName + CommonMethod.isnull(Convert.ToString(dtClientDetailsPrint.Rows[0]["ClientName"]), "");

                        string FontRvalue = CommonMethod.isnull(Convert.ToString(dtclientname.Rows[0]["R"]), "");
                        string FontGValue = CommonMethod.isnull(Convert.ToString(dtclientname.Rows[0]["G"]), "");
                        string FontBValue = CommonMethod.isnull(Convert.ToString(dtclientname.Rows[0]["B"]), "");
                        string FontAValue = CommonMethod.isnull(Convert.ToString(dtclientname.Rows[0]["A"]), "");
                        int FontRColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontRvalue), "0"));
                        int FontGColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontGValue), "0"));
                        int FontBColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontBValue), "0"));
                        int FontAColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontAValue), "0"));
                        SolidBrush clientnamebrush = new SolidBrush(Color.FromArgb(FontAColor, FontRColor, FontGColor, FontBColor));
                        e.Graphics.DrawString(clientnameValue, clientnameFont, clientnamebrush, clientnameX, YPosclientname);

                    }
                    else
                    {
                        // A disabled client name hands on Line1LNS's position.
                        YPosclientname = YPosLine1LNS;
                    }

                    // ClientAddress follows ClientName in the chain.
                    DataView dvClientAddress = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvClientAddress.RowFilter = "[Default]=1 AND FieldType='ClientAddress'";
                    DataTable dtclientaddress = dvClientAddress.ToTable(true);
                    bool blclientaddress = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtclientaddress.Rows[0]["Extinct"]), "False"));
                    float YPosclientaddress = 0;
                    if (blclientaddress == true)
                    {
                        string FontName = CommonMethod.isnull(Convert.ToString(dtclientaddress.Rows[0]["FontName"]), "");
                        string FontSize = CommonMethod.isnull(Convert.ToString(dtclientaddress.Rows[0]["FontSize"]), "");
                        Font clientaddressFont = new Font(FontName, Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontSize), "0")), FontStyle.Bold);

                        string clientaddressXaxis = CommonMethod.isnull(Convert.ToString(dtclientaddress.Rows[0]["Xaxis"]), "");
                        string clientaddressYaxis = CommonMethod.isnull(Convert.ToString(dtclientaddress.Rows[0]["Yaxis"]), "");
                        int clientaddressX = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(clientaddressXaxis), "0"));
                        // For example, a stored Yaxis of 135 prints the address under a client
                        // name at 120.
                        YPosclientaddress = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(clientaddressYaxis), "0"));

                        string clientaddressFieldName = CommonMethod.isnull(Convert.ToString(dtclientaddress.Rows[0]["FieldName"]), "");

                        // The client's address is read from the Address column, while the
                        // company's uses Address1 and Address2.
                        string clientaddressValue = clientaddressFieldName + CommonMethod.isnull(Convert.ToString(dtClientDetailsPrint.Rows[0]["Address"]), "");

                        string FontRvalue = CommonMethod.isnull(Convert.ToString(dtclientaddress.Rows[0]["R"]), "");
                        string FontGValue = CommonMethod.isnull(Convert.ToString(dtclientaddress.Rows[0]["G"]), "");
                        string FontBValue = CommonMethod.isnull(Convert.ToString(dtclientaddress.Rows[0]["B"]), "");
                        string FontAValue = CommonMethod.isnull(Convert.ToString(dtclientaddress.Rows[0]["A"]), "");
                        int FontRColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontRvalue), "0"));
                        int FontGColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontGValue), "0"));
                        int FontBColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontBValue), "0"));
                        int FontAColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontAValue), "0"));
                        SolidBrush clientaddressbrush = new SolidBrush(Color.FromArgb(FontAColor, FontRColor, FontGColor, FontBColor));
                        // An address containing newline characters prints its lines one under
                        // another from this Y. The lines can reach a field placed just below.
                        e.Graphics.DrawString(clientaddressValue, clientaddressFont, clientaddressbrush, clientaddressX, YPosclientaddress);
                    }
                    else
                    {
                        // A disabled client address hands on the client name's position.
                        YPosclientaddress = YPosclientname;
                    }
                    // ClientGSTNo is the last client field in the chain.
                    DataView dvClientGSTNo = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvClientGSTNo.RowFilter = "[Default]=1 AND FieldType='ClientGSTNo'";
                    DataTable dtclientGSTNo = dvClientGSTNo.ToTable(true);
                    bool blclientGSTNo = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtclientGSTNo.Rows[0]["Extinct"]), "False"));
                    float YPosclientGSTNo = 0;
                    if (blclientGSTNo == true)
                    {
                        string FontName = CommonMethod.isnull(Convert.ToString(dtclientGSTNo.Rows[0]["FontName"]), "");
                        string FontSize = CommonMethod.isnull(Convert.ToString(dtclientGSTNo.Rows[0]["FontSize"]), "");
                        Font clientGSTNoFont = new Font(FontName, Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontSize), "0")), FontStyle.Bold);

                        string clientGSTNoXaxis = CommonMethod.isnull(Convert.ToString(dtclientGSTNo.Rows[0]["Xaxis"]), "");
                        string clientGSTNoYaxis = CommonMethod.isnull(Convert.ToString(dtclientGSTNo.Rows[0]["Yaxis"]), "");
                        int clientGSTNoX = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(clientGSTNoXaxis), "0"));
                        // For example, a stored Yaxis of 165 places the client's GST number below
                        // a two-line address starting at 135.
                        YPosclientGSTNo = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(clientGSTNoYaxis), "0"));

                        string clientFieldName = CommonMethod.isnull(Convert.ToString(dtclientGSTNo.Rows[0]["FieldName"]), "");

                        // This is the customer's GST number, from the client details table.
                        string clientGSTNoValue = clientFieldName + CommonMethod.isnull(Convert.ToString(dtClientDetailsPrint.Rows[0]["GSTNo"]), "");

                        string FontRvalue = CommonMethod.isnull(Convert.ToString(dtclientGSTNo.Rows[0]["R"]), "");
                        string FontGValue = CommonMethod.isnull(Convert.ToString(dtclientGSTNo.Rows[0]["G"]), "");
                        string FontBValue = CommonMethod.isnull(Convert.ToString(dtclientGSTNo.Rows[0]["B"]), "");
                        string FontAValue = CommonMethod.isnull(Convert.ToString(dtclientGSTNo.Rows[0]["A"]), "");
                        int FontRColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontRvalue), "0"));
                        int FontGColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontGValue), "0"));
                        int FontBColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontBValue), "0"));
                        int FontAColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontAValue), "0"));
                        SolidBrush clientGSTNobrush = new SolidBrush(Color.FromArgb(FontAColor, FontRColor, FontGColor, FontBColor));
                        e.Graphics.DrawString(clientGSTNoValue, clientGSTNoFont, clientGSTNobrush, clientGSTNoX, YPosclientGSTNo);
                    }
                    else
                    {
                        // A disabled client GST line hands on the client address's position. This
                        // is the value Line1 carries when it is also off.
                        YPosclientGSTNo = YPosclientaddress;
                    }

                    // Line1 follows the client fields in the chain.
                    DataView dvprintline1 = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    // The Y of Line1, or the value carried in its place when it is disabled, is
                    // the reference top used by the heights of rectangles 2 to 5 further down.
                    dvprintline1.RowFilter = "[Default]=1 AND FieldType='Line1'";
                    DataTable dtline1 = dvprintline1.ToTable(true);
                    // Line1 goes back to the empty-string fallback used by the company fields.
                    bool blline1 = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtline1.Rows[0]["Extinct"]), ""));
                    float YPosline1 = 0;
                    if (blline1 == true)
                    {
                        string FontName = CommonMethod.isnull(Convert.ToString(dtline1.Rows[0]["FontName"]), "");
                        string FontSize = CommonMethod.isnull(Convert.ToString(dtline1.Rows[0]["FontSize"]), "");
                        Font line1Font = new Font(FontName, Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontSize), "0")), FontStyle.Bold);

                        string line1Xaxis = CommonMethod.isnull(Convert.ToString(dtline1.Rows[0]["Xaxis"]), "");
                        string line1Yaxis = CommonMethod.isnull(Convert.ToString(dtline1.Rows[0]["Yaxis"]), "");
                        int line1X = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(line1Xaxis), "0"));
                        // For example, a stored Yaxis of 200 sets the top that rectangles 2 to 5
                        // subtract from the footer start.
                        YPosline1 = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(line1Yaxis), "0"));

                        string line1Tagname = CommonMethod.isnull(Convert.ToString(dtline1.Rows[0]["TagName"]), "");

                        string FontRvalue = CommonMethod.isnull(Convert.ToString(dtline1.Rows[0]["R"]), "");
                        string FontGValue = CommonMethod.isnull(Convert.ToString(dtline1.Rows[0]["G"]), "");
                        string FontBValue = CommonMethod.isnull(Convert.ToString(dtline1.Rows[0]["B"]), "");
                        string FontAValue = CommonMethod.isnull(Convert.ToString(dtline1.Rows[0]["A"]), "");
                        int FontRColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontRvalue), "0"));
                        int FontGColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontGValue), "0"));
                        int FontBColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontBValue), "0"));
                        int FontAColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontAValue), "0"));
                        SolidBrush line1brush = new SolidBrush(Color.FromArgb(FontAColor, FontRColor, FontGColor, FontBColor));
                        e.Graphics.DrawString(line1Tagname, line1Font, line1brush, line1X, YPosline1);
                    }
                    else
                    {
                        // With Line1 off, the reference top for rectangles 2 to 5 becomes the
                        // client GST number's position, or the value carried to it.
                        YPosline1 = YPosclientGSTNo;
                    }

                    // The column headings come next in the chain, after Line1.
                    DataView dvprintcolumn1 = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    // The column header and both of its shading rows are looked up before the
                    // enabled check. A missing FillRectangleXY1 or FillRectangleWH1 row therefore
                    // throws even when this column is turned off.
                    dvprintcolumn1.RowFilter = "[Default]=1 AND FieldType='ColumnName1'";
                    DataTable dtcolumn1 = dvprintcolumn1.ToTable(true);
                    bool blcolumn1 = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtcolumn1.Rows[0]["Extinct"]), ""));

                    DataView dvFillRectangle1 = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvFillRectangle1.RowFilter = "[Default]=1 AND FieldType='FillRectangleXY1'";
                    DataTable dtFillRectangle1 = dvFillRectangle1.ToTable(true);
                    bool blFillRectangle1 = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtFillRectangle1.Rows[0]["Extinct"]), ""));

                    DataView dvFillRectangle1WH = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvFillRectangle1WH.RowFilter = "[Default]=1 AND FieldType='FillRectangleWH1'";
                    DataTable dtFillRectangle1WH = dvFillRectangle1WH.ToTable(true);
                    bool blFillRectangle1WH = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtFillRectangle1WH.Rows[0]["Extinct"]), ""));

                    // YPoscolumn1 is set in both branches below.
                    float YPoscolumn1 = 0;
                    if (blcolumn1 == true)
                    {
                        string FontName = CommonMethod.isnull(Convert.ToString(dtcolumn1.Rows[0]["FontName"]), "");
                        string FontSize = CommonMethod.isnull(Convert.ToString(dtcolumn1.Rows[0]["FontSize"]), "");
                        Font column1Font = new Font(FontName, Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontSize), "0")), FontStyle.Bold);

                        string column1Xaxis = CommonMethod.isnull(Convert.ToString(dtcolumn1.Rows[0]["Xaxis"]), "");
                        string column1Yaxis = CommonMethod.isnull(Convert.ToString(dtcolumn1.Rows[0]["Yaxis"]), "");
                        int column1X = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(column1Xaxis), "0"));
                        // For example, a heading stored at 285 sits inside a shading band whose XY
                        // row puts its top at 280.
                        YPoscolumn1 = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(column1Yaxis), "0"));

                        // The XY row supplies the shading's own corner, which is independent of
                        // the heading text's position.
                        string FillRectangle1Xaxis = CommonMethod.isnull(Convert.ToString(dtFillRectangle1.Rows[0]["Xaxis"]), "");
                        string FillRectangle1Yaxis = CommonMethod.isnull(Convert.ToString(dtFillRectangle1.Rows[0]["Yaxis"]), "");
                        // The shading's position comes from the XY row. Its size comes from the WH
                        // row, whose Xaxis holds the width and whose Yaxis holds the height.
                        int FillRectangle1X = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FillRectangle1Xaxis), "0"));
                        float FillRectangle1Y = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FillRectangle1Yaxis), "0"));

                        // The width and height come from the WH row's Xaxis and Yaxis columns,
                        // read in the same way as a position.
                        string FillRectangle1WidthText = CommonMethod.isnull(Convert.ToString(dtFillRectangle1WH.Rows[0]["Xaxis"]), "");
                        string FillRectangle1HeightText = CommonMethod.isnull(Convert.ToString(dtFillRectangle1WH.Rows[0]["Yaxis"]), "");
                        int FillRectangle1Width = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FillRectangle1WidthText), "0"));
                        float FillRectangle1Height = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FillRectangle1HeightText), "0"));

                        // The heading text is the row's TagName, printed as stored.
                        string column1Tagname = CommonMethod.isnull(Convert.ToString(dtcolumn1.Rows[0]["TagName"]), "");

                        string FontRvalue = CommonMethod.isnull(Convert.ToString(dtcolumn1.Rows[0]["R"]), "");
                        string FontGValue = CommonMethod.isnull(Convert.ToString(dtcolumn1.Rows[0]["G"]), "");
                        string FontBValue = CommonMethod.isnull(Convert.ToString(dtcolumn1.Rows[0]["B"]), "");
                        string FontAValue = CommonMethod.isnull(Convert.ToString(dtcolumn1.Rows[0]["A"]), "");
                        int FontRColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontRvalue), "0"));
                        int FontGColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontGValue), "0"));
                        int FontBColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontBValue), "0"));
                        int FontAColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontAValue), "0"));
                        SolidBrush column1brush = new SolidBrush(Color.FromArgb(FontAColor, FontRColor, FontGColor, FontBColor));

                        // These colour parts are read from the WH row, so each band has its own
                        // colour.
                        string FillRectanglergb1Rvalue = CommonMethod.isnull(Convert.ToString(dtFillRectangle1WH.Rows[0]["R"]), "");
                        string FillRectanglergb1GValue = CommonMethod.isnull(Convert.ToString(dtFillRectangle1WH.Rows[0]["G"]), "");
                        string FillRectanglergb1BValue = CommonMethod.isnull(Convert.ToString(dtFillRectangle1WH.Rows[0]["B"]), "");
                        string FillRectanglergb1AValue = CommonMethod.isnull(Convert.ToString(dtFillRectangle1WH.Rows[0]["A"]), "");
                        int FillRectanglergb1RColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FillRectanglergb1Rvalue), "0"));
                        int FillRectanglergb1GColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FillRectanglergb1GValue), "0"));
                        int FillRectanglergb1BColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FillRectanglergb1BValue), "0"));
                        int FillRectanglergb1AColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FillRectanglergb1AValue), "0"));
                        // The shading colour comes from the WH row, not from the column header's
                        // row, so the text and its background can use different colours.
                        SolidBrush FillRectanglergb1 = new SolidBrush(Color.FromArgb(FillRectanglergb1AColor, FillRectanglergb1RColor, FillRectanglergb1GColor, FillRectanglergb1BColor));

                        // The shading is drawn only when both the column header and the WH row are
                        // enabled.
                        if (blFillRectangle1WH == true)
                        {
                            // The RectangleF arguments are x, y, width, height. For example, x 20,
                            // y 280, width 750 and height 25 shade a band 7.5 inches wide and a
                            // quarter inch tall.
                            RectangleF FillRectangle1 = new RectangleF(FillRectangle1X, FillRectangle1Y, FillRectangle1Width, FillRectangle1Height);
                            e.Graphics.FillRectangle(FillRectanglergb1, FillRectangle1);
                        }
                        // The header text is drawn after the fill so that it sits on top of the
                        // shading. Reversing the order would hide the text under an opaque fill.
                        e.Graphics.DrawString(column1Tagname, column1Font, column1brush, column1X, YPoscolumn1);
                    }
                    else
                    {
                        // With the heading off, no shading is drawn either, and Line1's position
                        // passes on.
                        YPoscolumn1 = YPosline1;
                    }

                    DataView dvprintcolumn2 = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    // ColumnName2 mirrors ColumnName1, with its own XY2 and WH2 shading rows.
                    // Those rows are also looked up even when this column is off.
                    dvprintcolumn2.RowFilter = "[Default]=1 AND FieldType='ColumnName2'";
                    DataTable dtcolumn2 = dvprintcolumn2.ToTable(true);
                    bool blcolumn2 = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtcolumn2.Rows[0]["Extinct"]), ""));

                    DataView dvFillRectangle2 = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvFillRectangle2.RowFilter = "[Default]=1 AND FieldType='FillRectangleXY2'";
                    DataTable dtFillRectangle2 = dvFillRectangle2.ToTable(true);
                    bool blFillRectangle2 = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtFillRectangle2.Rows[0]["Extinct"]), ""));

                    DataView dvFillRectangle2WH = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvFillRectangle2WH.RowFilter = "[Default]=1 AND FieldType='FillRectangleWH2'";
                    DataTable dtFillRectangle2WH = dvFillRectangle2WH.ToTable(true);
                    bool blFillRectangle2WH = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtFillRectangle2WH.Rows[0]["Extinct"]), ""));

                    float YPoscolumn2 = 0;
                    if (blcolumn2 == true)
                    {
                        string FontName = CommonMethod.isnull(Convert.ToString(dtcolumn2.Rows[0]["FontName"]), "");
                        string FontSize = CommonMethod.isnull(Convert.ToString(dtcolumn2.Rows[0]["FontSize"]), "");
                        Font column2Font = new Font(FontName, Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontSize), "0")), FontStyle.Bold);

                        string column2Xaxis = CommonMethod.isnull(Convert.ToString(dtcolumn2.Rows[0]["Xaxis"]), "");
                        string column2Yaxis = CommonMethod.isnull(Convert.ToString(dtcolumn2.Rows[0]["Yaxis"]), "");
                        int column2X = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(column2Xaxis), "0"));
                        // For example, ColumnName1 and ColumnName2 both stored at 285 with
                        // different X values print two headings on one line.
                        YPoscolumn2 = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(column2Yaxis), "0"));

                        // The second band's corner comes from its own XY2 row.
                        string FillRectangle2Xaxis = CommonMethod.isnull(Convert.ToString(dtFillRectangle2.Rows[0]["Xaxis"]), "");
                        string FillRectangle2Yaxis = CommonMethod.isnull(Convert.ToString(dtFillRectangle2.Rows[0]["Yaxis"]), "");
                        int FillRectangle2X = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FillRectangle2Xaxis), "0"));
                        float FillRectangle2Y = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FillRectangle2Yaxis), "0"));

                        string FillRectangle2WidthText = CommonMethod.isnull(Convert.ToString(dtFillRectangle2WH.Rows[0]["Xaxis"]), "");
                        string FillRectangle2HeightText = CommonMethod.isnull(Convert.ToString(dtFillRectangle2WH.Rows[0]["Yaxis"]), "");
                        // Here the width is held as a float, while the first band holds it as an
                        // int. Both are whole numbers from Convert.ToInt16.
                        float FillRectangle2Width = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FillRectangle2WidthText), "0"));
                        float FillRectangle2Height = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FillRectangle2HeightText), "0"));

                        string column2Tagname = CommonMethod.isnull(Convert.ToString(dtcolumn2.Rows[0]["TagName"]), "");

                        string FontRvalue = CommonMethod.isnull(Convert.ToString(dtcolumn2.Rows[0]["R"]), "");
                        string FontGValue = CommonMethod.isnull(Convert.ToString(dtcolumn2.Rows[0]["G"]), "");
                        string FontBValue = CommonMethod.isnull(Convert.ToString(dtcolumn2.Rows[0]["B"]), "");
                        string FontAValue = CommonMethod.isnull(Convert.ToString(dtcolumn2.Rows[0]["A"]), "");
                        int FontRColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontRvalue), "0"));
                        int FontGColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontGValue), "0"));
                        int FontBColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontBValue), "0"));
                        int FontAColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontAValue), "0"));
                        SolidBrush column2brush = new SolidBrush(Color.FromArgb(FontAColor, FontRColor, FontGColor, FontBColor));

                        string FillRectanglergb2Rvalue = CommonMethod.isnull(Convert.ToString(dtFillRectangle2WH.Rows[0]["R"]), "");
                        string FillRectanglergb2GValue = CommonMethod.isnull(Convert.ToString(dtFillRectangle2WH.Rows[0]["G"]), "");
                        string FillRectanglergb2BValue = CommonMethod.isnull(Convert.ToString(dtFillRectangle2WH.Rows[0]["B"]), "");
                        string FillRectanglergb2AValue = CommonMethod.isnull(Convert.ToString(dtFillRectangle2WH.Rows[0]["A"]), "");
                        int FillRectanglergb2RColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FillRectanglergb2Rvalue), "0"));
                        int FillRectanglergb2GColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FillRectanglergb2GValue), "0"));
                        int FillRectanglergb2BColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FillRectanglergb2BValue), "0"));
                        int FillRectanglergb2AColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FillRectanglergb2AValue), "0"));
                        SolidBrush FillRectanglergb2 = new SolidBrush(Color.FromArgb(FillRectanglergb2AColor, FillRectanglergb2RColor, FillRectanglergb2GColor, FillRectanglergb2BColor));

                        if (blFillRectangle2WH == true)
                        {
                            // This uses the same argument order as the first shading: XY2 gives x
                            // and y, and WH2 gives width and height.
                            RectangleF FillRectangle2 = new RectangleF(FillRectangle2X, FillRectangle2Y, FillRectangle2Width, FillRectangle2Height);
                            e.Graphics.FillRectangle(FillRectanglergb2, FillRectangle2);
                        }
                        e.Graphics.DrawString(column2Tagname, column2Font, column2brush, column2X, YPoscolumn2);
                    }
                    else
                    {
                        // A disabled second heading hands on the first heading's position.
                        YPoscolumn2 = YPoscolumn1;
                    }

                    // CLine2 follows the column headings in the chain. Its position is what the
                    // item columns fall back to.
                    DataView dvprintCLine2 = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvprintCLine2.RowFilter = "[Default]=1 AND FieldType='CLine2'";
                    DataTable dtCLine2 = dvprintCLine2.ToTable(true);
                    bool blCLine2 = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtCLine2.Rows[0]["Extinct"]), ""));
                    float YPosCLine2 = 0;
                    if (blCLine2 == true)
                    {
                        string FontName = CommonMethod.isnull(Convert.ToString(dtCLine2.Rows[0]["FontName"]), "");
                        string FontSize = CommonMethod.isnull(Convert.ToString(dtCLine2.Rows[0]["FontSize"]), "");
                        Font CLine2Font = new Font(FontName, Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontSize), "0")), FontStyle.Bold);

                        string CLine2Xaxis = CommonMethod.isnull(Convert.ToString(dtCLine2.Rows[0]["Xaxis"]), "");
                        string CLine2Yaxis = CommonMethod.isnull(Convert.ToString(dtCLine2.Rows[0]["Yaxis"]), "");
                        int CLine2X = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(CLine2Xaxis), "0"));
                        // For example, a stored Yaxis of 310 puts this text just under headings at
                        // 285.
                        YPosCLine2 = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(CLine2Yaxis), "0"));

                        // CLine2 prints its TagName at an absolute position. It ends the chain of
                        // fixed header positions before the item columns start.
                        string CLine2Tagname = CommonMethod.isnull(Convert.ToString(dtCLine2.Rows[0]["TagName"]), "");

                        string FontRvalue = CommonMethod.isnull(Convert.ToString(dtCLine2.Rows[0]["R"]), "");
                        string FontGValue = CommonMethod.isnull(Convert.ToString(dtCLine2.Rows[0]["G"]), "");
                        string FontBValue = CommonMethod.isnull(Convert.ToString(dtCLine2.Rows[0]["B"]), "");
                        string FontAValue = CommonMethod.isnull(Convert.ToString(dtCLine2.Rows[0]["A"]), "");
                        int FontRColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontRvalue), "0"));
                        int FontGColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontGValue), "0"));
                        int FontBColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontBValue), "0"));
                        int FontAColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontAValue), "0"));
                        SolidBrush CLine2brush = new SolidBrush(Color.FromArgb(FontAColor, FontRColor, FontGColor, FontBColor));
                        e.Graphics.DrawString(CLine2Tagname, CLine2Font, CLine2brush, CLine2X, YPosCLine2);
                    }
                    else
                    {
                        // A disabled CLine2 hands on the second heading's position, which then
                        // becomes the item columns' fallback.
                        YPosCLine2 = YPoscolumn2;
                    }

                    // Line2 follows CLine2, but SerialNo falls back to CLine2's position, so
                    // Line2's position is not passed to the item columns.
                    DataView dvprintline2 = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvprintline2.RowFilter = "[Default]=1 AND FieldType='Line2'";
                    DataTable dtline2 = dvprintline2.ToTable(true);
                    bool blline2 = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtline2.Rows[0]["Extinct"]), ""));
                    float YPosline2 = 0;
                    if (blline2 == true)
                    {
                        string FontName = CommonMethod.isnull(Convert.ToString(dtline2.Rows[0]["FontName"]), "");
                        string FontSize = CommonMethod.isnull(Convert.ToString(dtline2.Rows[0]["FontSize"]), "");
                        Font line2Font = new Font(FontName, Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontSize), "0")), FontStyle.Bold);

                        string line2Xaxis = CommonMethod.isnull(Convert.ToString(dtline2.Rows[0]["Xaxis"]), "");
                        string line2Yaxis = CommonMethod.isnull(Convert.ToString(dtline2.Rows[0]["Yaxis"]), "");
                        int line2X = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(line2Xaxis), "0"));
                        // For example, a stored Yaxis of 295 draws Line2 between the headings and
                        // the first item line.
                        YPosline2 = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(line2Yaxis), "0"));

                        // Line2 prints its TagName text at the absolute Y stored in its layout
                        // row.
                        string line2Tagname = CommonMethod.isnull(Convert.ToString(dtline2.Rows[0]["TagName"]), "");

                        string FontRvalue = CommonMethod.isnull(Convert.ToString(dtline2.Rows[0]["R"]), "");
                        string FontGValue = CommonMethod.isnull(Convert.ToString(dtline2.Rows[0]["G"]), "");
                        string FontBValue = CommonMethod.isnull(Convert.ToString(dtline2.Rows[0]["B"]), "");
                        string FontAValue = CommonMethod.isnull(Convert.ToString(dtline2.Rows[0]["A"]), "");
                        int FontRColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontRvalue), "0"));
                        int FontGColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontGValue), "0"));
                        int FontBColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontBValue), "0"));
                        int FontAColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontAValue), "0"));
                        SolidBrush line2brush = new SolidBrush(Color.FromArgb(FontAColor, FontRColor, FontGColor, FontBColor));
                        e.Graphics.DrawString(line2Tagname, line2Font, line2brush, line2X, YPosline2);
                    }
                    else
                    {
                        YPosline2 = YPosCLine2;
                    }

                    // The invoice lines are fetched by InvoiceID and printed in the order the
                    // query returns them. All item columns loop over this same table, so each row
                    // index lines up across the columns.
                    DataTable dtItemDetailsPrint = ZalreTro.BOClientDetails.spSelectInvoiceBill("GetPOS_PrintInvoiceDetails", "", "", "", "", "", CommonMethod.isnull(Convert.ToString(InvoiceID), ""), "0.00", "");

                    DataView dvprintItemHeader = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    // ItemValidate is never drawn. Its TagName only chooses the 20-unit or 40-unit
                    // line step used by every item column.
                    dvprintItemHeader.RowFilter = "[Default]=1 AND FieldType='ItemValidate'";
                    // ToTable(true) removes duplicate rows here too. The row's TagName is read
                    // again for every invoice line in every item column.
                    DataTable dtItemHeader = dvprintItemHeader.ToTable(true);
                    // SerialNo is the first item column.
                    DataView dvprintSerialNo = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvprintSerialNo.RowFilter = "[Default]=1 AND FieldType='SerialNo'";
                    // The SerialNo layout row sets the font, X, starting Y and colour for the
                    // whole column, not for each invoice line.
                    DataTable dtSerialNo = dvprintSerialNo.ToTable(true);

                    bool blSerialNo = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtSerialNo.Rows[0]["Extinct"]), ""));

                    // YPosSerialNo is the drawing position inside the loop. After the loop it is
                    // the value handed on as the next column's fallback.
                    float YPosSerialNo = 0;
                    if (blSerialNo == true)
                    {
                        string FontName = CommonMethod.isnull(Convert.ToString(dtSerialNo.Rows[0]["FontName"]), "");
                        string FontSize = CommonMethod.isnull(Convert.ToString(dtSerialNo.Rows[0]["FontSize"]), "");
                        Font SerialNoFont = new Font(FontName, Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontSize), "0")), FontStyle.Bold);

                        string SerialNoXaxis = CommonMethod.isnull(Convert.ToString(dtSerialNo.Rows[0]["Xaxis"]), "");
                        string SerialNoYaxis = CommonMethod.isnull(Convert.ToString(dtSerialNo.Rows[0]["Yaxis"]), "");
                        int SerialNoX = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(SerialNoXaxis), "0"));
                        // For example, a stored Yaxis of 300 draws the first invoice line's serial
                        // number 3 inches down.
                        YPosSerialNo = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(SerialNoYaxis), "0"));

                        string FontRvalue = CommonMethod.isnull(Convert.ToString(dtSerialNo.Rows[0]["R"]), "");
                        string FontGValue = CommonMethod.isnull(Convert.ToString(dtSerialNo.Rows[0]["G"]), "");
                        string FontBValue = CommonMethod.isnull(Convert.ToString(dtSerialNo.Rows[0]["B"]), "");
                        string FontAValue = CommonMethod.isnull(Convert.ToString(dtSerialNo.Rows[0]["A"]), "");
                        int FontRColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontRvalue), "0"));
                        int FontGColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontGValue), "0"));
                        int FontBColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontBValue), "0"));
                        int FontAColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontAValue), "0"));
                        // The font, colour and X are fixed before the loop, so every line of this
                        // column shares them.
                        SolidBrush SerialNobrush = new SolidBrush(Color.FromArgb(FontAColor, FontRColor, FontGColor, FontBColor));

                        // Each invoice line is drawn one step below the previous one. When
                        // ItemValidate's TagName is exactly "Y" the step is 20 units; with any
                        // other value it is 40. For example, a column starting at 300 with three
                        // lines draws at 300, 320, 340 and ends at 360 for "Y". For anything else
                        // it draws at 300, 340, 380 and ends at 420. With no invoice lines the
                        // column draws nothing and its position stays at its stored Y.
                        for (int i = 0; i < dtItemDetailsPrint.Rows.Count; i++)
                        {
                            // YPosTemp keeps the position at which the current line is drawn, so
                            // the step is added to that value exactly once.
                            float YPosTemp = YPosSerialNo;
                            // dtItemHeader.Rows[0] is read only inside the loop. A missing
                            // ItemValidate row therefore does no harm when the invoice has no
                            // lines, but it throws on the first line otherwise. The comparison is
                            // case-sensitive, so "y" takes the 40-unit branch.
                            if (CommonMethod.isnull(Convert.ToString(dtItemHeader.Rows[0]["TagName"]), "") == "Y")
                            {
                                // SerialNo comes from invoice line i, so the column follows the
                                // row order of the query.
                                string ValueSerialNo = CommonMethod.isnull(Convert.ToString(dtItemDetailsPrint.Rows[i]["SerialNo"]), "");
                                e.Graphics.DrawString(ValueSerialNo, SerialNoFont, SerialNobrush, SerialNoX, YPosSerialNo);
                                // The next line's position is computed from YPosTemp, the value
                                // saved before drawing, so the step is exactly 20 each time.
                                YPosSerialNo = YPosTemp + 20;

                            }
                            else
                            {
                                // Adding 0 leaves the position unchanged. This line is drawn at
                                // the same Y as in the "Y" branch, and only the step that follows
                                // it differs.
                                YPosSerialNo = YPosTemp + 0;
                                // The value read is the same as in the other branch. Only the step
                                // after drawing differs.
                                string ValueSerialNo = CommonMethod.isnull(Convert.ToString(dtItemDetailsPrint.Rows[i]["SerialNo"]), "");
                                e.Graphics.DrawString(ValueSerialNo, SerialNoFont, SerialNobrush, SerialNoX, YPosSerialNo);
                                // In this branch the step is 40 units, which leaves room for a
                                // second text line under each item.
                                YPosSerialNo = YPosTemp + 40;
                            }
                        }
                    }
                    else
                    {
                        // With SerialNo off, the fallback is CLine2's carried position. Line2's
                        // position plays no part.
                        YPosSerialNo = YPosCLine2;
                    }

                    // EmpID is the second item column.
                    DataView dvprintEmpID = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvprintEmpID.RowFilter = "[Default]=1 AND FieldType='EmpID'";
                    DataTable dtEmpID = dvprintEmpID.ToTable(true);

                    bool blEmpID = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtEmpID.Rows[0]["Extinct"]), ""));
                    float YPosEmpID = 0;
                    if (blEmpID == true)
                    {
                        string FontName = CommonMethod.isnull(Convert.ToString(dtEmpID.Rows[0]["FontName"]), "");
                        string FontSize = CommonMethod.isnull(Convert.ToString(dtEmpID.Rows[0]["FontSize"]), "");
                        Font EmpIDFont = new Font(FontName, Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontSize), "0")), FontStyle.Bold);

                        string EmpIDXaxis = CommonMethod.isnull(Convert.ToString(dtEmpID.Rows[0]["Xaxis"]), "");
                        string EmpIDYaxis = CommonMethod.isnull(Convert.ToString(dtEmpID.Rows[0]["Yaxis"]), "");
                        int EmpIDX = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(EmpIDXaxis), "0"));
                        // For example, SerialNo and EmpID both stored at 300 stay level on every
                        // line, because both advance by the same step per invoice line.
                        YPosEmpID = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(EmpIDYaxis), "0"));

                        string FontRvalue = CommonMethod.isnull(Convert.ToString(dtEmpID.Rows[0]["R"]), "");
                        string FontGValue = CommonMethod.isnull(Convert.ToString(dtEmpID.Rows[0]["G"]), "");
                        string FontBValue = CommonMethod.isnull(Convert.ToString(dtEmpID.Rows[0]["B"]), "");
                        string FontAValue = CommonMethod.isnull(Convert.ToString(dtEmpID.Rows[0]["A"]), "");
                        int FontRColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontRvalue), "0"));
                        int FontGColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontGValue), "0"));
                        int FontBColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontBValue), "0"));
                        int FontAColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontAValue), "0"));
                        SolidBrush EmpIDbrush = new SolidBrush(Color.FromArgb(FontAColor, FontRColor, FontGColor, FontBColor));

                        for (int i = 0; i < dtItemDetailsPrint.Rows.Count; i++)
                        {
                            // YPosTemp holds this column's position for the current line before
                            // the step is added.
                            float YPosTemp = YPosEmpID;
                            // The "Y" setting also changes which column is printed. With "Y" the
                            // EmpID column is used, and with any other value the SalesManCode
                            // column is used.
                            if (CommonMethod.isnull(Convert.ToString(dtItemHeader.Rows[0]["TagName"]), "") == "Y")
                            {
                                // With "Y", the value is the line's EmpID column.
                                string ValueEmpID = CommonMethod.isnull(Convert.ToString(dtItemDetailsPrint.Rows[i]["EmpID"]), "");
                                e.Graphics.DrawString(ValueEmpID, EmpIDFont, EmpIDbrush, EmpIDX, YPosEmpID);
                                YPosEmpID = YPosTemp + 20;

                            }
                            else
                            {
                                YPosEmpID = YPosTemp + 0;
                                // With any other TagName, the value is the line's SalesManCode
                                // column, printed with this field's font, colour and position.
                                string ValueEmpID = CommonMethod.isnull(Convert.ToString(dtItemDetailsPrint.Rows[i]["SalesManCode"]), "");
                                e.Graphics.DrawString(ValueEmpID, EmpIDFont, EmpIDbrush, EmpIDX, YPosEmpID);
                                YPosEmpID = YPosTemp + 40;
                            }
                        }
                    }
                    else
                    {
                        // A disabled EmpID column hands on SerialNo's end position, or CLine2's if
                        // SerialNo was also off.
                        YPosEmpID = YPosSerialNo;
                    }

                    // Item is the third item column.
                    DataView dvprintItem = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvprintItem.RowFilter = "[Default]=1 AND FieldType='Item'";
                    DataTable dtItem = dvprintItem.ToTable(true);

                    bool blItem = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtItem.Rows[0]["Extinct"]), ""));
                    float YPosItem = 0;
                    if (blItem == true)
                    {
                        string FontName = CommonMethod.isnull(Convert.ToString(dtItem.Rows[0]["FontName"]), "");
                        string FontSize = CommonMethod.isnull(Convert.ToString(dtItem.Rows[0]["FontSize"]), "");
                        Font ItemFont = new Font(FontName, Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontSize), "0")), FontStyle.Bold);

                        string ItemXaxis = CommonMethod.isnull(Convert.ToString(dtItem.Rows[0]["Xaxis"]), "");
                        string ItemYaxis = CommonMethod.isnull(Convert.ToString(dtItem.Rows[0]["Yaxis"]), "");
                        int ItemX = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(ItemXaxis), "0"));
                        // Each column starts at its own stored Y. The position left by the
                        // previous column is only used when this column is off.
                        YPosItem = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(ItemYaxis), "0"));

                        string FontRvalue = CommonMethod.isnull(Convert.ToString(dtItem.Rows[0]["R"]), "");
                        string FontGValue = CommonMethod.isnull(Convert.ToString(dtItem.Rows[0]["G"]), "");
                        string FontBValue = CommonMethod.isnull(Convert.ToString(dtItem.Rows[0]["B"]), "");
                        string FontAValue = CommonMethod.isnull(Convert.ToString(dtItem.Rows[0]["A"]), "");
                        int FontRColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontRvalue), "0"));
                        int FontGColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontGValue), "0"));
                        int FontBColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontBValue), "0"));
                        int FontAColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontAValue), "0"));
                        SolidBrush Itembrush = new SolidBrush(Color.FromArgb(FontAColor, FontRColor, FontGColor, FontBColor));
                        for (int i = 0; i < dtItemDetailsPrint.Rows.Count; i++)
                        {
                            float YPosTemp = YPosItem;
                            if (CommonMethod.isnull(Convert.ToString(dtItemHeader.Rows[0]["TagName"]), "") == "Y")
                            {
                                // The item text is drawn on a single line at the column's X. Long
                                // names are not wrapped or clipped, so they can run into the next
                                // column.
                                string ValueItem = CommonMethod.isnull(Convert.ToString(dtItemDetailsPrint.Rows[i]["Item"]), "");
                                e.Graphics.DrawString(ValueItem, ItemFont, Itembrush, ItemX, YPosItem);
                                // For example, starting at 300 with two lines, the item names
                                // print at 300 and 320 and the column ends at 340.
                                YPosItem = YPosTemp + 20;

                            }
                            else
                            {
                                YPosItem = YPosTemp + 0;
                                // Both branches read the Item column. Only the step differs.
                                string ValueItem = CommonMethod.isnull(Convert.ToString(dtItemDetailsPrint.Rows[i]["Item"]), "");
                                e.Graphics.DrawString(ValueItem, ItemFont, Itembrush, ItemX, YPosItem);
                                // For example, starting at 300 with two lines, the names print at
                                // 300 and 340 and the column ends at 380.
                                YPosItem = YPosTemp + 40;
                            }
                        }
                    }
                    else
                    {
                        // A disabled Item column hands on EmpID's position.
                        YPosItem = YPosEmpID;
                    }

                    // ItemDescription is the fourth item column.
                    DataView dvprintItemDescription = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvprintItemDescription.RowFilter = "[Default]=1 AND FieldType='ItemDescription'";
                    DataTable dtItemDescription = dvprintItemDescription.ToTable(true);

                    bool blItemDescription = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtItemDescription.Rows[0]["Extinct"]), ""));
                    float YPosItemDescription = 0;
                    if (blItemDescription == true)
                    {
                        string FontName = CommonMethod.isnull(Convert.ToString(dtItemDescription.Rows[0]["FontName"]), "");
                        string FontSize = CommonMethod.isnull(Convert.ToString(dtItemDescription.Rows[0]["FontSize"]), "");
                        Font ItemDescriptionFont = new Font(FontName, Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontSize), "0")), FontStyle.Bold);

                        string ItemDescriptionXaxis = CommonMethod.isnull(Convert.ToString(dtItemDescription.Rows[0]["Xaxis"]), "");
                        string ItemDescriptionYaxis = CommonMethod.isnull(Convert.ToString(dtItemDescription.Rows[0]["Yaxis"]), "");
                        int ItemDescriptionX = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(ItemDescriptionXaxis), "0"));
                        // For example, a description column stored at 320 against item names at
                        // 300 prints each description one line below its name. With the 40-unit
                        // step this fills the room left under each item.
                        YPosItemDescription = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(ItemDescriptionYaxis), "0"));

                        string FontRvalue = CommonMethod.isnull(Convert.ToString(dtItemDescription.Rows[0]["R"]), "");
                        string FontGValue = CommonMethod.isnull(Convert.ToString(dtItemDescription.Rows[0]["G"]), "");
                        string FontBValue = CommonMethod.isnull(Convert.ToString(dtItemDescription.Rows[0]["B"]), "");
                        string FontAValue = CommonMethod.isnull(Convert.ToString(dtItemDescription.Rows[0]["A"]), "");
                        int FontRColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontRvalue), "0"));
                        int FontGColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontGValue), "0"));
                        int FontBColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontBValue), "0"));
                        int FontAColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontAValue), "0"));
                        SolidBrush ItemDescriptionbrush = new SolidBrush(Color.FromArgb(FontAColor, FontRColor, FontGColor, FontBColor));
                        for (int i = 0; i < dtItemDetailsPrint.Rows.Count; i++)
                        {
                            float YPosTemp = YPosItemDescription;
                            if (CommonMethod.isnull(Convert.ToString(dtItemHeader.Rows[0]["TagName"]), "") == "Y")
                            {
                                // The description uses the same start and step as the other item
                                // columns, so its lines stay level with the item names.
                                string ValueItemDescription = CommonMethod.isnull(Convert.ToString(dtItemDetailsPrint.Rows[i]["ItemDescription"]), "");
                                e.Graphics.DrawString(ValueItemDescription, ItemDescriptionFont, ItemDescriptionbrush, ItemDescriptionX, YPosItemDescription);
                                YPosItemDescription = YPosTemp + 20;

                            }
                            else
                            {
                                YPosItemDescription = YPosTemp + 0;
                                // The same ItemDescription column is read in both branches.
                                string ValueItemDescription = CommonMethod.isnull(Convert.ToString(dtItemDetailsPrint.Rows[i]["ItemDescription"]), "");
                                e.Graphics.DrawString(ValueItemDescription, ItemDescriptionFont, ItemDescriptionbrush, ItemDescriptionX, YPosItemDescription);
                                YPosItemDescription = YPosTemp + 40;
                            }
                        }
                    }
                    else
                    {
                        // A disabled description column hands on the Item column's end position.
                        YPosItemDescription = YPosItem;
                    }

                    // BasicAmount is the fifth item column.
                    DataView dvprintBasicAmt = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvprintBasicAmt.RowFilter = "[Default]=1 AND FieldType='BasicAmount'";
                    DataTable dtBasicAmt = dvprintBasicAmt.ToTable(true);

                    bool blBasicAmt = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtBasicAmt.Rows[0]["Extinct"]), ""));
                    float YPosBasicAmt = 0;
                    if (blBasicAmt == true)
                    {
                        string FontName = CommonMethod.isnull(Convert.ToString(dtBasicAmt.Rows[0]["FontName"]), "");
                        string FontSize = CommonMethod.isnull(Convert.ToString(dtBasicAmt.Rows[0]["FontSize"]), "");
                        Font BasicAmtFont = new Font(FontName, Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontSize), "0")), FontStyle.Bold);

                        string BasicAmtXaxis = CommonMethod.isnull(Convert.ToString(dtBasicAmt.Rows[0]["Xaxis"]), "");
                        string BasicAmtYaxis = CommonMethod.isnull(Convert.ToString(dtBasicAmt.Rows[0]["Yaxis"]), "");
                        int BasicAmtX = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(BasicAmtXaxis), "0"));
                        // For example, a stored Yaxis of 300 keeps the amounts level with item
                        // names stored at 300.
                        YPosBasicAmt = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(BasicAmtYaxis), "0"));

                        string FontRvalue = CommonMethod.isnull(Convert.ToString(dtBasicAmt.Rows[0]["R"]), "");
                        string FontGValue = CommonMethod.isnull(Convert.ToString(dtBasicAmt.Rows[0]["G"]), "");
                        string FontBValue = CommonMethod.isnull(Convert.ToString(dtBasicAmt.Rows[0]["B"]), "");
                        string FontAValue = CommonMethod.isnull(Convert.ToString(dtBasicAmt.Rows[0]["A"]), "");
                        int FontRColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontRvalue), "0"));
                        int FontGColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontGValue), "0"));
                        int FontBColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontBValue), "0"));
                        int FontAColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontAValue), "0"));
                        SolidBrush BasicAmtbrush = new SolidBrush(Color.FromArgb(FontAColor, FontRColor, FontGColor, FontBColor));
                        for (int i = 0; i < dtItemDetailsPrint.Rows.Count; i++)
                        {
                            float YPosTemp = YPosBasicAmt;
                            if (CommonMethod.isnull(Convert.ToString(dtItemHeader.Rows[0]["TagName"]), "") == "Y")
                            {
                                // Amounts go through Convert.ToString, which uses the current
                                // culture and the value's stored scale. No currency or
                                // fixed-decimal format is applied.
                                string ValueBasicAmt = CommonMethod.isnull(Convert.ToString(dtItemDetailsPrint.Rows[i]["BasicAmount"]), "");
                                e.Graphics.DrawString(ValueBasicAmt, BasicAmtFont, BasicAmtbrush, BasicAmtX, YPosBasicAmt);
                                YPosBasicAmt = YPosTemp + 20;

                            }
                            else
                            {
                                YPosBasicAmt = YPosTemp + 0;
                                // Both branches print BasicAmount in the same default string form.
                                string ValueBasicAmt = CommonMethod.isnull(Convert.ToString(dtItemDetailsPrint.Rows[i]["BasicAmount"]), "");
                                e.Graphics.DrawString(ValueBasicAmt, BasicAmtFont, BasicAmtbrush, BasicAmtX, YPosBasicAmt);
                                YPosBasicAmt = YPosTemp + 40;
                            }
                        }
                    }
                    else
                    {
                        // A disabled BasicAmount column hands on the description column's
                        // position.
                        YPosBasicAmt = YPosItemDescription;
                    }

                    // Qty is the sixth item column.
                    DataView dvprintQty = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvprintQty.RowFilter = "[Default]=1 AND FieldType='Qty'";
                    DataTable dtQty = dvprintQty.ToTable(true);

                    bool blQty = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtQty.Rows[0]["Extinct"]), ""));
                    float YPosQty = 0;
                    if (blQty == true)
                    {
                        string FontName = CommonMethod.isnull(Convert.ToString(dtQty.Rows[0]["FontName"]), "");
                        string FontSize = CommonMethod.isnull(Convert.ToString(dtQty.Rows[0]["FontSize"]), "");
                        Font QtyFont = new Font(FontName, Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontSize), "0")), FontStyle.Bold);

                        string QtyXaxis = CommonMethod.isnull(Convert.ToString(dtQty.Rows[0]["Xaxis"]), "");
                        string QtyYaxis = CommonMethod.isnull(Convert.ToString(dtQty.Rows[0]["Yaxis"]), "");
                        int QtyX = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(QtyXaxis), "0"));
                        // For example, a stored Yaxis of 300 with an Xaxis of 550 prints the
                        // quantities in a column 5.5 inches from the left.
                        YPosQty = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(QtyYaxis), "0"));

                        string FontRvalue = CommonMethod.isnull(Convert.ToString(dtQty.Rows[0]["R"]), "");
                        string FontGValue = CommonMethod.isnull(Convert.ToString(dtQty.Rows[0]["G"]), "");
                        string FontBValue = CommonMethod.isnull(Convert.ToString(dtQty.Rows[0]["B"]), "");
                        string FontAValue = CommonMethod.isnull(Convert.ToString(dtQty.Rows[0]["A"]), "");
                        int FontRColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontRvalue), "0"));
                        int FontGColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontGValue), "0"));
                        int FontBColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontBValue), "0"));
                        int FontAColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontAValue), "0"));
                        SolidBrush Qtybrush = new SolidBrush(Color.FromArgb(FontAColor, FontRColor, FontGColor, FontBColor));
                        for (int i = 0; i < dtItemDetailsPrint.Rows.Count; i++)
                        {
                            float YPosTemp = YPosQty;
                            if (CommonMethod.isnull(Convert.ToString(dtItemHeader.Rows[0]["TagName"]), "") == "Y")
                            {
                                // Quantities are printed in the same default string form as the
                                // amounts.
                                string ValueQty = CommonMethod.isnull(Convert.ToString(dtItemDetailsPrint.Rows[i]["Qty"]), "");
                                e.Graphics.DrawString(ValueQty, QtyFont, Qtybrush, QtyX, YPosQty);
                                YPosQty = YPosTemp + 20;

                            }
                            else
                            {
                                YPosQty = YPosTemp + 0;
                                string ValueQty = CommonMethod.isnull(Convert.ToString(dtItemDetailsPrint.Rows[i]["Qty"]), "");
                                e.Graphics.DrawString(ValueQty, QtyFont, Qtybrush, QtyX, YPosQty);
                                YPosQty = YPosTemp + 40;
                            }
                        }
                    }
                    else
                    {
                        // A disabled Qty column hands on BasicAmount's position.
                        YPosQty = YPosBasicAmt;
                    }

                    // NetAmount is the last item column. Its end position becomes the start of the
                    // footer.
                    DataView dvprintNetAmt = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvprintNetAmt.RowFilter = "[Default]=1 AND FieldType='NetAmount'";
                    DataTable dtNetAmt = dvprintNetAmt.ToTable(true);

                    bool blNetAmt = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtNetAmt.Rows[0]["Extinct"]), ""));
                    float YPosNetAmt = 0;
                    if (blNetAmt == true)
                    {
                        string FontName = CommonMethod.isnull(Convert.ToString(dtNetAmt.Rows[0]["FontName"]), "");
                        string FontSize = CommonMethod.isnull(Convert.ToString(dtNetAmt.Rows[0]["FontSize"]), "");
                        Font NetAmtFont = new Font(FontName, Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontSize), "0")), FontStyle.Bold);

                        string NetAmtXaxis = CommonMethod.isnull(Convert.ToString(dtNetAmt.Rows[0]["Xaxis"]), "");
                        string NetAmtYaxis = CommonMethod.isnull(Convert.ToString(dtNetAmt.Rows[0]["Yaxis"]), "");
                        int NetAmtX = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(NetAmtXaxis), "0"));
                        // For example, a stored Yaxis of 300 starts the net amounts level with the
                        // other columns.
                        YPosNetAmt = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(NetAmtYaxis), "0"));

                        string FontRvalue = CommonMethod.isnull(Convert.ToString(dtNetAmt.Rows[0]["R"]), "");
                        string FontGValue = CommonMethod.isnull(Convert.ToString(dtNetAmt.Rows[0]["G"]), "");
                        string FontBValue = CommonMethod.isnull(Convert.ToString(dtNetAmt.Rows[0]["B"]), "");
                        string FontAValue = CommonMethod.isnull(Convert.ToString(dtNetAmt.Rows[0]["A"]), "");
                        int FontRColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontRvalue), "0"));
                        int FontGColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontGValue), "0"));
                        int FontBColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontBValue), "0"));
                        int FontAColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontAValue), "0"));
                        SolidBrush NetAmtbrush = new SolidBrush(Color.FromArgb(FontAColor, FontRColor, FontGColor, FontBColor));
                        for (int i = 0; i < dtItemDetailsPrint.Rows.Count; i++)
                        {
                            float YPosTemp = YPosNetAmt;
                            if (CommonMethod.isnull(Convert.ToString(dtItemHeader.Rows[0]["TagName"]), "") == "Y")
                            {
                                string ValueNetAmt = CommonMethod.isnull(Convert.ToString(dtItemDetailsPrint.Rows[i]["NetAmount"]), "");
                                // NetAmount is the last item column. The position left after its
                                // loop is where the footer chain begins.
                                e.Graphics.DrawString(ValueNetAmt, NetAmtFont, NetAmtbrush, NetAmtX, YPosNetAmt);
                                YPosNetAmt = YPosTemp + 20;

                            }
                            else
                            {
                                YPosNetAmt = YPosTemp + 0;
                                // Both branches read the line's NetAmount.
                                string ValueNetAmt = CommonMethod.isnull(Convert.ToString(dtItemDetailsPrint.Rows[i]["NetAmount"]), "");
                                e.Graphics.DrawString(ValueNetAmt, NetAmtFont, NetAmtbrush, NetAmtX, YPosNetAmt);
                                // For example, starting at 300 with three lines and a TagName
                                // other than "Y", the column ends at 420, and the footer starts
                                // there.
                                YPosNetAmt = YPosTemp + 40;
                            }
                        }
                    }
                    else
                    {
                        // If NetAmount is off, the footer starts at Qty's end. For example, Qty
                        // ending at 360 makes Line3 start from 360.
                        YPosNetAmt = YPosQty;
                    }

                    // Line3 is the first footer field, and the first whose stored Y is added to
                    // the carried position instead of being used alone.
                    DataView dvprintline3 = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvprintline3.RowFilter = "[Default]=1 AND FieldType='Line3'";
                    DataTable dtline3 = dvprintline3.ToTable(true);
                    bool blline3 = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtline3.Rows[0]["Extinct"]), ""));
                    // The footer starts from wherever the item columns left off. YPosNetAmt is the
                    // position just below the last NetAmount line. If that column is disabled, it
                    // is the position of the previous column in the chain, which ends at CLine2.
                    // Because of this, the footer moves down as the number of invoice lines grows.
                    float YPosline3 = YPosNetAmt;
                    if (blline3 == true)
                    {
                        string FontName = CommonMethod.isnull(Convert.ToString(dtline3.Rows[0]["FontName"]), "");
                        string FontSize = CommonMethod.isnull(Convert.ToString(dtline3.Rows[0]["FontSize"]), "");
                        Font line3Font = new Font(FontName, Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontSize), "0")), FontStyle.Bold);

                        string line3Xaxis = CommonMethod.isnull(Convert.ToString(dtline3.Rows[0]["Xaxis"]), "");
                        string line3Yaxis = CommonMethod.isnull(Convert.ToString(dtline3.Rows[0]["Yaxis"]), "");
                        int line3X = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(line3Xaxis), "0"));
                        // Line3Y is held as a float so it can be added to the running float
                        // position.
                        float Line3Y = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(line3Yaxis), "0"));
                        // Line3's stored Y is an offset, not an absolute position. For example, if
                        // the NetAmount column ended at 360 and the stored Y is 10, Line3 is drawn
                        // at 370.
                        YPosline3 += Line3Y;

                        string line3Tagname = CommonMethod.isnull(Convert.ToString(dtline3.Rows[0]["TagName"]), "");

                        string FontRvalue = CommonMethod.isnull(Convert.ToString(dtline3.Rows[0]["R"]), "");
                        string FontGValue = CommonMethod.isnull(Convert.ToString(dtline3.Rows[0]["G"]), "");
                        string FontBValue = CommonMethod.isnull(Convert.ToString(dtline3.Rows[0]["B"]), "");
                        string FontAValue = CommonMethod.isnull(Convert.ToString(dtline3.Rows[0]["A"]), "");
                        int FontRColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontRvalue), "0"));
                        int FontGColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontGValue), "0"));
                        int FontBColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontBValue), "0"));
                        int FontAColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontAValue), "0"));
                        SolidBrush line3brush = new SolidBrush(Color.FromArgb(FontAColor, FontRColor, FontGColor, FontBColor));
                        e.Graphics.DrawString(line3Tagname, line3Font, line3brush, line3X, YPosline3);
                        // After Line3 is drawn, the running position moves down another 20 units.
                        // Continuing the example, the next footer field starts from 390, not 370.
                        YPosline3 += 20;
                    }
                    else
                    {
                        // This repeats the initial value. A disabled Line3 leaves the footer
                        // starting right below the item columns, with no extra 20-unit gap.
                        YPosline3 = YPosNetAmt;
                    }

                    // CompanyAccountDetails follows Line3 in the footer chain.
                    DataView dvprintCompanyAcc = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvprintCompanyAcc.RowFilter = "[Default]=1 AND FieldType='CompanyAccountDetails'";
                    DataTable dtCompanyAcc = dvprintCompanyAcc.ToTable(true);

                    bool blCompanyAcc = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtCompanyAcc.Rows[0]["Extinct"]), ""));
                    // From here down to Line8, each enabled field adds its own stored Y to the
                    // position carried from the field above. A disabled field passes the position
                    // on unchanged. For example, carried 390 plus a stored Y of 5 draws the
                    // account details at 395.
                    float YPosCompanyAcc = YPosline3;
                    if (blCompanyAcc == true)
                    {
                        string FontName = CommonMethod.isnull(Convert.ToString(dtCompanyAcc.Rows[0]["FontName"]), "");
                        string FontSize = CommonMethod.isnull(Convert.ToString(dtCompanyAcc.Rows[0]["FontSize"]), "");
                        Font CompanyAccFont = new Font(FontName, Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontSize), "0")), FontStyle.Bold);

                        string AccountXaxis = CommonMethod.isnull(Convert.ToString(dtCompanyAcc.Rows[0]["Xaxis"]), "");
                        string AccountYaxis = CommonMethod.isnull(Convert.ToString(dtCompanyAcc.Rows[0]["Yaxis"]), "");
                        int AccountX = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(AccountXaxis), "0"));
                        float AccountY = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(AccountYaxis), "0"));

                        // AccountDetails comes from Rows[0] of the company table. With this field
                        // on, an empty company query stops the page at this point.
                        string AccValue = CommonMethod.isnull(Convert.ToString(dtComanyDetailsPrint.Rows[0]["AccountDetails"]), "");
                        // The account details are placed at the carried position plus their own
                        // stored offset. They are read from the company row, not from the invoice.
                        YPosCompanyAcc += AccountY;
                        string FontRvalue = CommonMethod.isnull(Convert.ToString(dtCompanyAcc.Rows[0]["R"]), "");
                        string FontGValue = CommonMethod.isnull(Convert.ToString(dtCompanyAcc.Rows[0]["G"]), "");
                        string FontBValue = CommonMethod.isnull(Convert.ToString(dtCompanyAcc.Rows[0]["B"]), "");
                        string FontAValue = CommonMethod.isnull(Convert.ToString(dtCompanyAcc.Rows[0]["A"]), "");
                        int FontRColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontRvalue), "0"));
                        int FontGColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontGValue), "0"));
                        int FontBColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontBValue), "0"));
                        int FontAColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontAValue), "0"));
                        SolidBrush acfbrush = new SolidBrush(Color.FromArgb(FontAColor, FontRColor, FontGColor, FontBColor));
                        // The text is drawn at the new carried position. A stored Y of 0 prints it
                        // right at the position Line3 carried.
                        e.Graphics.DrawString(AccValue, CompanyAccFont, acfbrush, AccountX, YPosCompanyAcc);
                    }
                    else
                    {
                        // A disabled account field passes Line3's carried position on, which is
                        // already the variable's starting value.
                        YPosCompanyAcc = YPosline3;
                    }

                    // The bill totals come from a separate query keyed by InvoiceID. Each of the
                    // following total fields reads Rows[0] of this table.
                    DataTable dtTotalDetailsPrint = ZalreTro.BOClientDetails.spSelectInvoiceBill("GetPOS_InvoiceNetDetails", "", "", "", "", "", CommonMethod.isnull(Convert.ToString(InvoiceID), ""), "0.00", "");

                    // NetBasicAmount is the first total in the footer chain.
                    DataView dvNetBasicAmt = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvNetBasicAmt.RowFilter = "[Default]=1 AND FieldType='NetBasicAmount'";
                    DataTable dtNetBasicAmt = dvNetBasicAmt.ToTable(true);
                    bool blNetBasicAmt = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtNetBasicAmt.Rows[0]["Extinct"]), ""));

                    // YPosNetBasicAmt starts at the carried position, so the offset read below is
                    // added to it.
                    float YPosNetBasicAmt = YPosCompanyAcc;
                    if (blNetBasicAmt == true)
                    {
                        string FontName = CommonMethod.isnull(Convert.ToString(dtNetBasicAmt.Rows[0]["FontName"]), "");
                        string FontSize = CommonMethod.isnull(Convert.ToString(dtNetBasicAmt.Rows[0]["FontSize"]), "");
                        Font NetBasicAmtFont = new Font(FontName, Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontSize), "0")), FontStyle.Bold);

                        string NetBasicAmtXaxis = CommonMethod.isnull(Convert.ToString(dtNetBasicAmt.Rows[0]["Xaxis"]), "");
                        string NetBasicAmtYaxis = CommonMethod.isnull(Convert.ToString(dtNetBasicAmt.Rows[0]["Yaxis"]), "");
                        int NetBasicAmtX = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(NetBasicAmtXaxis), "0"));
                        float NetBasicAmtY = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(NetBasicAmtYaxis), "0"));

                        // NetBasicAmount sits at its stored offset below the account details, or
                        // below Line3 when those are off. For example, carried 395 plus 25 gives
                        // 420.
                        YPosNetBasicAmt += NetBasicAmtY;
                        string FontRvalue = CommonMethod.isnull(Convert.ToString(dtNetBasicAmt.Rows[0]["R"]), "");
                        string FontGValue = CommonMethod.isnull(Convert.ToString(dtNetBasicAmt.Rows[0]["G"]), "");
                        string FontBValue = CommonMethod.isnull(Convert.ToString(dtNetBasicAmt.Rows[0]["B"]), "");
                        string FontAValue = CommonMethod.isnull(Convert.ToString(dtNetBasicAmt.Rows[0]["A"]), "");
                        int FontRColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontRvalue), "0"));
                        int FontGColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontGValue), "0"));
                        int FontBColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontBValue), "0"));
                        int FontAColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontAValue), "0"));
                        SolidBrush NetBasicAmtbrush = new SolidBrush(Color.FromArgb(FontAColor, FontRColor, FontGColor, FontBColor));

                        // FieldName is joined to the total with no separator between them.
                        string NetBasicAmtFieldName = CommonMethod.isnull(Convert.ToString(dtNetBasicAmt.Rows[0]["FieldName"]), "");

                        // The total is read from Rows[0] of the totals query. If that query
                        // returns no rows, this enabled field throws and ends the page.
                        string ValueNetBasicAmt = NetBasicAmtFieldName + CommonMethod.isnull(Convert.ToString(dtTotalDetailsPrint.Rows[0]["NetBasicAmount"]), "");
                        e.Graphics.DrawString(ValueNetBasicAmt, NetBasicAmtFont, NetBasicAmtbrush, NetBasicAmtX, YPosNetBasicAmt);
                    }
                    else
                    {
                        // A disabled NetBasicAmount passes the account details' position on
                        // unchanged.
                        YPosNetBasicAmt = YPosCompanyAcc;
                    }

                    // NetTaxAmount follows NetBasicAmount in the chain.
                    DataView dvNetTaxAmt = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvNetTaxAmt.RowFilter = "[Default]=1 AND FieldType='NetTaxAmount'";
                    DataTable dtNetTaxAmt = dvNetTaxAmt.ToTable(true);
                    bool blNetTaxAmt = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtNetTaxAmt.Rows[0]["Extinct"]), ""));

                    // Continuing the example, carried 420 plus a stored Y of 20 draws the tax
                    // total at 440.
                    float YPosNetTaxAmt = YPosNetBasicAmt;
                    if (blNetTaxAmt == true)
                    {
                        string FontName = CommonMethod.isnull(Convert.ToString(dtNetTaxAmt.Rows[0]["FontName"]), "");
                        string FontSize = CommonMethod.isnull(Convert.ToString(dtNetTaxAmt.Rows[0]["FontSize"]), "");
                        Font NetTaxAmtFont = new Font(FontName, Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontSize), "0")), FontStyle.Bold);

                        string NetTaxAmtXaxis = CommonMethod.isnull(Convert.ToString(dtNetTaxAmt.Rows[0]["Xaxis"]), "");
                        string NetTaxAmtYaxis = CommonMethod.isnull(Convert.ToString(dtNetTaxAmt.Rows[0]["Yaxis"]), "");
                        int NetTaxAmtX = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(NetTaxAmtXaxis), "0"));
                        float NetTaxAmtY = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(NetTaxAmtYaxis), "0"));

                        // The tax total is placed relative to the net basic amount's position, so
                        // moving one total moves every total below it.
                        YPosNetTaxAmt += NetTaxAmtY;
                        string FontRvalue = CommonMethod.isnull(Convert.ToString(dtNetTaxAmt.Rows[0]["R"]), "");
                        string FontGValue = CommonMethod.isnull(Convert.ToString(dtNetTaxAmt.Rows[0]["G"]), "");
                        string FontBValue = CommonMethod.isnull(Convert.ToString(dtNetTaxAmt.Rows[0]["B"]), "");
                        string FontAValue = CommonMethod.isnull(Convert.ToString(dtNetTaxAmt.Rows[0]["A"]), "");
                        int FontRColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontRvalue), "0"));
                        int FontGColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontGValue), "0"));
                        int FontBColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontBValue), "0"));
                        int FontAColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontAValue), "0"));
                        SolidBrush NetTaxAmtbrush = new SolidBrush(Color.FromArgb(FontAColor, FontRColor, FontGColor, FontBColor));

                        string NetTaxAmtFieldName = CommonMethod.isnull(Convert.ToString(dtNetTaxAmt.Rows[0]["FieldName"]), "");

                        // Like the other totals, the amount is printed in Convert.ToString's
                        // default form for its type, after the label.
                        string ValueNetTaxAmt = NetTaxAmtFieldName + CommonMethod.isnull(Convert.ToString(dtTotalDetailsPrint.Rows[0]["NetTaxAmount"]), "");
                        e.Graphics.DrawString(ValueNetTaxAmt, NetTaxAmtFont, NetTaxAmtbrush, NetTaxAmtX, YPosNetTaxAmt);
                    }
                    else
                    {
                        // A disabled tax total passes NetBasicAmount's position on unchanged.
                        YPosNetTaxAmt = YPosNetBasicAmt;
                    }

                    // NetDiscount follows NetTaxAmount in the chain.
                    DataView dvNetDiscount = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvNetDiscount.RowFilter = "[Default]=1 AND FieldType='NetDiscount'";
                    DataTable dtNetDiscount = dvNetDiscount.ToTable(true);
                    bool blNetDiscount = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtNetDiscount.Rows[0]["Extinct"]), ""));

                    // Continuing the example, carried 440 plus 20 draws the discount at 460.
                    float YPosNetDiscount = YPosNetTaxAmt;
                    if (blNetDiscount == true)
                    {
                        string FontName = CommonMethod.isnull(Convert.ToString(dtNetDiscount.Rows[0]["FontName"]), "");
                        string FontSize = CommonMethod.isnull(Convert.ToString(dtNetDiscount.Rows[0]["FontSize"]), "");
                        Font NetDiscountFont = new Font(FontName, Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontSize), "0")), FontStyle.Bold);

                        string NetDiscountXaxis = CommonMethod.isnull(Convert.ToString(dtNetDiscount.Rows[0]["Xaxis"]), "");
                        string NetDiscountYaxis = CommonMethod.isnull(Convert.ToString(dtNetDiscount.Rows[0]["Yaxis"]), "");
                        int NetDiscountX = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(NetDiscountXaxis), "0"));
                        float NetDiscountY = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(NetDiscountYaxis), "0"));

                        // The discount total is placed relative to the tax total, carrying the
                        // same offset chain down the page.
                        YPosNetDiscount += NetDiscountY;
                        string FontRvalue = CommonMethod.isnull(Convert.ToString(dtNetDiscount.Rows[0]["R"]), "");
                        string FontGValue = CommonMethod.isnull(Convert.ToString(dtNetDiscount.Rows[0]["G"]), "");
                        string FontBValue = CommonMethod.isnull(Convert.ToString(dtNetDiscount.Rows[0]["B"]), "");
                        string FontAValue = CommonMethod.isnull(Convert.ToString(dtNetDiscount.Rows[0]["A"]), "");
                        int FontRColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontRvalue), "0"));
                        int FontGColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontGValue), "0"));
                        int FontBColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontBValue), "0"));
                        int FontAColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontAValue), "0"));
                        SolidBrush NetDiscountbrush = new SolidBrush(Color.FromArgb(FontAColor, FontRColor, FontGColor, FontBColor));

                        string NetDiscountFieldName = CommonMethod.isnull(Convert.ToString(dtNetDiscount.Rows[0]["FieldName"]), "");

                        string ValueNetDiscount = NetDiscountFieldName + CommonMethod.isnull(Convert.ToString(dtTotalDetailsPrint.Rows[0]["NetDiscount"]), "");
                        e.Graphics.DrawString(ValueNetDiscount, NetDiscountFont, NetDiscountbrush, NetDiscountX, YPosNetDiscount);
                    }
                    else
                    {
                        // A disabled discount passes the tax total's position on unchanged.
                        YPosNetDiscount = YPosNetTaxAmt;
                    }

                    // NetTotalPrice follows NetDiscount in the chain.
                    DataView dvNetTotalPrice = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvNetTotalPrice.RowFilter = "[Default]=1 AND FieldType='NetTotalPrice'";
                    DataTable dtNetTotalPrice = dvNetTotalPrice.ToTable(true);
                    bool blNetTotalPrice = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtNetTotalPrice.Rows[0]["Extinct"]), ""));

                    // Continuing the example, carried 460 plus 20 draws the grand total at 480.
                    float YPosNetTotalPrice = YPosNetDiscount;
                    if (blNetTotalPrice == true)
                    {
                        string FontName = CommonMethod.isnull(Convert.ToString(dtNetTotalPrice.Rows[0]["FontName"]), "");
                        string FontSize = CommonMethod.isnull(Convert.ToString(dtNetTotalPrice.Rows[0]["FontSize"]), "");
                        Font NetTotalPriceFont = new Font(FontName, Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontSize), "0")), FontStyle.Bold);

                        string NetTotalPriceXaxis = CommonMethod.isnull(Convert.ToString(dtNetTotalPrice.Rows[0]["Xaxis"]), "");
                        string NetTotalPriceYaxis = CommonMethod.isnull(Convert.ToString(dtNetTotalPrice.Rows[0]["Yaxis"]), "");
                        int NetTotalPriceX = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(NetTotalPriceXaxis), "0"));
                        float NetTotalPriceY = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(NetTotalPriceYaxis), "0"));

                        // The grand total is placed relative to the discount, or to whichever
                        // total above it is enabled.
                        YPosNetTotalPrice += NetTotalPriceY;
                        string FontRvalue = CommonMethod.isnull(Convert.ToString(dtNetTotalPrice.Rows[0]["R"]), "");
                        string FontGValue = CommonMethod.isnull(Convert.ToString(dtNetTotalPrice.Rows[0]["G"]), "");
                        string FontBValue = CommonMethod.isnull(Convert.ToString(dtNetTotalPrice.Rows[0]["B"]), "");
                        string FontAValue = CommonMethod.isnull(Convert.ToString(dtNetTotalPrice.Rows[0]["A"]), "");
                        int FontRColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontRvalue), "0"));
                        int FontGColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontGValue), "0"));
                        int FontBColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontBValue), "0"));
                        int FontAColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontAValue), "0"));
                        SolidBrush NetTotalPricebrush = new SolidBrush(Color.FromArgb(FontAColor, FontRColor, FontGColor, FontBColor));

                        string NetTotalPriceFieldName = CommonMethod.isnull(Convert.ToString(dtNetTotalPrice.Rows[0]["FieldName"]), "");

                        string ValueNetTotalPrice = NetTotalPriceFieldName + CommonMethod.isnull(Convert.ToString(dtTotalDetailsPrint.Rows[0]["NetTotalPrice"]), "");
                        e.Graphics.DrawString(ValueNetTotalPrice, NetTotalPriceFont, NetTotalPricebrush, NetTotalPriceX, YPosNetTotalPrice);
                    }
                    else
                    {
                        // A disabled grand total passes the discount's position on unchanged.
                        YPosNetTotalPrice = YPosNetDiscount;
                    }

                    // The credit figure is looked up by ClientCode rather than InvoiceID.
                    DataTable dtInvoiceCredit = ZalreTro.BOClientDetails.spSelectInvoiceBill("GetPOS_InvoiceCredit", "", "", "", "", "", CommonMethod.isnull(Convert.ToString(ClientCode), ""), "0.00", "");

                    // TotalCredit follows NetTotalPrice in the chain.
                    DataView dvTotalCredit = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvTotalCredit.RowFilter = "[Default]=1 AND FieldType='TotalCredit'";
                    DataTable dtTotalCredit = dvTotalCredit.ToTable(true);
                    bool blTotalCredit = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtTotalCredit.Rows[0]["Extinct"]), ""));

                    // Continuing the example, carried 480 plus 20 draws the credit at 500.
                    float YPosTotalCredit = YPosNetTotalPrice;
                    if (blTotalCredit == true)
                    {
                        string FontName = CommonMethod.isnull(Convert.ToString(dtTotalCredit.Rows[0]["FontName"]), "");
                        string FontSize = CommonMethod.isnull(Convert.ToString(dtTotalCredit.Rows[0]["FontSize"]), "");
                        Font TotalCreditFont = new Font(FontName, Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontSize), "0")), FontStyle.Bold);

                        string TotalCreditXaxis = CommonMethod.isnull(Convert.ToString(dtTotalCredit.Rows[0]["Xaxis"]), "");
                        string TotalCreditYaxis = CommonMethod.isnull(Convert.ToString(dtTotalCredit.Rows[0]["Yaxis"]), "");
                        int TotalCreditX = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(TotalCreditXaxis), "0"));
                        float TotalCreditY = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(TotalCreditYaxis), "0"));

                        // The stored Y is added as an offset, as with the totals above.
                        YPosTotalCredit += TotalCreditY;
                        string FontRvalue = CommonMethod.isnull(Convert.ToString(dtTotalCredit.Rows[0]["R"]), "");
                        string FontGValue = CommonMethod.isnull(Convert.ToString(dtTotalCredit.Rows[0]["G"]), "");
                        string FontBValue = CommonMethod.isnull(Convert.ToString(dtTotalCredit.Rows[0]["B"]), "");
                        string FontAValue = CommonMethod.isnull(Convert.ToString(dtTotalCredit.Rows[0]["A"]), "");
                        int FontRColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontRvalue), "0"));
                        int FontGColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontGValue), "0"));
                        int FontBColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontBValue), "0"));
                        int FontAColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontAValue), "0"));

                        SolidBrush TotalCreditbrush = new SolidBrush(Color.FromArgb(FontAColor, FontRColor, FontGColor, FontBColor));

                        string TotalCreditFieldName = CommonMethod.isnull(Convert.ToString(dtTotalCredit.Rows[0]["FieldName"]), "");

                        // The credit value is printed after its label, taken from the first row of
                        // the credit query.
                        string ValueNetTotalCredit = TotalCreditFieldName + CommonMethod.isnull(Convert.ToString(dtInvoiceCredit.Rows[0]["TotalCredit"]), "");
                        e.Graphics.DrawString(ValueNetTotalCredit, TotalCreditFont, TotalCreditbrush, TotalCreditX, YPosTotalCredit);
                    }
                    else
                    {
                        // A disabled credit line passes the grand total's position on unchanged.
                        YPosTotalCredit = YPosNetTotalPrice;
                    }

                    // Line4 follows TotalCredit in the chain.
                    DataView dvprintline4 = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvprintline4.RowFilter = "[Default]=1 AND FieldType='Line4'";
                    DataTable dtline4 = dvprintline4.ToTable(true);
                    bool blline4 = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtline4.Rows[0]["Extinct"]), ""));
                    // Continuing the example, carried 500 plus a stored Y of 5 puts Line4 at 505.
                    float YPosline4 = YPosTotalCredit;
                    if (blline4 == true)
                    {
                        string FontName = CommonMethod.isnull(Convert.ToString(dtline4.Rows[0]["FontName"]), "");
                        string FontSize = CommonMethod.isnull(Convert.ToString(dtline4.Rows[0]["FontSize"]), "");
                        Font line4Font = new Font(FontName, Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontSize), "0")), FontStyle.Bold);

                        string line4Xaxis = CommonMethod.isnull(Convert.ToString(dtline4.Rows[0]["Xaxis"]), "");
                        string line4Yaxis = CommonMethod.isnull(Convert.ToString(dtline4.Rows[0]["Yaxis"]), "");
                        int line4X = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(line4Xaxis), "0"));
                        float Line4Y = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(line4Yaxis), "0"));
                        YPosline4 += Line4Y;

                        // Line4 prints its TagName at the carried position plus its own offset.
                        string line4Tagname = CommonMethod.isnull(Convert.ToString(dtline4.Rows[0]["TagName"]), "");

                        string FontRvalue = CommonMethod.isnull(Convert.ToString(dtline4.Rows[0]["R"]), "");
                        string FontGValue = CommonMethod.isnull(Convert.ToString(dtline4.Rows[0]["G"]), "");
                        string FontBValue = CommonMethod.isnull(Convert.ToString(dtline4.Rows[0]["B"]), "");
                        string FontAValue = CommonMethod.isnull(Convert.ToString(dtline4.Rows[0]["A"]), "");
                        int FontRColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontRvalue), "0"));
                        int FontGColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontGValue), "0"));
                        int FontBColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontBValue), "0"));
                        int FontAColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontAValue), "0"));
                        SolidBrush line4brush = new SolidBrush(Color.FromArgb(FontAColor, FontRColor, FontGColor, FontBColor));
                        e.Graphics.DrawString(line4Tagname, line4Font, line4brush, line4X, YPosline4);
                    }
                    else
                    {
                        // A disabled Line4 passes the credit line's position on unchanged.
                        YPosline4 = YPosTotalCredit;
                    }

                    // OtherText follows Line4 in the chain.
                    DataView dvprintOtherText = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvprintOtherText.RowFilter = "[Default]=1 AND FieldType='OtherText'";
                    DataTable dtOtherText = dvprintOtherText.ToTable(true);
                    bool blOtherText = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtOtherText.Rows[0]["Extinct"]), ""));

                    // Continuing the example, carried 505 plus 5 gives 510.
                    float YPosOtherText = YPosline4;
                    if (blOtherText == true)
                    {
                        string FontName = CommonMethod.isnull(Convert.ToString(dtOtherText.Rows[0]["FontName"]), "");
                        string FontSize = CommonMethod.isnull(Convert.ToString(dtOtherText.Rows[0]["FontSize"]), "");
                        Font OtherTextFont = new Font(FontName, Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontSize), "0")), FontStyle.Bold);

                        string OtherTextXaxis = CommonMethod.isnull(Convert.ToString(dtOtherText.Rows[0]["Xaxis"]), "");
                        string OtherTextYaxis = CommonMethod.isnull(Convert.ToString(dtOtherText.Rows[0]["Yaxis"]), "");
                        int OtherTextX = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(OtherTextXaxis), "0"));
                        float OtherTextY = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(OtherTextYaxis), "0"));
                        YPosOtherText += OtherTextY;

                        string FontRvalue = CommonMethod.isnull(Convert.ToString(dtOtherText.Rows[0]["R"]), "");
                        string FontGValue = CommonMethod.isnull(Convert.ToString(dtOtherText.Rows[0]["G"]), "");
                        string FontBValue = CommonMethod.isnull(Convert.ToString(dtOtherText.Rows[0]["B"]), "");
                        string FontAValue = CommonMethod.isnull(Convert.ToString(dtOtherText.Rows[0]["A"]), "");
                        int FontRColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontRvalue), "0"));
                        int FontGColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontGValue), "0"));
                        int FontBColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontBValue), "0"));
                        int FontAColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontAValue), "0"));
                        SolidBrush OtherTextbrush = new SolidBrush(Color.FromArgb(FontAColor, FontRColor, FontGColor, FontBColor));

                        // OtherText prints the OtherText column from the totals table. Unlike the
                        // line fields, it does not print the layout row's TagName.
                        string ValueOtherText = CommonMethod.isnull(Convert.ToString(dtTotalDetailsPrint.Rows[0]["OtherText"]), "");
                        e.Graphics.DrawString(ValueOtherText, OtherTextFont, OtherTextbrush, OtherTextX, YPosOtherText);
                    }
                    else
                    {
                        // A disabled OtherText passes Line4's position on unchanged.
                        YPosOtherText = YPosline4;
                    }

                    // Line5 follows OtherText in the chain.
                    DataView dvprintline5 = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvprintline5.RowFilter = "[Default]=1 AND FieldType='Line5'";
                    DataTable dtline5 = dvprintline5.ToTable(true);
                    bool blline5 = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtline5.Rows[0]["Extinct"]), ""));
                    // Continuing the example, carried 510 plus 5 gives 515.
                    float YPosline5 = YPosOtherText;
                    if (blline5 == true)
                    {
                        string FontName = CommonMethod.isnull(Convert.ToString(dtline5.Rows[0]["FontName"]), "");
                        string FontSize = CommonMethod.isnull(Convert.ToString(dtline5.Rows[0]["FontSize"]), "");
                        Font line5Font = new Font(FontName, Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontSize), "0")), FontStyle.Bold);

                        string line5Xaxis = CommonMethod.isnull(Convert.ToString(dtline5.Rows[0]["Xaxis"]), "");
                        string line5Yaxis = CommonMethod.isnull(Convert.ToString(dtline5.Rows[0]["Yaxis"]), "");
                        int line5X = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(line5Xaxis), "0"));
                        float Line5Y = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(line5Yaxis), "0"));
                        YPosline5 += Line5Y;

                        // Line5 prints its TagName text relative to the OtherText position.
                        string line5Tagname = CommonMethod.isnull(Convert.ToString(dtline5.Rows[0]["TagName"]), "");

                        string FontRvalue = CommonMethod.isnull(Convert.ToString(dtline5.Rows[0]["R"]), "");
                        string FontGValue = CommonMethod.isnull(Convert.ToString(dtline5.Rows[0]["G"]), "");
                        string FontBValue = CommonMethod.isnull(Convert.ToString(dtline5.Rows[0]["B"]), "");
                        string FontAValue = CommonMethod.isnull(Convert.ToString(dtline5.Rows[0]["A"]), "");
                        int FontRColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontRvalue), "0"));
                        int FontGColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontGValue), "0"));
                        int FontBColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontBValue), "0"));
                        int FontAColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontAValue), "0"));
                        SolidBrush line5brush = new SolidBrush(Color.FromArgb(FontAColor, FontRColor, FontGColor, FontBColor));
                        e.Graphics.DrawString(line5Tagname, line5Font, line5brush, line5X, YPosline5);
                    }
                    else
                    {
                        // A disabled Line5 passes OtherText's position on unchanged.
                        YPosline5 = YPosOtherText;
                    }

                    // Line6 follows Line5 in the chain.
                    DataView dvprintline6 = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvprintline6.RowFilter = "[Default]=1 AND FieldType='Line6'";
                    DataTable dtline6 = dvprintline6.ToTable(true);
                    bool blline6 = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtline6.Rows[0]["Extinct"]), ""));
                    // Continuing the example, carried 515 plus 5 gives 520, the Line6 position
                    // used in rectangle 6's height.
                    float YPosline6 = YPosline5;
                    if (blline6 == true)
                    {
                        string FontName = CommonMethod.isnull(Convert.ToString(dtline6.Rows[0]["FontName"]), "");
                        string FontSize = CommonMethod.isnull(Convert.ToString(dtline6.Rows[0]["FontSize"]), "");
                        Font line6Font = new Font(FontName, Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontSize), "0")), FontStyle.Bold);

                        string line6Xaxis = CommonMethod.isnull(Convert.ToString(dtline6.Rows[0]["Xaxis"]), "");
                        string line6Yaxis = CommonMethod.isnull(Convert.ToString(dtline6.Rows[0]["Yaxis"]), "");
                        int line6X = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(line6Xaxis), "0"));
                        float Line6Y = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(line6Yaxis), "0"));
                        YPosline6 += Line6Y;

                        // Line6's position, together with Line8's, sets the height of rectangle 6.
                        string line6Tagname = CommonMethod.isnull(Convert.ToString(dtline6.Rows[0]["TagName"]), "");

                        string FontRvalue = CommonMethod.isnull(Convert.ToString(dtline6.Rows[0]["R"]), "");
                        string FontGValue = CommonMethod.isnull(Convert.ToString(dtline6.Rows[0]["G"]), "");
                        string FontBValue = CommonMethod.isnull(Convert.ToString(dtline6.Rows[0]["B"]), "");
                        string FontAValue = CommonMethod.isnull(Convert.ToString(dtline6.Rows[0]["A"]), "");
                        int FontRColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontRvalue), "0"));
                        int FontGColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontGValue), "0"));
                        int FontBColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontBValue), "0"));
                        int FontAColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontAValue), "0"));
                        SolidBrush line6brush = new SolidBrush(Color.FromArgb(FontAColor, FontRColor, FontGColor, FontBColor));
                        e.Graphics.DrawString(line6Tagname, line6Font, line6brush, line6X, YPosline6);
                    }
                    else
                    {
                        // With Line6 off, its carried value still marks the top of rectangle 6's
                        // height range.
                        YPosline6 = YPosline5;
                    }

                    // CompanyTag follows Line6 in the chain.
                    DataView dvCompTag = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvCompTag.RowFilter = "[Default]=1 AND FieldType='CompanyTag'";
                    DataTable dtCompTag = dvCompTag.ToTable(true);
                    bool blCompTag = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtCompTag.Rows[0]["Extinct"]), ""));

                    // Continuing the example, carried 520 plus 20 gives 540.
                    float YPosCompTag = YPosline6;
                    if (blCompTag == true)
                    {
                        string FontName = CommonMethod.isnull(Convert.ToString(dtCompTag.Rows[0]["FontName"]), "");
                        string FontSize = CommonMethod.isnull(Convert.ToString(dtCompTag.Rows[0]["FontSize"]), "");
                        Font CompTagFont = new Font(FontName, Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontSize), "0")), FontStyle.Bold);

                        string CompTagXaxis = CommonMethod.isnull(Convert.ToString(dtCompTag.Rows[0]["Xaxis"]), "");
                        string CompTagYaxis = CommonMethod.isnull(Convert.ToString(dtCompTag.Rows[0]["Yaxis"]), "");
                        int CompTagX = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(CompTagXaxis), "0"));
                        float CompTagY = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(CompTagYaxis), "0"));

                        YPosCompTag += CompTagY;
                        // TagName is read first and checked just below, before any company column
                        // is touched.
                        string CompTagTag = CommonMethod.isnull(Convert.ToString(dtCompTag.Rows[0]["TagName"]), "");
                        // An empty TagName in the company tag row falls back to the company's
                        // FaxNo column. Any non-empty TagName is printed as it stands.
                        if (CompTagTag == "")
                        {
                            // FaxNo is read from Rows[0] of the company table, so this fallback
                            // also needs that query to return a row.
                            CompTagTag = CommonMethod.isnull(Convert.ToString(dtComanyDetailsPrint.Rows[0]["FaxNo"]), "");
                        }

                        string FontRvalue = CommonMethod.isnull(Convert.ToString(dtCompTag.Rows[0]["R"]), "");
                        string FontGValue = CommonMethod.isnull(Convert.ToString(dtCompTag.Rows[0]["G"]), "");
                        string FontBValue = CommonMethod.isnull(Convert.ToString(dtCompTag.Rows[0]["B"]), "");
                        string FontAValue = CommonMethod.isnull(Convert.ToString(dtCompTag.Rows[0]["A"]), "");
                        int FontRColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontRvalue), "0"));
                        int FontGColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontGValue), "0"));
                        int FontBColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontBValue), "0"));
                        int FontAColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontAValue), "0"));

                        SolidBrush compTagbrush = new SolidBrush(Color.FromArgb(FontAColor, FontRColor, FontGColor, FontBColor));
                        e.Graphics.DrawString(CompTagTag, CompTagFont, compTagbrush, CompTagX, YPosCompTag);
                    }
                    else
                    {
                        // A disabled company tag passes Line6's position on unchanged.
                        YPosCompTag = YPosline6;
                    }

                    // CompanyTagValue1 follows the company tag in the chain.
                    DataView dvCompTagValue1 = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvCompTagValue1.RowFilter = "[Default]=1 AND FieldType='CompanyTagValue1'";
                    DataTable dtCompTagValue1 = dvCompTagValue1.ToTable(true);
                    bool blCompTagValue1 = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtCompTagValue1.Rows[0]["Extinct"]), ""));

                    // Continuing the example, carried 540 plus 20 gives 560.
                    float YPosCompTagValue1 = YPosCompTag;
                    if (blCompTagValue1 == true)
                    {
                        string FontName = CommonMethod.isnull(Convert.ToString(dtCompTagValue1.Rows[0]["FontName"]), "");
                        string FontSize = CommonMethod.isnull(Convert.ToString(dtCompTagValue1.Rows[0]["FontSize"]), "");
                        Font CompTagValue1Font = new Font(FontName, Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontSize), "0")), FontStyle.Bold);

                        string CompTagValue1Xaxis = CommonMethod.isnull(Convert.ToString(dtCompTagValue1.Rows[0]["Xaxis"]), "");
                        string CompTagValue1Yaxis = CommonMethod.isnull(Convert.ToString(dtCompTagValue1.Rows[0]["Yaxis"]), "");
                        int CompTagValue1X = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(CompTagValue1Xaxis), "0"));
                        float CompTagValue1Y = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(CompTagValue1Yaxis), "0"));

                        YPosCompTagValue1 += CompTagValue1Y;
                        // The CompanyTagValue rows print their layout TagName text. No company
                        // column is read for them.
                        string CompTagValue1Tagname = CommonMethod.isnull(Convert.ToString(dtCompTagValue1.Rows[0]["TagName"]), "");

                        string FontRvalue = CommonMethod.isnull(Convert.ToString(dtCompTagValue1.Rows[0]["R"]), "");
                        string FontGValue = CommonMethod.isnull(Convert.ToString(dtCompTagValue1.Rows[0]["G"]), "");
                        string FontBValue = CommonMethod.isnull(Convert.ToString(dtCompTagValue1.Rows[0]["B"]), "");
                        string FontAValue = CommonMethod.isnull(Convert.ToString(dtCompTagValue1.Rows[0]["A"]), "");
                        int FontRColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontRvalue), "0"));
                        int FontGColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontGValue), "0"));
                        int FontBColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontBValue), "0"));
                        int FontAColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontAValue), "0"));
                        SolidBrush CompTagValue1brush = new SolidBrush(Color.FromArgb(FontAColor, FontRColor, FontGColor, FontBColor));
                        e.Graphics.DrawString(CompTagValue1Tagname, CompTagValue1Font, CompTagValue1brush, CompTagValue1X, YPosCompTagValue1);
                    }
                    else
                    {
                        // A disabled first value row passes the company tag's position on
                        // unchanged.
                        YPosCompTagValue1 = YPosCompTag;
                    }

                    // CompanyTagValue2 follows CompanyTagValue1 in the chain.
                    DataView dvCompTagValue2 = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvCompTagValue2.RowFilter = "[Default]=1 AND FieldType='CompanyTagValue2'";
                    DataTable dtCompTagValue2 = dvCompTagValue2.ToTable(true);
                    bool blCompTagValue2 = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtCompTagValue2.Rows[0]["Extinct"]), ""));

                    // Continuing the example, carried 560 plus 20 gives 580.
                    float YPosCompTagValue2 = YPosCompTagValue1;
                    if (blCompTagValue2 == true)
                    {
                        string FontName = CommonMethod.isnull(Convert.ToString(dtCompTagValue2.Rows[0]["FontName"]), "");
                        string FontSize = CommonMethod.isnull(Convert.ToString(dtCompTagValue2.Rows[0]["FontSize"]), "");
                        Font CompTagValue2Font = new Font(FontName, Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontSize), "0")), FontStyle.Bold);

                        string CompTagValue2Xaxis = CommonMethod.isnull(Convert.ToString(dtCompTagValue2.Rows[0]["Xaxis"]), "");
                        string CompTagValue2Yaxis = CommonMethod.isnull(Convert.ToString(dtCompTagValue2.Rows[0]["Yaxis"]), "");
                        int CompTagValue2X = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(CompTagValue2Xaxis), "0"));
                        float CompTagValue2Y = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(CompTagValue2Yaxis), "0"));

                        YPosCompTagValue2 += CompTagValue2Y;
                        // As with the first value row, only the TagName text is printed.
                        string CompTagValue2Tagname = CommonMethod.isnull(Convert.ToString(dtCompTagValue2.Rows[0]["TagName"]), "");

                        string FontRvalue = CommonMethod.isnull(Convert.ToString(dtCompTagValue2.Rows[0]["R"]), "");
                        string FontGValue = CommonMethod.isnull(Convert.ToString(dtCompTagValue2.Rows[0]["G"]), "");
                        string FontBValue = CommonMethod.isnull(Convert.ToString(dtCompTagValue2.Rows[0]["B"]), "");
                        string FontAValue = CommonMethod.isnull(Convert.ToString(dtCompTagValue2.Rows[0]["A"]), "");
                        int FontRColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontRvalue), "0"));
                        int FontGColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontGValue), "0"));
                        int FontBColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontBValue), "0"));
                        int FontAColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontAValue), "0"));
                        SolidBrush CompTagValue2brush = new SolidBrush(Color.FromArgb(FontAColor, FontRColor, FontGColor, FontBColor));
                        e.Graphics.DrawString(CompTagValue2Tagname, CompTagValue2Font, CompTagValue2brush, CompTagValue2X, YPosCompTagValue2);
                    }
                    else
                    {
                        YPosCompTagValue2 = YPosCompTagValue1;
                    }

                    // CompanyTagValue3 follows CompanyTagValue2 in the chain.
                    DataView dvCompTagValue3 = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvCompTagValue3.RowFilter = "[Default]=1 AND FieldType='CompanyTagValue3'";
                    DataTable dtCompTagValue3 = dvCompTagValue3.ToTable(true);
                    bool blCompTagValue3 = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtCompTagValue3.Rows[0]["Extinct"]), ""));

                    // Continuing the example, carried 580 plus 10 gives 590.
                    float YPosCompTagValue3 = YPosCompTagValue2;
                    if (blCompTagValue3 == true)
                    {
                        string FontName = CommonMethod.isnull(Convert.ToString(dtCompTagValue3.Rows[0]["FontName"]), "");
                        string FontSize = CommonMethod.isnull(Convert.ToString(dtCompTagValue3.Rows[0]["FontSize"]), "");
                        Font CompTagValue3Font = new Font(FontName, Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontSize), "0")), FontStyle.Bold);

                        string CompTagValue3Xaxis = CommonMethod.isnull(Convert.ToString(dtCompTagValue3.Rows[0]["Xaxis"]), "");
                        string CompTagValue3Yaxis = CommonMethod.isnull(Convert.ToString(dtCompTagValue3.Rows[0]["Yaxis"]), "");
                        int CompTagValue3X = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(CompTagValue3Xaxis), "0"));
                        float CompTagValue3Y = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(CompTagValue3Yaxis), "0"));

                        YPosCompTagValue3 += CompTagValue3Y;
                        // Only the TagName text is printed here as well.
                        string CompTagValue3Tagname = CommonMethod.isnull(Convert.ToString(dtCompTagValue3.Rows[0]["TagName"]), "");

                        string FontRvalue = CommonMethod.isnull(Convert.ToString(dtCompTagValue3.Rows[0]["R"]), "");
                        string FontGValue = CommonMethod.isnull(Convert.ToString(dtCompTagValue3.Rows[0]["G"]), "");
                        string FontBValue = CommonMethod.isnull(Convert.ToString(dtCompTagValue3.Rows[0]["B"]), "");
                        string FontAValue = CommonMethod.isnull(Convert.ToString(dtCompTagValue3.Rows[0]["A"]), "");
                        int FontRColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontRvalue), "0"));
                        int FontGColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontGValue), "0"));
                        int FontBColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontBValue), "0"));
                        int FontAColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontAValue), "0"));
                        SolidBrush CompTagValue3brush = new SolidBrush(Color.FromArgb(FontAColor, FontRColor, FontGColor, FontBColor));
                        e.Graphics.DrawString(CompTagValue3Tagname, CompTagValue3Font, CompTagValue3brush, CompTagValue3X, YPosCompTagValue3);
                    }
                    else
                    {
                        YPosCompTagValue3 = YPosCompTagValue2;
                    }

                    // Line8 is the last text field in the footer chain.
                    DataView dvprintline8 = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvprintline8.RowFilter = "[Default]=1 AND FieldType='Line8'";
                    DataTable dtline8 = dvprintline8.ToTable(true);
                    bool blline8 = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtline8.Rows[0]["Extinct"]), ""));
                    // The position of Line8 is the last value in the chain. Rectangles 1, 6, 8 and
                    // 9 and the vendor line all take their placement from it.
                    float YPosline8 = YPosCompTagValue3;
                    if (blline8 == true)
                    {
                        string FontName = CommonMethod.isnull(Convert.ToString(dtline8.Rows[0]["FontName"]), "");
                        string FontSize = CommonMethod.isnull(Convert.ToString(dtline8.Rows[0]["FontSize"]), "");
                        Font line8Font = new Font(FontName, Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontSize), "0")), FontStyle.Bold);

                        string line8Xaxis = CommonMethod.isnull(Convert.ToString(dtline8.Rows[0]["Xaxis"]), "");
                        string line8Yaxis = CommonMethod.isnull(Convert.ToString(dtline8.Rows[0]["Yaxis"]), "");
                        int line8X = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(line8Xaxis), "0"));
                        float Line8Y = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(line8Yaxis), "0"));
                        // Continuing the example, carried 590 plus 10 puts Line8 at 600, the value
                        // used in the rectangle examples.
                        YPosline8 += Line8Y;

                        string line8Tagname = CommonMethod.isnull(Convert.ToString(dtline8.Rows[0]["TagName"]), "");

                        string FontRvalue = CommonMethod.isnull(Convert.ToString(dtline8.Rows[0]["R"]), "");
                        string FontGValue = CommonMethod.isnull(Convert.ToString(dtline8.Rows[0]["G"]), "");
                        string FontBValue = CommonMethod.isnull(Convert.ToString(dtline8.Rows[0]["B"]), "");
                        string FontAValue = CommonMethod.isnull(Convert.ToString(dtline8.Rows[0]["A"]), "");
                        int FontRColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontRvalue), "0"));
                        int FontGColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontGValue), "0"));
                        int FontBColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontBValue), "0"));
                        int FontAColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontAValue), "0"));
                        SolidBrush line8brush = new SolidBrush(Color.FromArgb(FontAColor, FontRColor, FontGColor, FontBColor));
                        e.Graphics.DrawString(line8Tagname, line8Font, line8brush, line8X, YPosline8);
                    }
                    else
                    {
                        // A disabled Line8 leaves the boxes measured from CompanyTagValue3's
                        // position.
                        YPosline8 = YPosCompTagValue3;
                    }

                    // The boxes are drawn after all the text, each from an XY row and a WH row of
                    // the layout.
                    DataView dvprintDrawRectangle1 = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvprintDrawRectangle1.RowFilter = "[Default]=1 AND FieldType='DrawRectangleXY1'";
                    DataTable dtDrawRectangle1 = dvprintDrawRectangle1.ToTable(true);
                    bool blDrawRectangle1 = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtDrawRectangle1.Rows[0]["Extinct"]), ""));

                    DataView dvDrawRectangle1WH = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvDrawRectangle1WH.RowFilter = "[Default]=1 AND FieldType='DrawRectangleWH1'";
                    DataTable dtDrawRectangle1WH = dvDrawRectangle1WH.ToTable(true);
                    bool blDrawRectangle1WH = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtDrawRectangle1WH.Rows[0]["Extinct"]), ""));

                    // These three are set only inside the branch and read only there, which the
                    // compiler accepts without initial values.
                    float drawrectangle1Xaxis, drawrectangle1Yaxis, drawrectangle1Width;
                    // The height starts at 0 because rectangle 9 reads it even when this rectangle
                    // is not drawn.
                    float drawrectangle1Height = 0;
                    // A rectangle is drawn only when both its XY row and its WH row are enabled.
                    // Both rows are looked up in any case, so a missing row throws even when the
                    // rectangle is off.
                    if (blDrawRectangle1 == true && blDrawRectangle1WH == true)
                    {
                        string drawrectangle1X = CommonMethod.isnull(Convert.ToString(dtDrawRectangle1.Rows[0]["Xaxis"]), "");
                        string drawrectangle1Y = CommonMethod.isnull(Convert.ToString(dtDrawRectangle1.Rows[0]["Yaxis"]), "");
                        // The XY row's Xaxis and Yaxis give the top-left corner. For example, 10
                        // and 10 start the box 0.1 inch from each printable edge.
                        drawrectangle1Xaxis = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(drawrectangle1X), "0"));
                        drawrectangle1Yaxis = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(drawrectangle1Y), "0"));

                        string drawrectangle1WidthText = CommonMethod.isnull(Convert.ToString(dtDrawRectangle1WH.Rows[0]["Xaxis"]), "");
                        string drawrectangle1HeightText = CommonMethod.isnull(Convert.ToString(dtDrawRectangle1WH.Rows[0]["Yaxis"]), "");
                        // The width is taken from the WH row's Xaxis.
                        drawrectangle1Width = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(drawrectangle1WidthText), "0"));

                        // The height follows the page content instead of a stored value. With
                        // Line8 at 600, the box is 608 units tall, measured down from its stored
                        // top.
                        drawrectangle1Height = YPosline8 + 8;

                        // The outline colour is taken from the WH row's R, G, B and A columns, not
                        // from the XY row.
                        string DrawRectangle1Rvalue = CommonMethod.isnull(Convert.ToString(dtDrawRectangle1WH.Rows[0]["R"]), "");
                        string DrawRectangle1GValue = CommonMethod.isnull(Convert.ToString(dtDrawRectangle1WH.Rows[0]["G"]), "");
                        string DrawRectangle1BValue = CommonMethod.isnull(Convert.ToString(dtDrawRectangle1WH.Rows[0]["B"]), "");
                        string DrawRectangle1AValue = CommonMethod.isnull(Convert.ToString(dtDrawRectangle1WH.Rows[0]["A"]), "");
                        int DrawRectangle1RColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(DrawRectangle1Rvalue), "0"));
                        int DrawRectangle1GColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(DrawRectangle1GValue), "0"));
                        int DrawRectangle1BColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(DrawRectangle1BValue), "0"));
                        int DrawRectangle1AColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(DrawRectangle1AValue), "0"));
                        SolidBrush drawrectangle1brush = new SolidBrush(Color.FromArgb(DrawRectangle1AColor, DrawRectangle1RColor, DrawRectangle1GColor, DrawRectangle1BColor));
                        // The outline uses a 1-unit pen, which is 1/100 inch wide. The boxes are
                        // drawn after all the text, so their lines are printed over any text they
                        // cross.
                        e.Graphics.DrawRectangle(new System.Drawing.Pen(drawrectangle1brush, 1), drawrectangle1Xaxis, drawrectangle1Yaxis, drawrectangle1Width, drawrectangle1Height);
                    }

                    // Rectangle 2 is the first of four boxes whose height runs from Line1 to the
                    // footer start.
                    DataView dvprintDrawRectangle2 = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvprintDrawRectangle2.RowFilter = "[Default]=1 AND FieldType='DrawRectangleXY2'";
                    DataTable dtDrawRectangle2 = dvprintDrawRectangle2.ToTable(true);
                    bool blDrawRectangle2 = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtDrawRectangle2.Rows[0]["Extinct"]), ""));

                    DataView dvDrawRectangle2WH = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvDrawRectangle2WH.RowFilter = "[Default]=1 AND FieldType='DrawRectangleWH2'";
                    DataTable dtDrawRectangle2WH = dvDrawRectangle2WH.ToTable(true);
                    bool blDrawRectangle2WH = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtDrawRectangle2WH.Rows[0]["Extinct"]), ""));
                    float drawrectangle2Xaxis, drawrectangle2Yaxis, drawrectangle2Width;
                    float drawrectangle2Height = 0;
                    if (blDrawRectangle2 == true && blDrawRectangle2WH == true)
                    {
                        string drawrectangle2X = CommonMethod.isnull(Convert.ToString(dtDrawRectangle2.Rows[0]["Xaxis"]), "");
                        string drawrectangle2Y = CommonMethod.isnull(Convert.ToString(dtDrawRectangle2.Rows[0]["Yaxis"]), "");
                        // The top-left corner is stored. Only the height follows the page content.
                        drawrectangle2Xaxis = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(drawrectangle2X), "0"));
                        drawrectangle2Yaxis = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(drawrectangle2Y), "0"));

                        string drawrectangle2WidthText = CommonMethod.isnull(Convert.ToString(dtDrawRectangle2WH.Rows[0]["Xaxis"]), "");
                        string drawrectangle2HeightText = CommonMethod.isnull(Convert.ToString(dtDrawRectangle2WH.Rows[0]["Yaxis"]), "");
                        // The width comes from the WH row's Xaxis.
                        drawrectangle2Width = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(drawrectangle2WidthText), "0"));

                        // The height spans from Line1 to the footer start. With Line1 at 200 and
                        // Line3's carried position at 390, the box is 390 - 200 - 20 = 170 units
                        // tall, so it grows with the number of invoice lines.
                        drawrectangle2Height = YPosline3 - YPosline1 - 20;

                        string DrawRectangle2Rvalue = CommonMethod.isnull(Convert.ToString(dtDrawRectangle2WH.Rows[0]["R"]), "");
                        string DrawRectangle2GValue = CommonMethod.isnull(Convert.ToString(dtDrawRectangle2WH.Rows[0]["G"]), "");
                        string DrawRectangle2BValue = CommonMethod.isnull(Convert.ToString(dtDrawRectangle2WH.Rows[0]["B"]), "");
                        string DrawRectangle2AValue = CommonMethod.isnull(Convert.ToString(dtDrawRectangle2WH.Rows[0]["A"]), "");
                        int DrawRectangle2RColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(DrawRectangle2Rvalue), "0"));
                        int DrawRectangle2GColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(DrawRectangle2GValue), "0"));
                        int DrawRectangle2BColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(DrawRectangle2BValue), "0"));
                        int DrawRectangle2AColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(DrawRectangle2AValue), "0"));
                        SolidBrush drawrectangle2brush = new SolidBrush(Color.FromArgb(DrawRectangle2AColor, DrawRectangle2RColor, DrawRectangle2GColor, DrawRectangle2BColor));
                        // The outline is a 1-unit pen in the WH row's colour.
                        e.Graphics.DrawRectangle(new System.Drawing.Pen(drawrectangle2brush, 1), drawrectangle2Xaxis, drawrectangle2Yaxis, drawrectangle2Width, drawrectangle2Height);
                    }

                    // Rectangle 3 follows the same pattern as rectangle 2, with its own XY3 and
                    // WH3 rows.
                    DataView dvprintDrawRectangle3 = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvprintDrawRectangle3.RowFilter = "[Default]=1 AND FieldType='DrawRectangleXY3'";
                    DataTable dtDrawRectangle3 = dvprintDrawRectangle3.ToTable(true);
                    bool blDrawRectangle3 = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtDrawRectangle3.Rows[0]["Extinct"]), ""));


                    DataView dvDrawRectangle3WH = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvDrawRectangle3WH.RowFilter = "[Default]=1 AND FieldType='DrawRectangleWH3'";
                    DataTable dtDrawRectangle3WH = dvDrawRectangle3WH.ToTable(true);
                    bool blDrawRectangle3WH = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtDrawRectangle3WH.Rows[0]["Extinct"]), ""));
                    float drawrectangle3Xaxis, drawrectangle3Yaxis, drawrectangle3Width;
                    float drawrectangle3Height = 0;
                    if (blDrawRectangle3 == true && blDrawRectangle3WH == true)
                    {
                        string drawrectangle3X = CommonMethod.isnull(Convert.ToString(dtDrawRectangle3.Rows[0]["Xaxis"]), "");
                        string drawrectangle3Y = CommonMethod.isnull(Convert.ToString(dtDrawRectangle3.Rows[0]["Yaxis"]), "");
                        // For example, an XY3 Xaxis of 200 and Yaxis of 280 start this box at the
                        // same top as rectangle 2 when both store 280.
                        drawrectangle3Xaxis = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(drawrectangle3X), "0"));
                        drawrectangle3Yaxis = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(drawrectangle3Y), "0"));

                        string drawrectangle3WidthText = CommonMethod.isnull(Convert.ToString(dtDrawRectangle3WH.Rows[0]["Xaxis"]), "");
                        string drawrectangle3HeightText = CommonMethod.isnull(Convert.ToString(dtDrawRectangle3WH.Rows[0]["Yaxis"]), "");
                        drawrectangle3Width = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(drawrectangle3WidthText), "0"));

                        // Rectangle 3 uses the same Line1-to-Line3 height as rectangle 2, so the
                        // column boxes stay level with one another.
                        drawrectangle3Height = YPosline3 - YPosline1 - 20;

                        string DrawRectangle3Rvalue = CommonMethod.isnull(Convert.ToString(dtDrawRectangle3WH.Rows[0]["R"]), "");
                        string DrawRectangle3GValue = CommonMethod.isnull(Convert.ToString(dtDrawRectangle3WH.Rows[0]["G"]), "");
                        string DrawRectangle3BValue = CommonMethod.isnull(Convert.ToString(dtDrawRectangle3WH.Rows[0]["B"]), "");
                        string DrawRectangle3AValue = CommonMethod.isnull(Convert.ToString(dtDrawRectangle3WH.Rows[0]["A"]), "");
                        int DrawRectangle3RColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(DrawRectangle3Rvalue), "0"));
                        int DrawRectangle3GColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(DrawRectangle3GValue), "0"));
                        int DrawRectangle3BColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(DrawRectangle3BValue), "0"));
                        int DrawRectangle3AColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(DrawRectangle3AValue), "0"));
                        SolidBrush drawrectangle3brush = new SolidBrush(Color.FromArgb(DrawRectangle3AColor, DrawRectangle3RColor, DrawRectangle3GColor, DrawRectangle3BColor));
                        e.Graphics.DrawRectangle(new System.Drawing.Pen(drawrectangle3brush, 1), drawrectangle3Xaxis, drawrectangle3Yaxis, drawrectangle3Width, drawrectangle3Height);
                    }

                    // Rectangle 4 uses its own XY4 and WH4 rows.
                    DataView dvprintDrawRectangle4 = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvprintDrawRectangle4.RowFilter = "[Default]=1 AND FieldType='DrawRectangleXY4'";
                    DataTable dtDrawRectangle4 = dvprintDrawRectangle4.ToTable(true);
                    bool blDrawRectangle4 = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtDrawRectangle4.Rows[0]["Extinct"]), ""));

                    DataView dvDrawRectangle4WH = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvDrawRectangle4WH.RowFilter = "[Default]=1 AND FieldType='DrawRectangleWH4'";
                    DataTable dtDrawRectangle4WH = dvDrawRectangle4WH.ToTable(true);
                    bool blDrawRectangle4WH = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtDrawRectangle4WH.Rows[0]["Extinct"]), ""));
                    float drawrectangle4Xaxis, drawrectangle4Yaxis, drawrectangle4Width;
                    float drawrectangle4Height = 0;
                    if (blDrawRectangle4 == true && blDrawRectangle4WH == true)
                    {
                        string drawrectangle4X = CommonMethod.isnull(Convert.ToString(dtDrawRectangle4.Rows[0]["Xaxis"]), "");
                        string drawrectangle4Y = CommonMethod.isnull(Convert.ToString(dtDrawRectangle4.Rows[0]["Yaxis"]), "");
                        drawrectangle4Xaxis = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(drawrectangle4X), "0"));
                        drawrectangle4Yaxis = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(drawrectangle4Y), "0"));

                        string drawrectangle4WidthText = CommonMethod.isnull(Convert.ToString(dtDrawRectangle4WH.Rows[0]["Xaxis"]), "");
                        string drawrectangle4HeightText = CommonMethod.isnull(Convert.ToString(dtDrawRectangle4WH.Rows[0]["Yaxis"]), "");
                        drawrectangle4Width = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(drawrectangle4WidthText), "0"));

                        // Rectangle 4 shares that same computed height.
                        drawrectangle4Height = YPosline3 - YPosline1 - 20;

                        string DrawRectangle4Rvalue = CommonMethod.isnull(Convert.ToString(dtDrawRectangle4WH.Rows[0]["R"]), "");
                        string DrawRectangle4GValue = CommonMethod.isnull(Convert.ToString(dtDrawRectangle4WH.Rows[0]["G"]), "");
                        string DrawRectangle4BValue = CommonMethod.isnull(Convert.ToString(dtDrawRectangle4WH.Rows[0]["B"]), "");
                        string DrawRectangle4AValue = CommonMethod.isnull(Convert.ToString(dtDrawRectangle4WH.Rows[0]["A"]), "");
                        int DrawRectangle4RColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(DrawRectangle4Rvalue), "0"));
                        int DrawRectangle4GColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(DrawRectangle4GValue), "0"));
                        int DrawRectangle4BColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(DrawRectangle4BValue), "0"));
                        int DrawRectangle4AColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(DrawRectangle4AValue), "0"));
                        SolidBrush drawrectangle4brush = new SolidBrush(Color.FromArgb(DrawRectangle4AColor, DrawRectangle4RColor, DrawRectangle4GColor, DrawRectangle4BColor));
                        e.Graphics.DrawRectangle(new System.Drawing.Pen(drawrectangle4brush, 1), drawrectangle4Xaxis, drawrectangle4Yaxis, drawrectangle4Width, drawrectangle4Height);
                    }

                    // Rectangle 5 uses its own XY5 and WH5 rows.
                    DataView dvprintDrawRectangle5 = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvprintDrawRectangle5.RowFilter = "[Default]=1 AND FieldType='DrawRectangleXY5'";
                    DataTable dtDrawRectangle5 = dvprintDrawRectangle5.ToTable(true);
                    bool blDrawRectangle5 = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtDrawRectangle5.Rows[0]["Extinct"]), ""));

                    DataView dvDrawRectangle5WH = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvDrawRectangle5WH.RowFilter = "[Default]=1 AND FieldType='DrawRectangleWH5'";
                    DataTable dtDrawRectangle5WH = dvDrawRectangle5WH.ToTable(true);
                    bool blDrawRectangle5WH = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtDrawRectangle5WH.Rows[0]["Extinct"]), ""));
                    float drawrectangle5Xaxis, drawrectangle5Yaxis, drawrectangle5Width;
                    float drawrectangle5Height = 0;
                    if (blDrawRectangle5 == true && blDrawRectangle5WH == true)
                    {
                        string drawrectangle5X = CommonMethod.isnull(Convert.ToString(dtDrawRectangle5.Rows[0]["Xaxis"]), "");
                        string drawrectangle5Y = CommonMethod.isnull(Convert.ToString(dtDrawRectangle5.Rows[0]["Yaxis"]), "");
                        drawrectangle5Xaxis = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(drawrectangle5X), "0"));
                        drawrectangle5Yaxis = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(drawrectangle5Y), "0"));

                        string drawrectangle5WidthText = CommonMethod.isnull(Convert.ToString(dtDrawRectangle5WH.Rows[0]["Xaxis"]), "");
                        string drawrectangle5HeightText = CommonMethod.isnull(Convert.ToString(dtDrawRectangle5WH.Rows[0]["Yaxis"]), "");
                        // The width comes from the WH row and the height from the content, so
                        // moving column boundaries means editing the XY and WH rows of each box.
                        drawrectangle5Width = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(drawrectangle5WidthText), "0"));

                        // Rectangle 5 shares that same computed height.
                        drawrectangle5Height = YPosline3 - YPosline1 - 20;

                        string DrawRectangle5Rvalue = CommonMethod.isnull(Convert.ToString(dtDrawRectangle5WH.Rows[0]["R"]), "");
                        string DrawRectangle5GValue = CommonMethod.isnull(Convert.ToString(dtDrawRectangle5WH.Rows[0]["G"]), "");
                        string DrawRectangle5BValue = CommonMethod.isnull(Convert.ToString(dtDrawRectangle5WH.Rows[0]["B"]), "");
                        string DrawRectangle5AValue = CommonMethod.isnull(Convert.ToString(dtDrawRectangle5WH.Rows[0]["A"]), "");
                        int DrawRectangle5RColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(DrawRectangle5Rvalue), "0"));
                        int DrawRectangle5GColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(DrawRectangle5GValue), "0"));
                        int DrawRectangle5BColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(DrawRectangle5BValue), "0"));
                        int DrawRectangle5AColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(DrawRectangle5AValue), "0"));
                        SolidBrush drawrectangle5brush = new SolidBrush(Color.FromArgb(DrawRectangle5AColor, DrawRectangle5RColor, DrawRectangle5GColor, DrawRectangle5BColor));
                        e.Graphics.DrawRectangle(new System.Drawing.Pen(drawrectangle5brush, 1), drawrectangle5Xaxis, drawrectangle5Yaxis, drawrectangle5Width, drawrectangle5Height);
                    }

                    // Rectangle 6 frames the lower footer, from Line3 downward.
                    DataView dvprintDrawRectangle6 = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvprintDrawRectangle6.RowFilter = "[Default]=1 AND FieldType='DrawRectangleXY6'";
                    DataTable dtDrawRectangle6 = dvprintDrawRectangle6.ToTable(true);
                    bool blDrawRectangle6 = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtDrawRectangle6.Rows[0]["Extinct"]), ""));

                    DataView dvDrawRectangle6WH = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvDrawRectangle6WH.RowFilter = "[Default]=1 AND FieldType='DrawRectangleWH6'";
                    DataTable dtDrawRectangle6WH = dvDrawRectangle6WH.ToTable(true);
                    bool blDrawRectangle6WH = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtDrawRectangle6WH.Rows[0]["Extinct"]), ""));
                    // Height gets a value on the next line. The other three are set only inside
                    // the branch.
                    float drawrectangle6Xaxis, drawrectangle6Yaxis, drawrectangle6Width, drawrectangle6Height;
                    drawrectangle6Height = 0;
                    if (blDrawRectangle6 == true && blDrawRectangle6WH == true)
                    {
                        string drawrectangle6X = CommonMethod.isnull(Convert.ToString(dtDrawRectangle6.Rows[0]["Xaxis"]), "");
                        string drawrectangle6Y = CommonMethod.isnull(Convert.ToString(dtDrawRectangle6.Rows[0]["Yaxis"]), "");
                        // The X comes straight from the XY row.
                        drawrectangle6Xaxis = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(drawrectangle6X), "0"));
                        drawrectangle6Yaxis = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(drawrectangle6Y), "0"));
                        // Rectangle 6's stored Y is an offset from the footer start. For example,
                        // a stored Y of 10 with Line3 at 390 puts its top at 400.
                        drawrectangle6Yaxis += YPosline3;

                        string drawrectangle6WidthText = CommonMethod.isnull(Convert.ToString(dtDrawRectangle6WH.Rows[0]["Xaxis"]), "");
                        string drawrectangle6HeightText = CommonMethod.isnull(Convert.ToString(dtDrawRectangle6WH.Rows[0]["Yaxis"]), "");
                        // The width is the WH row's Xaxis.
                        drawrectangle6Width = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(drawrectangle6WidthText), "0"));
                        float drawrectangle6HeightValue = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(drawrectangle6HeightText), "0"));
                        // The height is the distance from Line6 to Line8 plus the WH row's Yaxis.
                        // For example, Line6 at 520, Line8 at 600 and a stored 15 give 95.
                        drawrectangle6Height = YPosline8 - YPosline6 + drawrectangle6HeightValue;

                        string DrawRectangle6Rvalue = CommonMethod.isnull(Convert.ToString(dtDrawRectangle6WH.Rows[0]["R"]), "");
                        string DrawRectangle6GValue = CommonMethod.isnull(Convert.ToString(dtDrawRectangle6WH.Rows[0]["G"]), "");
                        string DrawRectangle6BValue = CommonMethod.isnull(Convert.ToString(dtDrawRectangle6WH.Rows[0]["B"]), "");
                        string DrawRectangle6AValue = CommonMethod.isnull(Convert.ToString(dtDrawRectangle6WH.Rows[0]["A"]), "");
                        int DrawRectangle6RColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(DrawRectangle6Rvalue), "0"));
                        int DrawRectangle6GColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(DrawRectangle6GValue), "0"));
                        int DrawRectangle6BColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(DrawRectangle6BValue), "0"));
                        int DrawRectangle6AColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(DrawRectangle6AValue), "0"));
                        SolidBrush drawrectangle6brush = new SolidBrush(Color.FromArgb(DrawRectangle6AColor, DrawRectangle6RColor, DrawRectangle6GColor, DrawRectangle6BColor));
                        e.Graphics.DrawRectangle(new System.Drawing.Pen(drawrectangle6brush, 1), drawrectangle6Xaxis, drawrectangle6Yaxis, drawrectangle6Width, drawrectangle6Height);
                    }

                    // Rectangle 7 is a thin band tied to the footer start.
                    DataView dvprintDrawRectangle7 = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvprintDrawRectangle7.RowFilter = "[Default]=1 AND FieldType='DrawRectangleXY7'";
                    DataTable dtDrawRectangle7 = dvprintDrawRectangle7.ToTable(true);
                    bool blDrawRectangle7 = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtDrawRectangle7.Rows[0]["Extinct"]), ""));

                    DataView dvDrawRectangle7WH = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvDrawRectangle7WH.RowFilter = "[Default]=1 AND FieldType='DrawRectangleWH7'";
                    DataTable dtDrawRectangle7WH = dvDrawRectangle7WH.ToTable(true);
                    bool blDrawRectangle7WH = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtDrawRectangle7WH.Rows[0]["Extinct"]), ""));
                    float drawrectangle7Xaxis, drawrectangle7Yaxis, drawrectangle7Width, drawrectangle7Height;
                    drawrectangle7Height = 0;
                    if (blDrawRectangle7 == true && blDrawRectangle7WH == true)
                    {
                        string drawrectangle7X = CommonMethod.isnull(Convert.ToString(dtDrawRectangle7.Rows[0]["Xaxis"]), "");
                        string drawrectangle7Y = CommonMethod.isnull(Convert.ToString(dtDrawRectangle7.Rows[0]["Yaxis"]), "");
                        // The X is stored. The Y is computed on the following lines.
                        drawrectangle7Xaxis = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(drawrectangle7X), "0"));
                        // Rectangle 7's top follows the footer, 5 units above Line3's carried
                        // position.
                        drawrectangle7Yaxis = YPosline3 - 5;

                        string drawrectangle7WidthText = CommonMethod.isnull(Convert.ToString(dtDrawRectangle7WH.Rows[0]["Xaxis"]), "");
                        string drawrectangle7HeightText = CommonMethod.isnull(Convert.ToString(dtDrawRectangle7WH.Rows[0]["Yaxis"]), "");
                        // The width is the WH row's Xaxis.
                        drawrectangle7Width = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(drawrectangle7WidthText), "0"));
                        // The height is fixed at 30 units, which is 0.3 inch. Any height stored in
                        // the layout is not used.
                        drawrectangle7Height = 30;

                        string DrawRectangle7Rvalue = CommonMethod.isnull(Convert.ToString(dtDrawRectangle7WH.Rows[0]["R"]), "");
                        string DrawRectangle7GValue = CommonMethod.isnull(Convert.ToString(dtDrawRectangle7WH.Rows[0]["G"]), "");
                        string DrawRectangle7BValue = CommonMethod.isnull(Convert.ToString(dtDrawRectangle7WH.Rows[0]["B"]), "");
                        string DrawRectangle7AValue = CommonMethod.isnull(Convert.ToString(dtDrawRectangle7WH.Rows[0]["A"]), "");
                        int DrawRectangle7RColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(DrawRectangle7Rvalue), "0"));
                        int DrawRectangle7GColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(DrawRectangle7GValue), "0"));
                        int DrawRectangle7BColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(DrawRectangle7BValue), "0"));
                        int DrawRectangle7AColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(DrawRectangle7AValue), "0"));
                        SolidBrush drawrectangle7brush = new SolidBrush(Color.FromArgb(DrawRectangle7AColor, DrawRectangle7RColor, DrawRectangle7GColor, DrawRectangle7BColor));
                        // Continuing the example, with Line3's carried position at 390, the band
                        // spans 385 to 415.
                        e.Graphics.DrawRectangle(new System.Drawing.Pen(drawrectangle7brush, 1), drawrectangle7Xaxis, drawrectangle7Yaxis, drawrectangle7Width, drawrectangle7Height);
                    }

                    // This field prints a fixed vendor line below Line8. It is switched on or off
                    // by the WNCompantName layout row.
                    DataView dvprintDeveloperName = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvprintDeveloperName.RowFilter = "[Default]=1 AND FieldType='WNCompantName'";
                    DataTable dtDeveloperName = dvprintDeveloperName.ToTable(true);
                    bool blDeveloperName = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtDeveloperName.Rows[0]["Extinct"]), ""));
                    float YPosDeveloperName = 0;
                    if (blDeveloperName == true)
                    {
                        string FontName = CommonMethod.isnull(Convert.ToString(dtDeveloperName.Rows[0]["FontName"]), "");
                        string FontSize = CommonMethod.isnull(Convert.ToString(dtDeveloperName.Rows[0]["FontSize"]), "");
                        Font DeveloperNameFont = new Font(FontName, Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontSize), "0")), FontStyle.Bold);

                        string DeveloperNameXaxis = CommonMethod.isnull(Convert.ToString(dtDeveloperName.Rows[0]["Xaxis"]), "");
                        string DeveloperNameYaxis = CommonMethod.isnull(Convert.ToString(dtDeveloperName.Rows[0]["Yaxis"]), "");
                        // The X comes from the layout row, as with the other fields.
                        int DeveloperNameX = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(DeveloperNameXaxis), "0"));
                        // The vendor line sits 20 units below Line8 plus its own stored offset.
                        // For example, Line8 at 600 with an offset of 5 puts it at 625.
                        YPosDeveloperName = YPosline8 + 20;
                        // The stored Y is an offset, added after the fixed 20-unit gap.
                        float DeveloperNameY = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(DeveloperNameYaxis), "0"));
                        YPosDeveloperName += DeveloperNameY;

                        // This text is a fixed literal. No layout, company or invoice column
                        // changes it.
                        string DeveloperNameValue = "Example Vendor : 000-0000000";

                        string FontRvalue = CommonMethod.isnull(Convert.ToString(dtDeveloperName.Rows[0]["R"]), "");
                        string FontGValue = CommonMethod.isnull(Convert.ToString(dtDeveloperName.Rows[0]["G"]), "");
                        string FontBValue = CommonMethod.isnull(Convert.ToString(dtDeveloperName.Rows[0]["B"]), "");
                        string FontAValue = CommonMethod.isnull(Convert.ToString(dtDeveloperName.Rows[0]["A"]), "");
                        int FontRColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontRvalue), "0"));
                        int FontGColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontGValue), "0"));
                        int FontBColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontBValue), "0"));
                        int FontAColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(FontAValue), "0"));
                        SolidBrush DeveloperNamebrush = new SolidBrush(Color.FromArgb(FontAColor, FontRColor, FontGColor, FontBColor));
                        e.Graphics.DrawString(DeveloperNameValue, DeveloperNameFont, DeveloperNamebrush, DeveloperNameX, YPosDeveloperName);
                    }
                    else
                    {
                        YPosDeveloperName = YPosline8;
                    }

                    // Rectangle 8 sits relative to Line8.
                    DataView dvprintDrawRectangle8 = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvprintDrawRectangle8.RowFilter = "[Default]=1 AND FieldType='DrawRectangleXY8'";
                    DataTable dtDrawRectangle8 = dvprintDrawRectangle8.ToTable(true);
                    bool blDrawRectangle8 = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtDrawRectangle8.Rows[0]["Extinct"]), ""));

                    DataView dvDrawRectangle8WH = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvDrawRectangle8WH.RowFilter = "[Default]=1 AND FieldType='DrawRectangleWH8'";
                    DataTable dtDrawRectangle8WH = dvDrawRectangle8WH.ToTable(true);
                    bool blDrawRectangle8WH = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtDrawRectangle8WH.Rows[0]["Extinct"]), ""));
                    float drawrectangle8Xaxis, drawrectangle8Yaxis, drawrectangle8Width;
                    float drawrectangle8Height = 0;
                    if (blDrawRectangle8 == true && blDrawRectangle8WH == true)
                    {
                        string drawrectangle8X = CommonMethod.isnull(Convert.ToString(dtDrawRectangle8.Rows[0]["Xaxis"]), "");
                        string drawrectangle8Y = CommonMethod.isnull(Convert.ToString(dtDrawRectangle8.Rows[0]["Yaxis"]), "");
                        drawrectangle8Xaxis = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(drawrectangle8X), "0"));
                        // The stored Yaxis here is an offset, held separately before it is added.
                        float drawrectangle8YOffset = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(drawrectangle8Y), "0"));
                        // Rectangle 8's top is the stored Y added to Line8's position.
                        drawrectangle8Yaxis = YPosline8 + drawrectangle8YOffset;

                        string drawrectangle8WidthText = CommonMethod.isnull(Convert.ToString(dtDrawRectangle8WH.Rows[0]["Xaxis"]), "");
                        string drawrectangle8HeightText = CommonMethod.isnull(Convert.ToString(dtDrawRectangle8WH.Rows[0]["Yaxis"]), "");
                        // The width is the WH row's Xaxis.
                        drawrectangle8Width = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(drawrectangle8WidthText), "0"));
                        float drawrectangle8HeightValue = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(drawrectangle8HeightText), "0"));
                        // Subtracting YPosline8 from itself leaves only the stored value, so the
                        // height is the WH row's Yaxis. For example, a stored 40 gives a box 40
                        // units tall.
                        drawrectangle8Height = YPosline8 - YPosline8 + drawrectangle8HeightValue;

                        string DrawRectangle8Rvalue = CommonMethod.isnull(Convert.ToString(dtDrawRectangle8WH.Rows[0]["R"]), "");
                        string DrawRectangle8GValue = CommonMethod.isnull(Convert.ToString(dtDrawRectangle8WH.Rows[0]["G"]), "");
                        string DrawRectangle8BValue = CommonMethod.isnull(Convert.ToString(dtDrawRectangle8WH.Rows[0]["B"]), "");
                        string DrawRectangle8AValue = CommonMethod.isnull(Convert.ToString(dtDrawRectangle8WH.Rows[0]["A"]), "");
                        int DrawRectangle8RColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(DrawRectangle8Rvalue), "0"));
                        int DrawRectangle8GColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(DrawRectangle8GValue), "0"));
                        int DrawRectangle8BColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(DrawRectangle8BValue), "0"));
                        int DrawRectangle8AColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(DrawRectangle8AValue), "0"));
                        SolidBrush drawrectangle8brush = new SolidBrush(Color.FromArgb(DrawRectangle8AColor, DrawRectangle8RColor, DrawRectangle8GColor, DrawRectangle8BColor));
                        // Continuing the example, Line8 at 600 and a stored offset of 5 put the
                        // top at 605.
                        e.Graphics.DrawRectangle(new System.Drawing.Pen(drawrectangle8brush, 1), drawrectangle8Xaxis, drawrectangle8Yaxis, drawrectangle8Width, drawrectangle8Height);
                    }

                    // Rectangle 9 is also placed relative to Line8.
                    DataView dvprintDrawRectangle9 = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvprintDrawRectangle9.RowFilter = "[Default]=1 AND FieldType='DrawRectangleXY9'";
                    DataTable dtDrawRectangle9 = dvprintDrawRectangle9.ToTable(true);
                    bool blDrawRectangle9 = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtDrawRectangle9.Rows[0]["Extinct"]), ""));

                    DataView dvDrawRectangle9WH = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvDrawRectangle9WH.RowFilter = "[Default]=1 AND FieldType='DrawRectangleWH9'";
                    DataTable dtDrawRectangle9WH = dvDrawRectangle9WH.ToTable(true);
                    bool blDrawRectangle9WH = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtDrawRectangle9WH.Rows[0]["Extinct"]), ""));
                    float drawrectangle9Xaxis, drawrectangle9Yaxis, drawrectangle9Width;
                    float drawrectangle9Height = 0;
                    if (blDrawRectangle9 == true && blDrawRectangle9WH == true)
                    {
                        string drawrectangle9X = CommonMethod.isnull(Convert.ToString(dtDrawRectangle9.Rows[0]["Xaxis"]), "");
                        string drawrectangle9Y = CommonMethod.isnull(Convert.ToString(dtDrawRectangle9.Rows[0]["Yaxis"]), "");
                        drawrectangle9Xaxis = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(drawrectangle9X), "0"));
                        float drawrectangle9YOffset = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(drawrectangle9Y), "0"));
                        // For example, Line8 at 600 and a stored offset of 0 put the top at 600.
                        drawrectangle9Yaxis = YPosline8 + drawrectangle9YOffset;

                        string drawrectangle9WidthText = CommonMethod.isnull(Convert.ToString(dtDrawRectangle9WH.Rows[0]["Xaxis"]), "");
                        string drawrectangle9HeightText = CommonMethod.isnull(Convert.ToString(dtDrawRectangle9WH.Rows[0]["Yaxis"]), "");
                        // The width is the WH row's Xaxis.
                        drawrectangle9Width = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(drawrectangle9WidthText), "0"));
                        float drawrectangle9HeightValue = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(drawrectangle9HeightText), "0"));
                        // This height depends on rectangle 1. drawrectangle1Height keeps its
                        // initial 0 when rectangle 1 was not drawn. With rectangle 1 drawn and
                        // Line8 at 600, the result is 608 - 600 + 12 = 20 for a stored value of
                        // 12.
                        drawrectangle9Height = drawrectangle1Height - YPosline8 + drawrectangle9HeightValue;

                        string DrawRectangle9Rvalue = CommonMethod.isnull(Convert.ToString(dtDrawRectangle9WH.Rows[0]["R"]), "");
                        string DrawRectangle9GValue = CommonMethod.isnull(Convert.ToString(dtDrawRectangle9WH.Rows[0]["G"]), "");
                        string DrawRectangle9BValue = CommonMethod.isnull(Convert.ToString(dtDrawRectangle9WH.Rows[0]["B"]), "");
                        string DrawRectangle9AValue = CommonMethod.isnull(Convert.ToString(dtDrawRectangle9WH.Rows[0]["A"]), "");
                        int DrawRectangle9RColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(DrawRectangle9Rvalue), "0"));
                        int DrawRectangle9GColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(DrawRectangle9GValue), "0"));
                        int DrawRectangle9BColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(DrawRectangle9BValue), "0"));
                        int DrawRectangle9AColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(DrawRectangle9AValue), "0"));
                        SolidBrush drawrectangle9brush = new SolidBrush(Color.FromArgb(DrawRectangle9AColor, DrawRectangle9RColor, DrawRectangle9GColor, DrawRectangle9BColor));
                        e.Graphics.DrawRectangle(new System.Drawing.Pen(drawrectangle9brush, 1), drawrectangle9Xaxis, drawrectangle9Yaxis, drawrectangle9Width, drawrectangle9Height);
                    }

                    // Rectangle 10 is the only box fixed entirely by stored values.
                    DataView dvprintDrawRectangle10 = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvprintDrawRectangle10.RowFilter = "[Default]=1 AND FieldType='DrawRectangleXY10'";
                    DataTable dtDrawRectangle10 = dvprintDrawRectangle10.ToTable(true);
                    bool blDrawRectangle10 = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtDrawRectangle10.Rows[0]["Extinct"]), ""));

                    DataView dvDrawRectangle10WH = new DataView(dtprint, "", "", DataViewRowState.CurrentRows);
                    dvDrawRectangle10WH.RowFilter = "[Default]=1 AND FieldType='DrawRectangleWH10'";
                    DataTable dtDrawRectangle10WH = dvDrawRectangle10WH.ToTable(true);
                    bool blDrawRectangle10WH = Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtDrawRectangle10WH.Rows[0]["Extinct"]), ""));
                    float drawrectangle10Xaxis, drawrectangle10Yaxis, drawrectangle10Width;
                    float drawrectangle10Height = 0;
                    if (blDrawRectangle10 == true && blDrawRectangle10WH == true)
                    {
                        string drawrectangle10X = CommonMethod.isnull(Convert.ToString(dtDrawRectangle10.Rows[0]["Xaxis"]), "");
                        string drawrectangle10Y = CommonMethod.isnull(Convert.ToString(dtDrawRectangle10.Rows[0]["Yaxis"]), "");
                        // The X comes from the XY row's Xaxis.
                        drawrectangle10Xaxis = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(drawrectangle10X), "0"));
                        // Rectangle 10 takes its position and size entirely from the stored
                        // values. It does not move with the page content.
                        drawrectangle10Yaxis = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(drawrectangle10Y), "0"));

                        string drawrectangle10WidthText = CommonMethod.isnull(Convert.ToString(dtDrawRectangle10WH.Rows[0]["Xaxis"]), "");
                        string drawrectangle10HeightText = CommonMethod.isnull(Convert.ToString(dtDrawRectangle10WH.Rows[0]["Yaxis"]), "");
                        // The width is the WH row's Xaxis.
                        drawrectangle10Width = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(drawrectangle10WidthText), "0"));
                        // The height is the WH row's Yaxis, used directly with no chained offset.
                        drawrectangle10Height = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(drawrectangle10HeightText), "0"));

                        string DrawRectangle10Rvalue = CommonMethod.isnull(Convert.ToString(dtDrawRectangle10WH.Rows[0]["R"]), "");
                        string DrawRectangle10GValue = CommonMethod.isnull(Convert.ToString(dtDrawRectangle10WH.Rows[0]["G"]), "");
                        string DrawRectangle10BValue = CommonMethod.isnull(Convert.ToString(dtDrawRectangle10WH.Rows[0]["B"]), "");
                        string DrawRectangle10AValue = CommonMethod.isnull(Convert.ToString(dtDrawRectangle10WH.Rows[0]["A"]), "");
                        int DrawRectangle10RColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(DrawRectangle10Rvalue), "0"));
                        int DrawRectangle10GColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(DrawRectangle10GValue), "0"));
                        int DrawRectangle10BColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(DrawRectangle10BValue), "0"));
                        int DrawRectangle10AColor = Convert.ToInt16(CommonMethod.isnull(Convert.ToString(DrawRectangle10AValue), "0"));
                        SolidBrush drawrectangle10brush = new SolidBrush(Color.FromArgb(DrawRectangle10AColor, DrawRectangle10RColor, DrawRectangle10GColor, DrawRectangle10BColor));
                        // Drawn last, this box's outline prints over every field and box it
                        // crosses.
                        e.Graphics.DrawRectangle(new System.Drawing.Pen(drawrectangle10brush, 1), drawrectangle10Xaxis, drawrectangle10Yaxis, drawrectangle10Width, drawrectangle10Height);
                    }
                }

                // This is reached only when no exception was thrown. It also runs when PrintFlag
                // was already non-zero, so the flag is simply held at 1.
                PrintFlag = 1;
            }
            catch (Exception ex)
            {
                // Only the exception message goes to the error file; the exception itself is not
                // rethrown. The print job goes on and produces whatever part of the page was drawn
                // before the failure.
                Utility.ErrorLog.WriteToFile(Data_File.errorFile, "POS_PrintMethod" + " : " + "POSPrintMethod", ex.Message);
            }
        }
    }
}
