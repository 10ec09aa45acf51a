/*
 * Keeps the funding-source rows of section J, serialized under SekcjaJ_ZrodlaFinansowania. The
 * constructor that takes a parent adds seven preset rows in this order: EFRR, KWP, BP, BJST, INNE,
 * SP and RAZEM. Each row gets its description and number, a back reference to this list and the
 * shared list instance, and then InicjujLata is called on every row. XML goes through an array
 * property: its getter returns a copy and its setter replaces all rows. Comparison amounts are
 * read from an assigned expense object, by a fixed property or by a property named from the year.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Reflection;
using System.Data.OleDb;
using System.Data;
using OMUtils;
using System.Data.Odbc;
using System.Windows.Forms;
using System.Xml;
using QuabeNor.Pozycje;

namespace QuabeNor
{
    [XmlRoot(ElementName = "SekcjaJ_ZrodlaFinansowania", IsNullable = false)]
    public class CSekcjaJ_ZrodlaFinansowaniaLista
    {
        /// <summary>
        /// Created lazily by SekcjaJ_ZrodlaFinansowania, so code in this class reads the list
        /// through that property.
        /// </summary>
        private List<CSekcjaJ_ZrodloFinansowania> m_listCSekcjaJ_ZrodlaFinansowaniaLista;

        /// <summary>
        /// The serializer uses this constructor, so no preset rows are added and PARENT stays null
        /// until a caller sets it.
        /// </summary>
        public CSekcjaJ_ZrodlaFinansowaniaLista() { }

        [XmlIgnore]
        public CWniosekAplT PARENT = null;

        /// <summary>
        /// Must be assigned before dDoPorownania, dDoPorownaniaStr or dDoPorownaniaPoRoku is read,
        /// or those members throw a NullReferenceException.
        /// </summary>
        [XmlIgnore]
        public CSekcjaJ_Wydatek doPorownaniaWydatek;

        public CSekcjaJ_ZrodlaFinansowaniaLista(CWniosekAplT _parent)
        {
            PARENT = _parent;
            //EFRR
            #region EFRR
            CSekcjaJ_ZrodloFinansowania EFRR_item = new CSekcjaJ_ZrodloFinansowania();
            EFRR_item.TRESC = CSekcjaJ_ZrodloFinansowania.EFRR_OPIS;
            EFRR_item.LP = CSekcjaJ_ZrodloFinansowania.EFRR_LP;
            EFRR_item.PARENT = this;
            // Each row keeps a reference to the very list it is added to, not a copy.
            EFRR_item.NalezyDo = SekcjaJ_ZrodlaFinansowania;
            SekcjaJ_ZrodlaFinansowania.Add(EFRR_item);
            #endregion

            //KWP
            #region KWP
            CSekcjaJ_ZrodloFinansowania KWP_item = new CSekcjaJ_ZrodloFinansowania();
            KWP_item.TRESC = CSekcjaJ_ZrodloFinansowania.KWP_OPIS;
            KWP_item.LP = CSekcjaJ_ZrodloFinansowania.KWP_LP;
            KWP_item.PARENT = this;
            KWP_item.NalezyDo = SekcjaJ_ZrodlaFinansowania;
            SekcjaJ_ZrodlaFinansowania.Add(KWP_item);
            #endregion

            //BP
            #region BP
            CSekcjaJ_ZrodloFinansowania BP_item = new CSekcjaJ_ZrodloFinansowania();
            BP_item.TRESC = CSekcjaJ_ZrodloFinansowania.BP_OPIS;
            BP_item.LP = CSekcjaJ_ZrodloFinansowania.BP_LP;
            BP_item.PARENT = this;
            BP_item.NalezyDo = SekcjaJ_ZrodlaFinansowania;
            SekcjaJ_ZrodlaFinansowania.Add(BP_item);
            #endregion

            //BJST
            #region BJST
            CSekcjaJ_ZrodloFinansowania BJST_item = new CSekcjaJ_ZrodloFinansowania();
            BJST_item.TRESC = CSekcjaJ_ZrodloFinansowania.BJST_OPIS;
            BJST_item.LP = CSekcjaJ_ZrodloFinansowania.BJST_LP;
            BJST_item.PARENT = this;
            BJST_item.NalezyDo = SekcjaJ_ZrodlaFinansowania;
            SekcjaJ_ZrodlaFinansowania.Add(BJST_item);
            #endregion

            //INNE_ŹRÓDŁA
            #region INNE_ŹRÓDŁA
            CSekcjaJ_ZrodloFinansowania INNE_ZRODLA_item = new CSekcjaJ_ZrodloFinansowania();
            INNE_ZRODLA_item.TRESC = CSekcjaJ_ZrodloFinansowania.INNE_OPIS;
            INNE_ZRODLA_item.LP = CSekcjaJ_ZrodloFinansowania.INNE_LP;
            INNE_ZRODLA_item.PARENT = this;
            INNE_ZRODLA_item.NalezyDo = SekcjaJ_ZrodlaFinansowania;
            SekcjaJ_ZrodlaFinansowania.Add(INNE_ZRODLA_item);
            #endregion

            //ŚŚ
            #region ŚŚ
            CSekcjaJ_ZrodloFinansowania SP_item = new CSekcjaJ_ZrodloFinansowania();
            SP_item.TRESC = CSekcjaJ_ZrodloFinansowania.SP_OPIS;
            SP_item.LP = CSekcjaJ_ZrodloFinansowania.SP_LP;
            SP_item.PARENT = this;
            SP_item.NalezyDo = SekcjaJ_ZrodlaFinansowania;
            SekcjaJ_ZrodlaFinansowania.Add(SP_item);
            #endregion

            //RAZEM
            #region RAZEM
            CSekcjaJ_ZrodloFinansowania RAZEM_item = new CSekcjaJ_ZrodloFinansowania();
            RAZEM_item.TRESC = CSekcjaJ_ZrodloFinansowania.RAZEM_OPIS;
            RAZEM_item.LP = CSekcjaJ_ZrodloFinansowania.RAZEM_LP;
            RAZEM_item.PARENT = this;
            RAZEM_item.NalezyDo = SekcjaJ_ZrodlaFinansowania;
            SekcjaJ_ZrodlaFinansowania.Add(RAZEM_item);
            #endregion

            // Runs only after all seven rows are added, so each row's NalezyDo list already holds
            // the full set.
            foreach (CSekcjaJ_ZrodloFinansowania zrodlo in SekcjaJ_ZrodlaFinansowania)
                zrodlo.InicjujLata();

        }

        #region GENCSekcjaJ_ZrodlaFinansowaniaLista
        [XmlIgnore]
        public List<CSekcjaJ_ZrodloFinansowania> SekcjaJ_ZrodlaFinansowania
        {
            get
            {
                if (m_listCSekcjaJ_ZrodlaFinansowaniaLista == null)
                    m_listCSekcjaJ_ZrodlaFinansowaniaLista = new List<CSekcjaJ_ZrodloFinansowania>();

                return (m_listCSekcjaJ_ZrodlaFinansowaniaLista);
            }
            set { m_listCSekcjaJ_ZrodlaFinansowaniaLista = value; }
        }

        [XmlElement("SEKCJA_J_ZRODLO_FINANSOWANIA")]
        public CSekcjaJ_ZrodloFinansowania[] SekcjaJ_ZrodlaFinansowania2XML
        {
            get
            {
                // Returns a new array. Replacing or resizing it does not change the list, but the
                // row objects in it are shared.
                CSekcjaJ_ZrodloFinansowania[] arr = new CSekcjaJ_ZrodloFinansowania[SekcjaJ_ZrodlaFinansowania.Count];
                SekcjaJ_ZrodlaFinansowania.CopyTo(arr);
                return (arr);
            }
            set
            {
                //hardcodujemy elementy tabeli bo w wypelnieniu przez suera cały czas nie trzebaby je wpisywac 
                //wiec usuwamy ale elementy preinizcializwane są uzywane do restrykcji 

                if (value == null) return;

                CSekcjaJ_ZrodloFinansowania[] arr = value;
                // Removes any existing rows, including preset ones, so the loaded array fully
                // decides which rows exist.
                SekcjaJ_ZrodlaFinansowania.Clear();

                foreach (CSekcjaJ_ZrodloFinansowania tmpItem in arr)
                {
                    tmpItem.PARENT = this;
                    SekcjaJ_ZrodlaFinansowania.Add(tmpItem);
                    // The field is the instance just filled through the property, so each row
                    // links to the live list. Unlike the constructor, this path does not call
                    // InicjujLata.
                    tmpItem.NalezyDo = m_listCSekcjaJ_ZrodlaFinansowaniaLista;
                }
            }
        }
        #endregion

        #region GEWNCSekcjaJ_ZrodlaFinansowaniaLista_SPECIFICextras
        /// <summary>
        /// Converts WARTOSC_20 of the comparison expense to a decimal, so callers can compute with
        /// it.
        /// </summary>
        [XmlIgnore]
        public Decimal dDoPorownania
        {
            get
            {
                ////zwracamy decimal w tej funkcji dlatego ze pozniej robimy na tym matematyke
                return (Convert.ToDecimal(doPorownaniaWydatek.WARTOSC_20));
            }
        }

        /// <summary>
        /// Builds the property name from the year. For example, rok 20 gives "WARTOSC_20", the same
        /// value as dDoPorownania. If no property has that name, GetProperty returns null and the
        /// next line throws. A null property value converts to 0.
        /// </summary>
        public Decimal dDoPorownaniaPoRoku(int rok)
        {
            //stosujemy takie obejscie bo wtedy string nazwy property jest budowany dynamicznie
            string dynPropName = "WARTOSC_" + rok.ToString();

            System.Reflection.PropertyInfo info =
            this.doPorownaniaWydatek.GetType().GetProperty(dynPropName);

            object value1 = info.GetValue(this.doPorownaniaWydatek, null);
            return (Convert.ToDecimal(value1));
        }

        /// <summary>
        /// Formats dDoPorownania with the current culture's default decimal format.
        /// </summary>
        [XmlIgnore]
        public string dDoPorownaniaStr
        {
            get
            {
                return (dDoPorownania.ToString());
            }
        }
        #endregion

    }
}
