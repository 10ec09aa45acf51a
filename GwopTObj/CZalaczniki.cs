using System.Xml;
using System.Xml.Serialization;

namespace GwopTObj
{
    /// <summary>
    /// Opis formularza informacji załączników uzpełnienia wniosku o dofinansowanie.
    /// </summary>
    [XmlRoot(ElementName = "ZALACZNIKI", IsNullable = false)]
    public class CZalaczniki
    {
        /// <summary>
        /// Zaznaczenie flagi dotyczącej obecności w projekcie tabel.
        /// </summary> 
        [XmlElement("TABELA")]
        public bool TABELA
        {
            get { return m_bTabela; }
            set { m_bTabela = value; }
        }
        /// <summary>
        /// Zaznaczenie flagi dotyczącej obecności w projekcie poleceń odbioru.
        /// </summary>
        [XmlElement("ODBIOR")]
        public bool ODBIOR
        {
            get { return m_bOdbior; }
            set { m_bOdbior = value; }
        }
        /// <summary>
        /// Zaznaczenie flagi dotyczącej obecności w projekcie załaczników innego rodzaju oraz wpisanie ich 
        /// w pole "Jakie i ile" oraz "Nazwa załączników".
        /// </summary>
        [XmlElement("INNE")]
        public bool INNE
        {
            get { return m_bInne; }
            set { m_bInne = value; }
        }

        #region Zmienne prywatne
        /// <summary>
        /// Tables default to present, unlike the other two flags, so a new object, or XML read
        /// without a TABELA element, yields true.
        /// </summary>
        private bool m_bTabela = true;
        /// <summary>
        /// These flags default to false. The serializer always writes bool elements, so false
        /// values still appear in the output XML.
        /// </summary>
        private bool m_bOdbior = false;
        private bool m_bInne = false;
        #endregion

    }
}
