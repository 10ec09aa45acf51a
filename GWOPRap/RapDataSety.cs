/*
 * Defines four DataSets, each with one empty table named after an element of a saved payment
 * application. Each column is added by name only, so its type defaults to string. No rows are
 * added here.
 */
using System.Data;

namespace GWOPRap
{
    /// <summary>
    /// Pusty harmonogram płatności (element HARMONOGRAM_PLATNOSCI zapisanego wniosku)
    /// </summary>
    public class HARM : DataSet
    {
        public HARM()
        {
            // The table name must match the element name, because the data and the report's
            // subreport refer to it by that name.
            DataTable tabela = this.Tables.Add("HARMONOGRAM_PLATNOSCI");
            tabela.Columns.Add("DATA_OD");
            tabela.Columns.Add("DATA_DO");
            tabela.Columns.Add("PLANOWANE_WYDATKI");
            tabela.Columns.Add("PLANOWANA_KWOTA_WNIOSKOWANA");
        }
    }

    /// <summary>
    /// Puste korekty finansowe (element KOREKTY_FINANSOWE)
    /// </summary>
    public class KF : DataSet
    {
        public KF()
        {
            DataTable tabela = this.Tables.Add("KOREKTY_FINANSOWE");
            tabela.Columns.Add("WARTOSC");
            tabela.Columns.Add("NR_DOKUMENT");
            tabela.Columns.Add("RODZAJ_WYDATKU");
            tabela.Columns.Add("DATA_WYKRYCIA");
            tabela.Columns.Add("WYJASNIENIE");
            tabela.Columns.Add("ZRODLO");
            tabela.Columns.Add("NR_WNIOSKU");
        }
    }

    /// <summary>
    /// Pusty postęp rzeczowy (element POSTEP_RZECZOWY)
    /// </summary>
    public class PR : DataSet
    {
        public PR()
        {
            DataTable tabela = this.Tables.Add("POSTEP_RZECZOWY");
            tabela.Columns.Add("OPIS");
            tabela.Columns.Add("TRESC");
            tabela.Columns.Add("STAN");
        }
    }

    /// <summary>
    /// Pusty uzyskany przychód (element UZYSKANY_PRZYCHOD)
    /// </summary>
    public class UP : DataSet
    {
        public UP()
        {
            DataTable tabela = this.Tables.Add("UZYSKANY_PRZYCHOD");
            tabela.Columns.Add("OPIS");
            tabela.Columns.Add("WARTOSC");
        }
    }
}
