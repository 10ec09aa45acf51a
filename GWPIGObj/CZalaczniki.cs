/*
 * Holds three attachment flags for XML under ZALACZNIKI, each passing straight through to a
 * private field.
 */
using System.Xml.Serialization;
using System.Xml;
using GWOPConversion;

namespace GWPIGObj
{
    [XmlRoot(
        ElementName = "ZALACZNIKI",
        IsNullable = false)]
    public class CZalaczniki
    {
        #region Właściwości

        /// <summary>
        /// TABELA is the only flag that starts true; ODBIOR and INNE start false. XmlSerializer
        /// writes all three, whether or not they were changed.
        /// </summary>
        private bool m_bTabela=true;

        [XmlElement("TABELA")]
        public bool TABELA
        {
            get { return m_bTabela; }
            set { m_bTabela = value; }
        }

        private bool m_bOdbior = false;

        [XmlElement("ODBIOR")]
        public bool ODBIOR
        {
            get { return m_bOdbior; }
            set { m_bOdbior = value; }
        }


        private bool m_bInne = false;

        [XmlElement("INNE")]
        public bool INNE
        {
            get { return m_bInne; }
            set { m_bInne = value; }
        }




        #endregion

        #region Konstruktor

        public CZalaczniki()
        {
        }
        #endregion

    }
}
