using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Data.OleDb;
using OMUtils;
using System.Data.Odbc;
using System.Windows.Forms;
using System.Xml;
using BravaTor;

namespace QuabeNor
{
    [XmlRoot(ElementName = "SekcjaI", IsNullable = false)]
    public class CSekcjaI
    {
        /// <summary>
        /// Each date defaults to an empty string, which Sprawdz reports as missing. If a value is
        /// set to null, the empty check does not catch it.
        /// </summary>
        private string m_strDataOgloszeniePrzetargu = "";
        [XmlElement("OGLOSZENIE_PRZETARGU")]
        public string OGLOSZENIE_PRZETARGU
        {
            get { return (m_strDataOgloszeniePrzetargu); }
            set { m_strDataOgloszeniePrzetargu = value; }
        }

        private string m_strDataRozpoczecieRealizacji = "";
        [XmlElement("ROZPOCZECIE_REALIZACJI")]
        public string ROZPOCZECIE_REALIZACJI
        {
            get { return (m_strDataRozpoczecieRealizacji); }
            set { m_strDataRozpoczecieRealizacji = value; }
        }

        private string m_strDataZakonczenieRzeczowe = "";
        [XmlElement("ZAKONCZENIE_RZECZOWE")]
        public string ZAKONCZENIE_RZECZOWE
        {
            get { return (m_strDataZakonczenieRzeczowe); }
            set { m_strDataZakonczenieRzeczowe = value; }
        }

        private string m_strDataZakonczenieFinansowe = "";
        [XmlElement("ZAKONCZENIE_FINANSOWE")]
        public string ZAKONCZENIE_FINANSOWE
        {
            get { return (m_strDataZakonczenieFinansowe); }
            set { m_strDataZakonczenieFinansowe = value; }
        }

        private string m_strDataRozliczenie = "";
        [XmlElement("ROZLICZENIE")]
        public string ROZLICZENIE
        {
            get { return (m_strDataRozliczenie); }
            set { m_strDataRozliczenie = value; }
        }

        #region SprawdzSekcjeI
        /// <summary>
        /// The parameters are passed by ref, but none is reassigned. Entries are added to lista,
        /// ostrzezenia is never used, and sekcjaI is attached to every error created here.
        /// </summary>
        internal void Sprawdz(ref List<CError> lista, ref List<CError> ostrzezenia, ref Type sekcjaI)
        {
            // Reused for each message so the bare text and the text prefixed with "ETAPY/ZADANIA:
            // " stay identical within one CError.
            string m_strTMP = "";

            // zakladka II->I sprawdzenie wprowadzenia wszystkich dat
            #region II_I_DATY
            if (ROZPOCZECIE_REALIZACJI == "")
            {
                m_strTMP = "Brak daty rozpoczęcia realizacji";
                // Each error carries a control key, the message, the prefixed message and the
                // section type. The key is the same for the missing and malformed checks of one
                // date.
                lista.Add(new CError("ctrlMiesiacRokROZPOCZECIE", m_strTMP, "ETAPY/ZADANIA: " + m_strTMP, sekcjaI));
            }
            // Runs independently of the empty check. Whether an empty string also fails
            // CheckDataFormatMMRRRR depends on that method, so an empty date can produce one or
            // two errors.
            if (!OMUtils.Utils.CheckDataFormatMMRRRR(ROZPOCZECIE_REALIZACJI))
            {
                m_strTMP = "Błedna data rozpoczęcia realizacji";
                lista.Add(new CError("ctrlMiesiacRokROZPOCZECIE", m_strTMP, "ETAPY/ZADANIA: " + m_strTMP, sekcjaI));
            }

            if (ZAKONCZENIE_RZECZOWE == "")
            {
                m_strTMP = "Brak daty zakończenia rzeczowego realizacji";
                lista.Add(new CError("ctrlMiesiacRokZAK_RZECZ", m_strTMP, "ETAPY/ZADANIA: " + m_strTMP, sekcjaI));
            }
            // The same pair of checks for the material completion date, using the control key
            // ctrlMiesiacRokZAK_RZECZ.
            if (!OMUtils.Utils.CheckDataFormatMMRRRR(ZAKONCZENIE_RZECZOWE))
            {
                m_strTMP = "Błedna data zakończenia rzeczowego realizacji";
                lista.Add(new CError("ctrlMiesiacRokZAK_RZECZ", m_strTMP, "ETAPY/ZADANIA: " + m_strTMP, sekcjaI));
            }

            if (ZAKONCZENIE_FINANSOWE == "")
            {
                m_strTMP = "Brak daty zakończenia finansowewgo realizacji";
                lista.Add(new CError("ctrlMiesiacRokZAKFIN", m_strTMP, "ETAPY/ZADANIA: " + m_strTMP, sekcjaI));
            }
            // The same pair of checks for the financial completion date, using
            // ctrlMiesiacRokZAKFIN.
            if (!OMUtils.Utils.CheckDataFormatMMRRRR(ZAKONCZENIE_FINANSOWE))
            {
                m_strTMP = "Błedna data zakończenia finansowewgo realizacji";
                lista.Add(new CError("ctrlMiesiacRokZAKFIN", m_strTMP, "ETAPY/ZADANIA: " + m_strTMP, sekcjaI));
            }

            if (ROZLICZENIE == "")
            {
                m_strTMP = "Brak daty rozliczenia projektu";
                lista.Add(new CError("ctrlMiesiacRokROZL", m_strTMP, "ETAPY/ZADANIA: " + m_strTMP, sekcjaI));
            }
            // The last pair covers the settlement date. The four dates are checked only one by
            // one, and their order is never compared.
            if (!OMUtils.Utils.CheckDataFormatMMRRRR(ROZLICZENIE))
            {
                m_strTMP = "Błedna data rozliczenia projektu";
                lista.Add(new CError("ctrlMiesiacRokROZL", m_strTMP, "ETAPY/ZADANIA: " + m_strTMP, sekcjaI));
            }

            #endregion
        }
        #endregion
    }
}
