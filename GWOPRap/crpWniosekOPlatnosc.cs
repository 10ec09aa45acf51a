/*
 * Loads the payment application report and attaches four subreports whose names match, in lower
 * case, the tables in RapDataSety.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace GWOPRap
{
    /// <summary>
    /// Raport wniosku o płatność (crpWniosekOPlatnosc.rpt) z podraportami list wniosku
    /// </summary>
    public class crpWniosekOPlatnosc : ReportDocument
    {
        public crpWniosekOPlatnosc() : base("crpWniosekOPlatnosc")
        {
            this.Subreports.Add(new ReportDocument("harmonogram_platnosci"));
            this.Subreports.Add(new ReportDocument("korekty_finansowe"));
            this.Subreports.Add(new ReportDocument("postep_rzeczowy"));
            this.Subreports.Add(new ReportDocument("uzyskany_przychod"));
        }
    }
}
