// ZASTĘPSTWO: stand-in for SAP Crystal Reports (CrystalDecisions.CrystalReports.Engine, CrystalDecisions.Shared)
// used by 013 GWOPRap.CRapFactory. A plain stand-in, no renderer: it keeps what was bound to the report and to
// each subreport, and ExportToDisk writes those tables, one by one with their schema, to an XML file.
using System.Collections;
using System.Collections.Generic;
using System.Data;
using CrystalDecisions.Shared;

namespace CrystalDecisions.Shared
{
    public enum ExportFormatType
    {
        Xml
    }
}

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument
    {
        private string m_strName;
        private DataTable m_dtDane;
        private Subreports m_colSubreports = new Subreports();

        public ReportDocument(string name)
        {
            m_strName = name;
        }

        public string Name
        {
            get { return m_strName; }
        }

        public Subreports Subreports
        {
            get { return m_colSubreports; }
        }

        public void SetDataSource(DataTable dataTable)
        {
            m_dtDane = dataTable;
        }

        /// <summary>
        /// Zapisuje dane raportu i podraportów (tabela o nazwie raportu) jako XML ze schematem
        /// </summary>
        public void ExportToDisk(ExportFormatType formatType, string fileName)
        {
            DataSet wydruk = new DataSet("WYDRUK");
            DodajDane(wydruk);
            foreach (ReportDocument podraport in m_colSubreports)
            {
                podraport.DodajDane(wydruk);
            }
            wydruk.WriteXml(fileName, XmlWriteMode.WriteSchema);
        }

        private void DodajDane(DataSet wydruk)
        {
            DataTable tabela = m_dtDane == null ? new DataTable() : m_dtDane.Copy();
            tabela.TableName = m_strName;
            wydruk.Tables.Add(tabela);
        }
    }

    public class Subreports : IEnumerable
    {
        private List<ReportDocument> m_listPodraporty = new List<ReportDocument>();

        public void Add(ReportDocument podraport)
        {
            m_listPodraporty.Add(podraport);
        }

        public IEnumerator GetEnumerator()
        {
            return m_listPodraporty.GetEnumerator();
        }
    }
}
