/*
 * Holds a postal address as nine string fields, each written to its own XML element by
 * XmlSerializer and starting as an empty string, so an untouched field reads as "" rather than
 * null. A read-only composite joins the three administrative levels for display and is left out of
 * the XML. Sprawdz validates the address by appending one error per missing required field to a
 * list the caller owns. It never throws or stops early, so all gaps are reported in one pass.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace OMObj
{
    [XmlRoot(ElementName = "CAdres", IsNullable = false)]
    public class CAdres
    {
        /// <summary>
        /// Sprawdz treats only the exact empty string as missing, so this "" default is what makes
        /// a never-filled field count as absent.
        /// </summary>
        private string m_strWojewodztwo = "";
        // te poniższe skierowane w stronę XML
        [XmlElement("WOJEWODZTWO")]
        public String WOJEWODZTWO
        {
            get { return m_strWojewodztwo; }
            set { m_strWojewodztwo = value; }
        }
        private string m_strPowiat = "";
        [XmlElement("POWIAT")]
        public String POWIAT
        {
            get { return m_strPowiat; }
            set { m_strPowiat = value; }
        }
        private string m_strGmina = "";
        [XmlElement("GMINA")]
        public String GMINA
        {
            get { return m_strGmina; }
            set { m_strGmina = value; }
        }
        private string m_strMiasto = "";
        [XmlElement("MIASTO")]
        public String MIASTO
        {
            get { return m_strMiasto; }
            set { m_strMiasto = value; }
        }
        private string m_strKodPocztowy = "";
        [XmlElement("KODPOCZTOWY")]
        public String KODPOCZTOWY
        {
            get { return m_strKodPocztowy; }
            set { m_strKodPocztowy = value; }
        }
        private string m_strUlicaRodzaj = "";
        [XmlElement("ULICA_RODZAJ")]
        public String ULICA_RODZAJ
        {
            get { return m_strUlicaRodzaj; }
            set { m_strUlicaRodzaj = value; }
        }
        private string m_strUlica = "";
        [XmlElement("ULICA")]
        public String ULICA
        {
            get { return m_strUlica; }
            set { m_strUlica = value; }
        }
        private string m_strNrDomu = "";
        [XmlElement("NRDOMU")]
        public String NRDOMU
        {
            get { return m_strNrDomu; }
            set { m_strNrDomu = value; }
        }
        private string m_strNrLokalu = "";
        [XmlElement("NRLOKALU")]
        public String NRLOKALU
        {
            get { return m_strNrLokalu; }
            set { m_strNrLokalu = value; }
        }

        /// <summary>
        /// Udostępnia ciąg wojewodztwo/powiat/gmina
        /// </summary>
        [XmlIgnore]
        public String WOJ_POW_GMI_TEKST
        {
            get
            {
                // The parts are joined without trimming or skipping blanks: "A", "B", "C" gives
                // "A/B/C", and an address with all three empty gives "//".
                string strTekst = string.Format("{0}/{1}/{2}", m_strWojewodztwo,m_strPowiat,m_strGmina);
                return strTekst;
            }
        }

        /// <summary>
        /// Each failed check adds a CError carrying the control id ctrl, the bare message, the
        /// message prefixed with hummanname, and the form type. The checks cover province, county,
        /// commune, town, street, postal code and house number, in that order. ULICA_RODZAJ and
        /// NRLOKALU are never checked, so they are optional. The checks are independent, so a fully
        /// blank address adds seven errors.
        /// </summary>
        internal void Sprawdz(ref List<BravaTor.CError> lista, string ctrl, string hummanname, Type form)
        {
            // One message variable is reused by every check. Each CError receives it when it is
            // created, so overwriting it later does not affect errors already added.
            string txtError = "";

            if (WOJEWODZTWO == "")
            {
                txtError = "Brak województwa";
                lista.Add(
                    new BravaTor.CError(ctrl, txtError,
                        hummanname + ": " + txtError, form));
            }

            if (POWIAT == "")
            {
                txtError = "Brak powiatu";
                lista.Add(
                    new BravaTor.CError(ctrl, txtError,
                        hummanname + ": " + txtError, form));
            }

            if (GMINA == "")
            {
                txtError = "Brak gminy";
                lista.Add(
                    new BravaTor.CError(ctrl, txtError,
                        hummanname + ": " + txtError, form));
            }

            if (MIASTO == "")
            {
                txtError = "Brak miejscowości";
                lista.Add(
                    new BravaTor.CError(ctrl, txtError,
                        hummanname + ": " + txtError, form));
            }

            if (ULICA == "")
            {
                txtError = "Brak ulicy";
                lista.Add(
                    new BravaTor.CError(ctrl, txtError,
                        hummanname + ": " + txtError, form));
            }

            if (KODPOCZTOWY == "")
            {
                txtError = "Brak kodu pocztowego";
                lista.Add(
                    new BravaTor.CError(ctrl, txtError,
                        hummanname + ": " + txtError, form));
            }

            if (NRDOMU == "")
            {
                txtError = "Brak numeru domu    ";
                lista.Add(
                    new BravaTor.CError(ctrl, txtError,
                        hummanname + ": " + txtError, form));
            }
            
        }
    }
}
