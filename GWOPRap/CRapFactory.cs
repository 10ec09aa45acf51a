/*
 * Builds a Crystal Reports document from a CWniosek by serializing it to a temporary XML file,
 * reading that file back into a DataSet, and binding the WNIOSEK table to the main report and
 * other tables to subreports by name. A subreport with no matching table gets a fallback table
 * from DajPustegoDataTable.
 */
using System;
using System.Data;
using VelvoTra;
using System.Xml.Serialization;
using GWPBaseObj;
using CrystalDecisions.CrystalReports.Engine;
namespace GWOPRap
{
    public class CRapFactory
    {
        public static crpWniosekOPlatnosc PrzygotujWydruk(CWniosek cWniosek)
        {
            String TempFile = System.IO.Path.GetTempFileName();
            
            // FILE_NAME is restored after ZapiszDoXML, so the object keeps the value it had before
            // the save.
            String TEMP=cWniosek.FILE_NAME;
            OBJHelper.ZapiszDoXML(TempFile, cWniosek);
            cWniosek.FILE_NAME=TEMP;

            System.Data.DataSet ds;
            ds = new System.Data.DataSet();

            using (System.IO.FileStream xmlb = new System.IO.FileStream(TempFile,
System.IO.FileMode.Open, System.IO.FileAccess.Read))
            {
                ds.ReadXml(xmlb);
            }
            // The DataSet is already loaded at this point, so a failed delete is ignored and the
            // report is still built.
            try
            {
                System.IO.File.Delete(TempFile);
            }
            catch (System.IO.IOException)
            {
            }
            crpWniosekOPlatnosc rpt = new crpWniosekOPlatnosc();
            rpt.SetDataSource(ds.Tables["WNIOSEK"]);
            foreach (CrystalDecisions.CrystalReports.Engine.ReportDocument subr in rpt.Subreports)
            {
                // Lookup uses the upper-cased subreport name, e.g. korekty_finansowe reads table
                // KOREKTY_FINANSOWE.
                if (ds.Tables[subr.Name.ToUpper()]!=null )
                    subr.SetDataSource(ds.Tables[subr.Name.ToUpper()]);
                else
                    subr.SetDataSource(DajPustegoDataTable(subr));
            }
            return rpt;
        }
        private static DataTable DajPustegoDataTable(CrystalDecisions.CrystalReports.Engine.ReportDocument subr)
        {
            // Only harmonogram_platnosci gets one blank row added; the other known names return
            // their table with no rows added here, and an unknown name returns null.
            if (subr.Name == "harmonogram_platnosci")
            {
                HARM dt = new HARM(); 
                DataRow dr = dt.Tables[0].NewRow();
                dt.Tables[0].Rows.Add(dr);
                return dt.Tables[0];
            }
            if (subr.Name == "korekty_finansowe")
            {
                KF dt = new KF(); 
                return dt.Tables[0];
            }
            if (subr.Name == "postep_rzeczowy")
            {
                PR dt = new PR();
                return dt.Tables[0];
            }
            if (subr.Name == "uzyskany_przychod")
            {
                UP dt = new UP();
                return dt.Tables[0];
            }
            return null;
        }
    }
}
