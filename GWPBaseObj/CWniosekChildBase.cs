/*
 * Base for objects nested under a CWniosekBase. ID is serialized as an element that links related
 * records, while PARENT is ignored and stays null after deserialization until code assigns it.
 */
using System.Xml.Serialization;

namespace GWPBaseObj
{
    public class CWniosekChildBase
    {
        [XmlIgnore()]
        public CWniosekBase PARENT = null;

        private string m_strID = "";
        #region ID Property => pole służące do realizacji relacji
        [XmlElement("ID")]
        public string ID
        {
            get
            {
                return m_strID;
            }
            set
            {
                m_strID = value;
            }
        }

        #endregion
    }
}
