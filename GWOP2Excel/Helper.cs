/*
 * Moves a list of documents between in-memory request objects and Excel sheets, in one variant for
 * CWniosek and an IG variant for GWPIGObj.CWniosek. Export opens a template from the Template
 * folder beside the executing assembly through Excel automation. It writes one row per item from
 * row 2, with task or header rows shaded, saves the workbook under the target name and quits Excel
 * in a finally block. Import reads the first sheet through the Jet OLE DB provider, treats a row
 * with text in column 1 as a task marker and attaches each later row that has a document number to
 * that task. Both directions use the same 1-based column constants, so the layout export writes is
 * the layout import reads back.
 */
using System;
using VelvoTra;
using Excel;
using System.Data.OleDb;
using System.Data;
using GWOPConversion;
using OMDictionaries;

namespace GWOP2Excel
{
    public class Helper
    {
        /*
         * POKL
         */

        static int KOLUMNA_ZADANIE = 1;
        /// <summary>
        /// Column indices are 1-based, as Excel cells expect. The layout is 1 task, 2 document
        /// number, 3 other number, 4 issue date, 5 payment date, 6 goods name, 7 cross, 8 gross, 9
        /// net, 10 qualified, 11 VAT, 12 source. Static initializers run in textual order, so each
        /// chained constant must stay below the one it adds to, or it would read 0.
        /// </summary>
        static int KOLUMNA_NUMER_DOKUMENTU = 2;
        static int KOLUMNA_NUMER_INNY = 3;
        static int KOLUMNA_DATA_WYSTAWIENIA = 4;
        static int KOLUMNA_DATA_ZAPLATY = KOLUMNA_DATA_WYSTAWIENIA + 1;
        static int KOLUMNA_NAZWA_TOWARU = KOLUMNA_DATA_ZAPLATY + 1;
        static int KOLUMNA_CROSS = KOLUMNA_NAZWA_TOWARU + 1;
        static int KOLUMNA_BRUTTO = KOLUMNA_CROSS + 1;
        static int KOLUMNA_NETTO = KOLUMNA_BRUTTO + 1;
        static int KOLUMNA_WYD_KWAL = KOLUMNA_NETTO + 1;
        static int KOLUMNA_VAT = KOLUMNA_WYD_KWAL + 1;
        static int KOLUMNA_ZRODLA = KOLUMNA_VAT + 1;
        
        /// <summary>
        /// Returns the full path of the first file in the Template subfolder that matches fileName,
        /// which may be a wildcard pattern such as "*.dat", or "" when nothing matches.
        /// </summary>
        public static string NazwaSzablonu(string fileName)
        {
            
            // The folder is resolved from the assembly's own location rather than the working
            // directory, so it does not depend on how the program was started.
            string path = System.Reflection.Assembly.GetExecutingAssembly().Location;
            path = System.IO.Path.GetDirectoryName(path);
            System.IO.DirectoryInfo dirInfo = 
                new System.IO.DirectoryInfo(path + "\\Template");
            // GetFiles throws if the Template folder does not exist. With a wildcard, which file
            // comes first depends on the order GetFiles returns.
            System.IO.FileInfo[] templateFileInfo = dirInfo.GetFiles(fileName);
            foreach (System.IO.FileInfo templateNameFileInfo in templateFileInfo)
            {
                string templateFullName = templateNameFileInfo.FullName;
                string templateName = templateFullName;
                return templateName;
            }

            // An empty result reaches Workbooks.Open in the export methods, which then fails and
            // lands in their catch block.
            return "";
        }

