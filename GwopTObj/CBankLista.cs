/*
 * Keeps a list of bank accounts for use in code. XmlSerializer reads and writes that list as
 * repeated RACHUNEK elements through an array property.
 */
using System.Collections.Generic;

namespace GwopTObj
{
    public class CBankLista
    {
        #region List of bank accounts

        private List<CBank> m_listCBank;
        [System.Xml.Serialization.XmlIgnore]
        public List<CBank> ListaRachunkowBankowych
        {
            get
            {
                // The list is created on first read, so callers never get null. Assigning null
                // only means the next read creates a fresh empty list.
                if (m_listCBank == null)
                {
                    m_listCBank = new List<CBank>();
                }
                return m_listCBank;
            }
            set
            {
                m_listCBank = value;
            }
        }

        [System.Xml.Serialization.XmlElement("RACHUNEK")]
        public CBank[] ListaRachunkowBankowych2XML
        {
            set
            {
                // Loading replaces the list's contents in place. A null array leaves the current
                // entries untouched.
                if (value == null) return;
                CBank[] bankow = value;
                ListaRachunkowBankowych.Clear();
                foreach (CBank itemBanki in bankow)
                {
                    ListaRachunkowBankowych.Add(itemBanki);
                }
            }
            get
            {
                CBank[] bankow = new CBank[ListaRachunkowBankowych.Count];
                ListaRachunkowBankowych.CopyTo(bankow);
                return bankow;
            }

        }

        #endregion
    }
}
