using System;
using System.Xml.Serialization;

namespace OMObj
{
    /// <summary>
    /// The root element name differs from the class name, so renaming the class does not change the
    /// XML.
    /// </summary>
    [XmlRoot(ElementName = "OS_PRIORYTETOWA", IsNullable = false)]
    public class COsPriorytetowa
    {
        
        private string m_strPrior = "";
        [XmlElement("OS_PRIORYTET")]
        public String OS_PRIORYTET
        {
            get { return m_strPrior; }
            set { m_strPrior = value; }
        }

        private string m_strDzialanie = "";
        [XmlElement("OS_DZIALANIE")]
        public String OS_DZIALANIE
        {
            get { return m_strDzialanie; }
            set { m_strDzialanie = value; }
        }

        private string m_strPoddzialanie = "";
        [XmlElement("OS_PODDZIALANIE")]
        public String OS_PODDZIALANIE
        {
            get { return m_strPoddzialanie; }
            set { m_strPoddzialanie = value; }
        }

        [XmlIgnore]
        public String OS_PODDZIALANIE_DLA_FORM
        {
            get { return OS_PODDZIALANIE; }
            // Always overwrites the flag. "" sets NIE_DOTYCZY_PODDZIALANIE to true, and any other
            // value, null included, sets it to false. A flag set by a form before this property is
            // lost.
            set
            {
                OS_PODDZIALANIE = value;
                if (value == "")
                {
                    m_bNieDotyczyPoddzialanie = true;
                    return;
                }
                m_bNieDotyczyPoddzialanie = false;
            }
        }

        private bool m_bNieDotyczyPoddzialanie;
        /// <summary>
        /// W przypadku zaznaczenia CheckBoxa, zmienna ta ustawiana jest na true. 
        /// Wtedy w xml'u zapiszą się tylko informacje, ze dane poza nia nie dotycza wniosku
        /// </summary>
        [XmlElement("NIE_DOTYCZY_PODDZIALANIE")]
        public bool NIE_DOTYCZY_PODDZIALANIE
        {
            get
            {
                return m_bNieDotyczyPoddzialanie;
            }
            set
            {
                m_bNieDotyczyPoddzialanie = value;
            }
        }
        /// <summary>
        /// Zalatwe sprawe wykorzystania funkcja w MVC odwrotnosci zachowania jednego 
        /// z warunkow przy znaczniku pokazujaca panel
        /// </summary>
        [XmlIgnore]
        public bool NOT_NIE_DOTYCZY_PODDZIALANIE
        {
            // Read-only and ignored by the serializer, so only the flag itself reaches the XML.
            get
            {
                return !m_bNieDotyczyPoddzialanie;
            }
        }

    }
}
