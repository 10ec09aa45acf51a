/*
 * Stores the free text for section G, serialized as SekcjaG. It also offers a step that converts
 * bare line feeds to CR LF.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Data.OleDb;
using OMUtils;
using System.Data.Odbc;
using System.Windows.Forms;
using System.Xml;

namespace QuabeNor
{
    [XmlRoot(ElementName = "SekcjaG", IsNullable = false)]
    public class CSekcjaG
    {
        #region stac
        private string m_strZarzadzanieProjektemPoZakonczeniu = "";
        #endregion

        #region oklasah3
        [XmlElement("ZARZADZANIE_PO_ZAKONCZENIU")]
        public string ZARZADZANIE_PO_ZAKONCZENIU
        {
            get { return (m_strZarzadzanieProjektemPoZakonczeniu); }
            set { m_strZarzadzanieProjektemPoZakonczeniu = value; }
        }
        #endregion

        #region ROZNE
        /// <summary>
        /// Every "\n" becomes "\r\n", so text that already has "\r\n" gains an extra "\r". Run it
        /// once, on text with bare line feeds only.
        /// </summary>
        internal void NormalizujNapisy()
        {
            m_strZarzadzanieProjektemPoZakonczeniu = m_strZarzadzanieProjektemPoZakonczeniu.Replace("\n", "\r\n");
        }
        #endregion
    }
}