        /// <summary>
        /// Exports cWniosek.ZestawienieDokumentow into a copy of the template szablonPOKL.dat saved
        /// as fileName. The thread culture is restored on both the normal and the error path.
        /// </summary>
        public static void EksportZestawieniaDokumentow(string fileName, CWniosek cWniosek)
        {
            // Kept so the en-US culture set below can be undone whether or not the export
            // succeeds.
            System.Globalization.CultureInfo origC =
                System.Threading.Thread.CurrentThread.CurrentCulture;

            // Declared outside the try so the finally block can quit Excel even when opening or
            // writing fails. It stays null if the Excel instance could not be created.
            Application excelApp = null;
            try
            {
                excelApp = new ApplicationClass();
                // The thread runs under en-US for the whole time Excel is driven.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");

                Workbook excelWorkBook =
                    excelApp.Workbooks.Open(NazwaSzablonu("szablonPOKL.dat"), Type.Missing, Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                // Only the first worksheet of the template is filled.
                Worksheet excelWorkSheet = (Worksheet)excelWorkBook.Worksheets[1];
                // Data starts at row 2, leaving row 1 for the template's headings. The Jet import
                // later treats the first row as column names by default.
                int wiersz = 2;
                foreach (CZestawienieDokumentowPozycja pozycja in cWniosek.ZestawienieDokumentow)
                {
                    // The helper advances wiersz only when it writes a row, so skipped items leave
                    // no gap.
                    ExportPozycja2Excel(ref wiersz, pozycja, ref excelWorkSheet, ref excelApp);
                    // After a task or header row, its document number goes into column 2 of the
                    // next row and one more row is consumed. This extra row is added whenever a
                    // flag is set, even if the helper skipped the item.
                    if (pozycja.FLAGA_KOSZTY_POSREDNIE_NAGLOWEK || pozycja.FLAGA_ZADANIE)
                    {
                        excelWorkSheet.Cells[wiersz, KOLUMNA_NUMER_DOKUMENTU] = pozycja.NUMER_DOKUMENTU;
                        wiersz++;
                    }
                }

                // Saving under fileName writes a new file, leaving the template on disk as it was.
                excelWorkBook.Close(true, fileName, Type.Missing);
            }
            catch (Exception ex)
            {
                // The original exception is rethrown as a plain Exception carrying only its
                // message, after the culture is put back.
                System.Threading.Thread.CurrentThread.CurrentCulture = origC;
                throw new Exception(ex.Message);
            }
            finally
            {
                // Runs on success and failure alike, so no Excel process is left open by this
                // method.
                ZamknijExcela(excelApp);
            }

            System.Threading.Thread.CurrentThread.CurrentCulture = origC;
        }

        /// <summary>
        /// Suppresses Excel's prompts and quits the instance. It does nothing when creating Excel
        /// failed before the instance was assigned.
        /// </summary>
        private static void ZamknijExcela(Application excelApp)
        {
            if (excelApp == null)
                return;
            // Without this, Quit could stop on a save or confirmation dialog.
            excelApp.DisplayAlerts = false;
            excelApp.Quit();
        }

        /// <summary>
        /// Writes one item at row wiersz and advances the caller's counter through ref. The
        /// worksheet and application are passed by ref but not reassigned.
        /// </summary>
        private static void ExportPozycja2Excel(ref int wiersz, CZestawienieDokumentowPozycja pozycja, 
            ref Worksheet excelWorkSheet, ref Application excelApp)
        {
            // Items that decline export write nothing and do not advance the row.
            if (!pozycja.EksportujDoExcela())
                return;

            // Task and header rows get the whole row filled with solid color index 15 and
            // left-aligned, with only the task text in column 1. Import relies on that column 1
            // text to recognise task rows.
            if (pozycja.FLAGA_ZADANIE || pozycja.FLAGA_KOSZTY_POSREDNIE_NAGLOWEK)
            {
                Range rangaZadanie = (Range)excelWorkSheet.Rows[wiersz, Type.Missing];
                rangaZadanie.Interior.ColorIndex = 15;
                rangaZadanie.Interior.Pattern = (Excel.XlPattern)Excel.Constants.xlSolid;
                rangaZadanie.HorizontalAlignment = Excel.Constants.xlLeft;
                excelWorkSheet.Cells[wiersz, KOLUMNA_ZADANIE] = pozycja.ZADANIE_TEKST;
            }
            else
            {
                // A document row leaves column 1 empty, which is how import tells it apart from a
                // task row.
                excelWorkSheet.Cells[wiersz, KOLUMNA_CROSS] = pozycja.CROSS_FINANCING_2_XLS;
                excelWorkSheet.Cells[wiersz, KOLUMNA_NUMER_DOKUMENTU] = pozycja.NUMER_DOKUMENTU;
                excelWorkSheet.Cells[wiersz, KOLUMNA_NUMER_INNY] = pozycja.NUMER_INNY;
                // The issue date cell is left blank when no date is set.
                if (pozycja.DOKUMENT_DATA_WYSTAWIENIA != null)
                    excelWorkSheet.Cells[wiersz, KOLUMNA_DATA_WYSTAWIENIA] = pozycja.DOKUMENT_DATA_WYSTAWIENIA_2_XML;
                excelWorkSheet.Cells[wiersz, KOLUMNA_DATA_ZAPLATY] = pozycja.DATA_ZAPLATY_TEKST_2_XLS;
                excelWorkSheet.Cells[wiersz, KOLUMNA_NAZWA_TOWARU] = pozycja.NAZWA_TOWARU;
                excelWorkSheet.Cells[wiersz, KOLUMNA_BRUTTO] = pozycja.KWOTA_BRUTTO;
                excelWorkSheet.Cells[wiersz, KOLUMNA_NETTO] = pozycja.KWOTA_NETTO;
                excelWorkSheet.Cells[wiersz, KOLUMNA_WYD_KWAL] = pozycja.KWOTA_KWAL;
                excelWorkSheet.Cells[wiersz, KOLUMNA_VAT] = pozycja.KWOTA_VAT;
                excelWorkSheet.Cells[wiersz, KOLUMNA_ZRODLA] = pozycja.ZRODLA_FINANSOWANIA;
            }

            // Every written item, header or document, takes exactly one row.
            wiersz++;
        }

        /// <summary>
        /// Replaces the document list of cWniosek with the rows of the Excel file at FileName. It
        /// validates each source of financing against the given dictionary and renumbers the list
        /// at the end.
        /// </summary>
        public static void ImportZestawieniaDokumentow(string FileName, 
            CWniosek cWniosek, CSlownik globalOMDictionariesCSlownik)
        {
           //Import z Excela
            if (cWniosek.SprawdzCzyIsniejaPozycjeZestawieniaDokumentow())
            {
                // Asks before overwriting existing items. Answering No returns with nothing
                // changed.
                System.Windows.Forms.DialogResult dialogResult =
                    System.Windows.Forms.MessageBox.Show("Na zestawieniu dokumentów znajdują się już pozycje. Zostaną one nadpisane. Kontynuować?",
                    "Import z Excela", System.Windows.Forms.MessageBoxButtons.YesNo, 
                    System.Windows.Forms.MessageBoxIcon.Question);
                                    
                if (dialogResult == System.Windows.Forms.DialogResult.No)
                    return;
            }

            // The existing documents are removed before the file is opened, so they are gone even
            // if reading the file then fails.
            cWniosek.UsunDokumentyZZestawienia();

            OleDbConnection oleDbConnection = null;
            DataTable oleDbDataTable = null;
            // Jet 4.0 with "Excel 8.0" reads .xls workbooks. Without an HDR setting the provider
            // treats the first row as column names, matching the heading row export leaves above
            // row 2.
            string connectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + FileName + ";Extended Properties=Excel 8.0;";
            oleDbConnection = new System.Data.OleDb.OleDbConnection(connectionString);
            // The connection is opened before the try, so a failure to open skips the finally
            // block and the renumbering.
            oleDbConnection.Open();
            try
            {

            // The schema table lists the workbook's sheets. Only the first listed one is read.
            oleDbDataTable = oleDbConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
            if (oleDbDataTable != null)
            {
                String oleDBTableName = oleDbDataTable.Rows[0]["TABLE_NAME"].ToString();
                // The leading constant column 0 shifts every sheet column by one in the DataRow.
                // Sheet column A is then at index 1, so the 1-based KOLUMNA constants index the
                // DataRow directly.
                OleDbCommand oleDbCommand = new OleDbCommand(string.Format(@"select 0, * from [{0}]", oleDBTableName), oleDbConnection);
                OleDbDataAdapter oleDbDataAdatpater = new OleDbDataAdapter(oleDbCommand);

                // A fresh table replaces the schema table, which is no longer needed once the
                // sheet name is known.
                oleDbDataTable = new DataTable();
                oleDbDataAdatpater.Fill(oleDbDataTable);

                // Holds the task or header row the following document rows belong to. It stays set
                // until the next task marker.
                CZestawienieDokumentowPozycja pozycjaZZestawieniaDokumentow = null;
                foreach (DataRow dataRow in oleDbDataTable.Rows)
                {
                    // Convert.ToString returns "" for a DBNull cell, so an empty column 1 means
                    // this is not a task row.
                    string zadanie = Convert.ToString(dataRow[KOLUMNA_ZADANIE]);
                    if (zadanie != "")
                    {
                        // The marker text is looked up among the existing rows. Later documents
                        // attach to the row found, and the marker row itself creates nothing.
                        pozycjaZZestawieniaDokumentow = cWniosek.DajWierszZadanieZestawienieDokumentow(zadanie);
                        continue;
                    }

                    // A document row before any task marker stops the whole import with an error.
                    if (pozycjaZZestawieniaDokumentow == null)
                        throw new Exception(@"Na liście zestawienia dokumentów nie mozna znalezć zadania odpowiadającego temu z pliku Excela. Sprawdź dane.");

                    string numerDokumentu = "";
                    if (dataRow[KOLUMNA_NUMER_DOKUMENTU] != DBNull.Value)
                        numerDokumentu = Convert.ToString(dataRow[KOLUMNA_NUMER_DOKUMENTU]);

                    // Rows with an empty document number are skipped. This includes the spacer
                    // rows export writes with an empty number.
                    if (numerDokumentu != "")
                    {
                        CZestawienieDokumentowPozycja cZestawienieDokumentowPozycja = null;
                        // The current row's flags pick where the new document goes. A task gets an
                        // ordinary document, and an indirect-cost header gets a document in that
                        // group. If both flags are set, the item from the second call is the one
                        // filled.
                        if (pozycjaZZestawieniaDokumentow.FLAGA_ZADANIE)
                            cZestawienieDokumentowPozycja =
                                cWniosek.DodajDokumentDoZestawienia(pozycjaZZestawieniaDokumentow);

                        if (pozycjaZZestawieniaDokumentow.FLAGA_KOSZTY_POSREDNIE_NAGLOWEK)
                            cZestawienieDokumentowPozycja =
                                cWniosek.DodajDokumentDoKosztowPosrednich(pozycjaZZestawieniaDokumentow);

                        // Each field below is copied only when its cell is not empty, so blank
                        // cells keep whatever defaults the new item has.
                        cZestawienieDokumentowPozycja.NUMER_DOKUMENTU = numerDokumentu;

                        if (dataRow[KOLUMNA_NUMER_INNY] != DBNull.Value)
                        {
                            string numerInny = Convert.ToString(dataRow[KOLUMNA_NUMER_INNY]);
                            cZestawienieDokumentowPozycja.NUMER_INNY = numerInny;
                        }

						if (dataRow[KOLUMNA_NAZWA_TOWARU] != DBNull.Value)
						{
							string nazwaTowaru = Convert.ToString(dataRow[KOLUMNA_NAZWA_TOWARU]);
							cZestawienieDokumentowPozycja.NAZWA_TOWARU = nazwaTowaru;
						}

                        // Convert.ToDecimal throws on text that is not a number. That aborts the
                        // import, closes the connection and skips the renumbering, while the items
                        // added so far stay in the list.
                        if (dataRow[KOLUMNA_BRUTTO] != DBNull.Value)
                        {
                            decimal Brutto = Convert.ToDecimal(dataRow[KOLUMNA_BRUTTO]);
                            cZestawienieDokumentowPozycja.KWOTA_BRUTTO = Brutto;
                        }

                        if (dataRow[KOLUMNA_NETTO] != DBNull.Value)
                        {
                            decimal Netto = Convert.ToDecimal(dataRow[KOLUMNA_NETTO]);
                            cZestawienieDokumentowPozycja.KWOTA_NETTO =  Netto;
                        }

                        if (dataRow[KOLUMNA_WYD_KWAL] != DBNull.Value)
                        {
                            decimal wydatkiKwalifikowane = Convert.ToDecimal(dataRow[KOLUMNA_WYD_KWAL]);
                            cZestawienieDokumentowPozycja.KWOTA_KWAL =  wydatkiKwalifikowane;
                        }

                        if (dataRow[KOLUMNA_VAT] != DBNull.Value)
                        {
                            decimal vat = Convert.ToDecimal(dataRow[KOLUMNA_VAT]);
                            cZestawienieDokumentowPozycja.KWOTA_VAT = vat;
                        }

                        if (dataRow[KOLUMNA_ZRODLA] != DBNull.Value)
                        {
                            string zrodloFinansowania = Convert.ToString(dataRow[KOLUMNA_ZRODLA]);
                            // ELEM with false returns null when the value is not in the
                            // dictionary, and that stops the import with a message naming the
                            // value.
                            if (globalOMDictionariesCSlownik.ELEM(zrodloFinansowania, false) == null)
                                throw new Exception(@"Brak elementu " + zrodloFinansowania + " w słowniku żródeł finansowania. Popraw w pliku Excel " +
                                    @"- wartości powinny byc wprowadzone bez spacji, średników, myslników, cudzysłowia itd.");

                            cZestawienieDokumentowPozycja.ZRODLA_FINANSOWANIA = zrodloFinansowania;
                        }

                        // The issue date is parsed by CConvert.StringToDate, while the payment
                        // date below is kept as the cell's text.
                        if (dataRow[KOLUMNA_DATA_WYSTAWIENIA] != DBNull.Value)
                        {
                            string dataWystawieia = Convert.ToString(dataRow[KOLUMNA_DATA_WYSTAWIENIA]);
                            cZestawienieDokumentowPozycja.DOKUMENT_DATA_WYSTAWIENIA = CConvert.StringToDate(dataWystawieia);
                        }

                        if (dataRow[KOLUMNA_DATA_ZAPLATY] != DBNull.Value)
                        {
                            string dataZaplaty = Convert.ToString(dataRow[KOLUMNA_DATA_ZAPLATY]);
                            cZestawienieDokumentowPozycja.DATA_ZAPLATY_TEKST_2_XLS = dataZaplaty;
                        }

                        if (dataRow[KOLUMNA_CROSS] != DBNull.Value)
                        {
                            string cross = Convert.ToString(dataRow[KOLUMNA_CROSS]);
                            cZestawienieDokumentowPozycja.CROSS_FINANCING_2_XLS = cross;
                        }
                    }
                }
            }

            }
            finally
            {
                // Runs whether reading succeeded or threw, so the file is never left open by this
                // method.
                oleDbConnection.Close();
            }

            // Renumbering runs only after the whole sheet has been read without an exception.
            cWniosek.ZestawienieDokumentow_WyliczLP();
        }


        /* ***************************************************************************************************
         * IG
         */

private static int KOLUMNA_ZADANIE_IG = 1;
        /// <summary>
        /// The IG layout matches the first one up to column 6, then has no cross column. That puts
        /// gross at 7, net at 8, qualified at 9, VAT at 10 and source at 11.
        /// </summary>
        private static int KOLUMNA_NUMER_DOKUMENTU_IG = 2;
        private static int KOLUMNA_NUMER_INNY_IG = 3;
        private static int KOLUMNA_DATA_WYSTAWIENIA_IG = 4;
        private static int KOLUMNA_DATA_ZAPLATY_IG = KOLUMNA_DATA_WYSTAWIENIA_IG + 1;
        private static int KOLUMNA_NAZWA_TOWARU_IG = KOLUMNA_DATA_ZAPLATY_IG + 1;
        private static int KOLUMNA_BRUTTO_IG = KOLUMNA_NAZWA_TOWARU_IG + 1;
        private static int KOLUMNA_NETTO_IG = KOLUMNA_BRUTTO_IG + 1;
        private static int KOLUMNA_WYD_KWAL_IG = KOLUMNA_NETTO_IG + 1;
        private static int KOLUMNA_VAT_IG = KOLUMNA_WYD_KWAL_IG + 1;
        private static int KOLUMNA_ZRODLA_IG = KOLUMNA_VAT_IG + 1;

    

/// <summary>
/// Exports cWniosek.PostepFinansowyPoPriorytecie the same way as EksportZestawieniaDokumentow, but
/// into the first .dat file found in the Template folder and through the IG column layout.
/// </summary>
public static void EksportZestawieniaDokumentowIG(string FileName, GWPIGObj.CWniosek cWniosek)
        {
            System.Globalization.CultureInfo origC =
                System.Threading.Thread.CurrentThread.CurrentCulture;

            Application excelApp = null;
            try
            {
                excelApp = new ApplicationClass();
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");

                // The "*.dat" pattern takes whichever .dat file GetFiles lists first, so a second
                // template in the folder could change the result.
                Workbook excelWorkBook =
                    excelApp.Workbooks.Open(NazwaSzablonu("*.dat"), Type.Missing, Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                Worksheet excelWorkSheet = (Worksheet)excelWorkBook.Worksheets[1];
                int wiersz = 2;
                foreach (GWPIGObj.CPozycjaPostepFinansowy pozycja in cWniosek.PostepFinansowyPoPriorytecie)
                {
                    ExportPozycja2ExcelIG(ref wiersz, pozycja, ref excelWorkSheet, ref excelApp);
                    // After each task row, an empty string goes into column 2 of the next row and
                    // that row is skipped, leaving a blank row below every task.
                    if (pozycja.FLAGA_ZADANIE)
                    {
                        excelWorkSheet.Cells[wiersz, KOLUMNA_NUMER_DOKUMENTU] = "";
                        wiersz++;
                    }
                }

                // The workbook is saved under FileName and the template file is left unchanged.
                excelWorkBook.Close(true, FileName, Type.Missing);
            }
            catch (Exception ex)
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = origC;
                throw new Exception(ex.Message);
            }
            finally
            {
                ZamknijExcela(excelApp);
            }

            System.Threading.Thread.CurrentThread.CurrentCulture = origC;
        }

        /// <summary>
        /// Writes one IG item at row wiersz and advances the caller's counter. It writes no source
        /// or cross column.
        /// </summary>
        private static void ExportPozycja2ExcelIG(ref int wiersz, GWPIGObj.CPozycjaPostepFinansowy pozycja, ref Worksheet excelWorkSheet, ref Application excelApp)
        {
            if (!pozycja.EksportujDoExcela())
                return;

            // A task row carries its NUMER_DOKUMENTU in column 1, the column
            // ImportZestawieniaDokumentowIG reads back as the task key.
            if (pozycja.FLAGA_ZADANIE)
            {
                Range rangaZadanie = (Range)excelWorkSheet.Rows[wiersz, Type.Missing];
                rangaZadanie.Interior.ColorIndex = 15;
                rangaZadanie.Interior.Pattern = (Excel.XlPattern)Excel.Constants.xlSolid;
                rangaZadanie.HorizontalAlignment = Excel.Constants.xlLeft;
                excelWorkSheet.Cells[wiersz, KOLUMNA_ZADANIE_IG] = pozycja.NUMER_DOKUMENTU;
            }
            else
            {
                excelWorkSheet.Cells[wiersz, KOLUMNA_NUMER_DOKUMENTU_IG] = pozycja.NUMER_DOKUMENTU;
                excelWorkSheet.Cells[wiersz, KOLUMNA_NUMER_INNY_IG] = pozycja.NUMER_INNY;
                if (pozycja.DOKUMENT_DATA_WYSTAWIENIA != null)
                    excelWorkSheet.Cells[wiersz, KOLUMNA_DATA_WYSTAWIENIA_IG] = pozycja.DOKUMENT_DATA_WYSTAWIENIA_2_XML;
                // An empty payment date text leaves the cell blank instead of writing an empty
                // string.
                if (pozycja.DATA_ZAPLATY_TEKST_2_XLS != "")
                    excelWorkSheet.Cells[wiersz, KOLUMNA_DATA_ZAPLATY_IG] = pozycja.DATA_ZAPLATY_TEKST_2_XLS;
                excelWorkSheet.Cells[wiersz, KOLUMNA_NAZWA_TOWARU_IG] = pozycja.NAZWA_TOWARU;
                excelWorkSheet.Cells[wiersz, KOLUMNA_BRUTTO_IG] = pozycja.KWOTA_BRUTTO;
                excelWorkSheet.Cells[wiersz, KOLUMNA_NETTO_IG] = pozycja.KWOTA_NETTO;
                excelWorkSheet.Cells[wiersz, KOLUMNA_WYD_KWAL_IG] = pozycja.KWOTA_KWAL;
                excelWorkSheet.Cells[wiersz, KOLUMNA_VAT_IG] = pozycja.KWOTA_VAT;
            }

            wiersz++;
        }

        /// <summary>
        /// Replaces the IG document list with the rows of the Excel file at FileName. Bad amounts
        /// or dates are reported in a message box and the import goes on, rather than stopping.
        /// </summary>
        public static void ImportZestawieniaDokumentowIG(string FileName, GWPIGObj.CWniosek cWniosek)
        {
            //Import z Excela
            if (cWniosek.SprawdzCzyIsniejaPozycjeZestawieniaDokumentow())
            {
                System.Windows.Forms.DialogResult dialogResult =
                    System.Windows.Forms.MessageBox.Show("Na zestawieniu dokumentów znajdują się już pozycje. Zostaną one nadpisane. Kontynuować?",
                    "Import z Excela", System.Windows.Forms.MessageBoxButtons.YesNo,
                    System.Windows.Forms.MessageBoxIcon.Question);

                if (dialogResult == System.Windows.Forms.DialogResult.No)
                    return;
            }

            // The clearing happens before the file is opened, as in the first import.
            cWniosek.UsunDokumentyZZestawienia();

            OleDbConnection oleDbConnection = null;
            DataTable oleDbDataTable = null;
            string connectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + FileName + ";Extended Properties=Excel 8.0;";
            oleDbConnection = new System.Data.OleDb.OleDbConnection(connectionString);
            oleDbConnection.Open();
            try
            {

            oleDbDataTable = oleDbConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
            if (oleDbDataTable != null)
            {
                String oleDBTableName = oleDbDataTable.Rows[0]["TABLE_NAME"].ToString();
                // The added constant column 0 makes the DataRow indices line up with the 1-based
                // _IG constants.
                OleDbCommand oleDbCommand = new OleDbCommand(string.Format(@"select 0, * from [{0}]", oleDBTableName), oleDbConnection);
                OleDbDataAdapter oleDbDataAdatpater = new OleDbDataAdapter(oleDbCommand);

                oleDbDataTable = new DataTable();
                oleDbDataAdatpater.Fill(oleDbDataTable);

                // An anchor for insertion. It starts at the task row found from a marker and then
                // moves to each newly inserted document, so documents keep their file order.
                GWPIGObj.CPozycjaPostepFinansowy pozycjaZZestawieniaDokumentow = null;
                foreach (DataRow dataRow in oleDbDataTable.Rows)
                {
                    // An empty column 1 reads as "", meaning a document row. Unlike the first
                    // import, a document row before any task marker is accepted.
                    string zadanie = Convert.ToString(dataRow[KOLUMNA_ZADANIE_IG]);
                    if (zadanie != "")
                    {
                        pozycjaZZestawieniaDokumentow = cWniosek.DajWierszZadanieZestawienieDokumentow(zadanie);
                        continue;
                    }

                    string numerDokumentu = "";
                    if (dataRow[KOLUMNA_NUMER_DOKUMENTU_IG] != DBNull.Value)
                        numerDokumentu = Convert.ToString(dataRow[KOLUMNA_NUMER_DOKUMENTU_IG]);

                    if (numerDokumentu != "")
                    {
                        // Example: with a task at index 3, document A is inserted at 4 and becomes
                        // the anchor, then document B goes to 5.
                        GWPIGObj.CPozycjaPostepFinansowy cZestawienieDokumentowPozycja = cWniosek.PostepFinansowyUtworzNowyWiersz();
                        // With no anchor, the new row goes just before the last element of the
                        // list. Consecutive rows placed there still keep file order, because each
                        // insert lands after the previous one.
                        if (pozycjaZZestawieniaDokumentow != null)
                            cWniosek.PostepFinansowyPoPriorytecie.Insert(cWniosek.PostepFinansowyPoPriorytecie.IndexOf(pozycjaZZestawieniaDokumentow) + 1, cZestawienieDokumentowPozycja);
                        else
                            cWniosek.PostepFinansowyPoPriorytecie.Insert(cWniosek.PostepFinansowyPoPriorytecie.Count - 1, cZestawienieDokumentowPozycja);
                        // The anchor only advances once a task has been found. Without one it
                        // stays null, and every row keeps using the before-last position.
                        if (pozycjaZZestawieniaDokumentow != null)
                            pozycjaZZestawieniaDokumentow = cZestawienieDokumentowPozycja;


                        cZestawienieDokumentowPozycja.NUMER_DOKUMENTU = numerDokumentu;

                        if (dataRow[KOLUMNA_NUMER_INNY_IG] != DBNull.Value)
                        {
                            string numerInny = Convert.ToString(dataRow[KOLUMNA_NUMER_INNY_IG]);
                            cZestawienieDokumentowPozycja.NUMER_INNY = numerInny;
                        }

                        if (dataRow[KOLUMNA_NAZWA_TOWARU_IG] != DBNull.Value)
                        {
                            string nazwaTowaru = Convert.ToString(dataRow[KOLUMNA_NAZWA_TOWARU_IG]);
                            cZestawienieDokumentowPozycja.NAZWA_TOWARU = nazwaTowaru;
                        }

                        // Each amount is parsed in its own try, so one bad cell shows a message
                        // and leaves only that field unset while the row is still kept.
                        try
                        {
                            if (dataRow[KOLUMNA_BRUTTO_IG] != DBNull.Value)
                            {
                                decimal Brutto = Convert.ToDecimal(dataRow[KOLUMNA_BRUTTO_IG]);
                                cZestawienieDokumentowPozycja.KWOTA_BRUTTO = Brutto;
                            }
                        }
                        catch
                        {
                            System.Windows.Forms.MessageBox.Show("Nie udało się wstawić wartości brutto - sprawdź, czy wprowadzono ją prawidłowo");
                        }

                        try
                        {
                            if (dataRow[KOLUMNA_NETTO_IG] != DBNull.Value)
                            {
                                decimal Netto = Convert.ToDecimal(dataRow[KOLUMNA_NETTO_IG]);
                                cZestawienieDokumentowPozycja.KWOTA_NETTO = Netto;
                            }
                        }
                        catch
                        {
                            System.Windows.Forms.MessageBox.Show("Nie udało się wstawić wartości netto - sprawdź, czy wprowadzono ją prawidłowo");
                        }

                        try
                        {
                            if (dataRow[KOLUMNA_WYD_KWAL_IG] != DBNull.Value)
                            {
                                decimal wydatkiKwalifikowane = Convert.ToDecimal(dataRow[KOLUMNA_WYD_KWAL_IG]);
                                cZestawienieDokumentowPozycja.KWOTA_KWAL = wydatkiKwalifikowane;
                            }
                        }
                        catch
                        {
                            System.Windows.Forms.MessageBox.Show("Nie udało się wstawić kwoty wydatków kwalifikolwanych - sprawdź, czy wprowadzono ją prawidłowo");
                        }

                        try
                        {
                            if (dataRow[KOLUMNA_VAT_IG] != DBNull.Value)
                            {
                                decimal vat = Convert.ToDecimal(dataRow[KOLUMNA_VAT_IG]);
                                cZestawienieDokumentowPozycja.KWOTA_VAT = vat;
                            }
                        }
                        catch
                        {
                            System.Windows.Forms.MessageBox.Show("Nie udało się wstawić wartości VAT - sprawdź, czy wprowadzono ją prawidłowo");
                        }

                        // A failed date parse shows the expected format and leaves the issue date
                        // unset.
                        if (dataRow[KOLUMNA_DATA_WYSTAWIENIA_IG] != DBNull.Value)
                        {
                            try
                            {
                                string dataWystawieia = Convert.ToString(dataRow[KOLUMNA_DATA_WYSTAWIENIA_IG]);
                                cZestawienieDokumentowPozycja.DOKUMENT_DATA_WYSTAWIENIA = CConvert.StringToDate(dataWystawieia);
                            }
                            catch
                            {
                                System.Windows.Forms.MessageBox.Show("Nie udało się wstawić daty wystawienia dokumentu - sprawdź, czy wprowadzono ją w formacie 'RRRR.MM.DD'");
                            }
                        }

                        // Cells holding the literal text "NULL" are treated as empty and leave the
                        // payment date unset.
                        if (dataRow[KOLUMNA_DATA_ZAPLATY_IG] != DBNull.Value && dataRow[KOLUMNA_DATA_ZAPLATY_IG].ToString() != "NULL")
                        {
                            try
                            {
                                string dataZaplaty = Convert.ToString(dataRow[KOLUMNA_DATA_ZAPLATY_IG]);
                                cZestawienieDokumentowPozycja.DATA_ZAPLATY_TEKST_2_XLS = dataZaplaty;
                            }
                            catch
                            {
                                System.Windows.Forms.MessageBox.Show("Nie udało się wstawić daty zapłaty - sprawdź, czy wprowadzono ją w formacie 'RRRR.MM.DD'");
                            }
                        }
                    }
                }
            }

            }
            finally
            {
                // The connection closes even if an exception escapes from the reading loop.
                oleDbConnection.Close();
            }

            // Renumbering runs only when the read completes. Conversion failures shown in message
            // boxes do not prevent it.
            cWniosek.PrzenumerujDokumenty();
        }
    }
}
