/*
 * Describes a project with a title, three kind flags and three lazily created child objects,
 * serialized by XmlSerializer, and checks it for entry errors. The child getters create an empty
 * object on first read, so Sprawdz and the serializer can use them without null checks. Sprawdz
 * runs each check in turn, adds one CError per failed rule and then hands both lists to the area
 * type's own check.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace QuabeNor
{
    [XmlRootAttribute(ElementName = "CProjekt", IsNullable = false)]
    public class CProjekt
    {
        #region poola
        /// <summary>
        /// Back reference to the owning section. It is excluded from the XML and never assigned in
        /// this class, so whoever builds or loads the object sets it.
        /// </summary>
        [XmlIgnoreAttribute]
        public QuabeNor.CSekcjaB PARENT;
        private string m_strTytul = "";
        private bool m_bFlagaTrybIndywidualny;
        private bool m_bRodzajProjektuDostawy;
        private bool m_bRodzajProjektuRobotyBudowlane;
        private bool m_bRodzajProjektuUslugi;
        private CTypObszaru m_oTypObszaru;
        private COsPriorytetowa m_oOsPriorytetowa;
        private CKlasyfikacjaProjektu m_oOsKlasyfikacjaProjektu;
        #endregion
        [XmlElementAttribute("FLAGA_TRYB_INDYWIDUALNY")]
        public bool FLAGA_TRYB_INDYWIDUALNY
        {
            get { return m_bFlagaTrybIndywidualny; }
            set { m_bFlagaTrybIndywidualny = value; }
        }

        [XmlElementAttribute("TYTUL")]
        public string TYTUL
        {
            get { return m_strTytul; }
            set { m_strTytul = value; }
        }

        [XmlElementAttribute("RODZAJ_DOSTAWY")]
        public bool RODZAJ_DOSTAWY
        {
            get { return m_bRodzajProjektuDostawy; }
            set { m_bRodzajProjektuDostawy = value; }
        }

        [XmlElementAttribute("RODZAJ_ROBOTY")]
        public bool RODZAJ_ROBOTY
        {
            get { return m_bRodzajProjektuRobotyBudowlane; }
            set { m_bRodzajProjektuRobotyBudowlane = value; }
        }

        [XmlElementAttribute("RODZAJ_USLUGI")]
        public bool RODZAJ_USLUGI
        {
            get { return m_bRodzajProjektuUslugi; }
            set { m_bRodzajProjektuUslugi = value; }
        }

        [XmlElementAttribute("TYP_OBSZARU")]
        public CTypObszaru OTypObszaru
        {
            // Because the object is created on read, serializing a new project writes an empty
            // TYP_OBSZARU element rather than omitting it. Assigning null only lasts until the
            // next read.
            get
            {
                if (m_oTypObszaru == null)
                {
                    m_oTypObszaru = new CTypObszaru();
                }
                return m_oTypObszaru;
            }
            set { m_oTypObszaru = value; }
        }

        [XmlElementAttribute("OS_PRIORYTETOWA")]
        public COsPriorytetowa OOsPriorytetowa
        {
            get
            {
                if (m_oOsPriorytetowa == null)
                {
                    m_oOsPriorytetowa = new COsPriorytetowa();
                }
                return m_oOsPriorytetowa;
            }
            set { m_oOsPriorytetowa = value; }
        }

        [XmlElementAttribute("KLASYFIKACJA_PROJEKTU")]
        public CKlasyfikacjaProjektu OKlasyfikacjaProjektu
        {
            // Only this child gets PARENT set to the owning project, both when created here and
            // when assigned, including the object XmlSerializer builds while reading. The setter
            // dereferences value, so it expects a non-null object.
            get
            {
                if (m_oOsKlasyfikacjaProjektu == null)
                {
                    m_oOsKlasyfikacjaProjektu = new CKlasyfikacjaProjektu();
                    m_oOsKlasyfikacjaProjektu.PARENT = this;
                }
                return m_oOsKlasyfikacjaProjektu;
            }
            set { m_oOsKlasyfikacjaProjektu = value; m_oOsKlasyfikacjaProjektu.PARENT = this; }
        }

        public void NormalizujNapisy()
        {
            // Converts line feeds to CR LF: "a\nb" becomes "a\r\nb". Existing "\r\n" pairs also
            // match, so a second call turns "a\r\nb" into "a\r\r\nb".
            TYTUL = TYTUL.Replace("\n", "\r\n");
        }

        #region walidacja
        /// <summary>
        /// The checks never stop early, so one call reports every failed rule in lista; ostrzezenia
        /// is only passed on to OTypObszaru.Sprawdz. Each CError gets a key string, the short
        /// message, the message prefixed with its section name, and projektForm.
        /// </summary>
        internal void Sprawdz(ref List<BravaTor.CError> lista, ref List<BravaTor.CError> ostrzezenia, ref Type projektForm)
        {
            string strTreść = "";

            if (OOsPriorytetowa.OS_PRIORYTET == "")
            {
                strTreść = "Brak priorytetu";
                lista.Add(new BravaTor.CError("labelPrior", strTreść, "OŚ PRIORYTETOWA: " + strTreść, projektForm));
            }

            if (OOsPriorytetowa.OS_DZIALANIE == "")
            {
                strTreść = "Brak działania";
                lista.Add(new BravaTor.CError("labelDzial", strTreść, "OŚ PRIORYTETOWA: " + strTreść, projektForm));
            }

            // Together, the two sub-action checks require exactly one of a chosen OS_PODDZIALANIE
            // or the NIE_DOTYCZY_PODDZIALANIE flag. Both set and neither set each add an error
            // under the same key.
            if (OOsPriorytetowa.OS_PODDZIALANIE != "" && OOsPriorytetowa.NIE_DOTYCZY_PODDZIALANIE)
            {
                strTreść = "Zaznaczono 'nie dotyczy' oraz wybrano poddziałanie";
                lista.Add(new BravaTor.CError("labelPoddzial", strTreść, "OŚ PRIORYTETOWA: " + strTreść, projektForm));
            }

            if (OOsPriorytetowa.OS_PODDZIALANIE == "" && !OOsPriorytetowa.NIE_DOTYCZY_PODDZIALANIE)
            {
                strTreść = "Nie zaznaczono 'nie dotyczy' oraz nie wybrano poddziałania";
                lista.Add(new BravaTor.CError("labelPoddzial", strTreść, "OŚ PRIORYTETOWA: " + strTreść, projektForm));
            }

            // At least one of the three kind flags must be set; any combination of them passes.
            if (!RODZAJ_DOSTAWY && !RODZAJ_ROBOTY && !RODZAJ_USLUGI)
            {
                strTreść = "Nie wybrano rodzaju projektu";
                lista.Add(new BravaTor.CError("labelRodzajProj", strTreść, "PROJEKT: " + strTreść, projektForm));
            }


            OTypObszaru.Sprawdz("labelObszar", ref lista, ref ostrzezenia, ref projektForm);


        }
        #endregion
    }
}
