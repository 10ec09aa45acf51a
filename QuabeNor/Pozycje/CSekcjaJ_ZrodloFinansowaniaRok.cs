/*
 * Holds one year's share of a funding source as an amount and a percentage. The two are kept
 * consistent against a per-year base obtained from PARENT.PARENT through dDoPorownaniaPoRoku.
 * Setting KWOTA recomputes PROCENT, and setting PROCENT recomputes KWOTA, while the XML properties
 * set the fields directly without recomputing.
 */
using System;
using System.Xml.Serialization;
using GWPBaseObj;
using GWOPConversion;

namespace QuabeNor.Pozycje
{
    [XmlRootAttribute(ElementName = "CSekcjaJ_ZrodloFinansowaniaRok", IsNullable = false)]
    public class CSekcjaJ_ZrodloFinansowaniaRok
    {
        [XmlIgnore]
        public CSekcjaJ_ZrodloFinansowania PARENT;                      // element nadrzedny

        private int m_nRok;

        /// <summary>
        /// These are public fields, so code that changes them directly skips both the sign check
        /// and the recalculation.
        /// </summary>
        [XmlIgnore]
        public Decimal? m_dKwota = Convert.ToDecimal(0);             // kwota

        [XmlIgnore]
        public Decimal? m_dProcent = Convert.ToDecimal(0);           // procent

        public CSekcjaJ_ZrodloFinansowaniaRok()
        {
        }

        /// <summary>
        /// Registers itself in the parent's PodzialNaLata under the year unless that year is
        /// already present, in which case the earlier entry stays.
        /// </summary>
        public CSekcjaJ_ZrodloFinansowaniaRok(int rok, CSekcjaJ_ZrodloFinansowania _parent)
        {
            m_nRok = rok;
            PARENT = _parent;

            if (!(PARENT.PodzialNaLata.Contains((int)rok)))
                PARENT.PodzialNaLata.Add(rok, this);
        }

        [XmlIgnore]
        public int ROK
        {
            get { return m_nRok; }
            set { m_nRok = value; }
        }

        [XmlElement("KWOTA")]
        public string KWOTA_2_XML
        {
            set
            {
                m_dKwota = CConvert_v2.StringToNullableDecimal(value);
            }
            get
            {
                return CConvert_v2.NullableDecimalToString(m_dKwota);
            }
        }

        [XmlIgnore]
        public Decimal? KWOTA
        {
            get { return m_dKwota; }
            set
            {
                if (value < 0 && value != null)
                    throw new Exception("Wartość musi być dodatnia");

                m_dKwota = value;
                WyliczProcent();
            }
        }

        [XmlIgnore]
        public Decimal? PROCENT
        {
            get { return m_dProcent; }
            set
            {
                if (value < 0 && value != null)
                    throw new Exception("Wartość musi być dodatnia");

                m_dProcent = value;
                WyliczKwote();
            }
        }

        [XmlElement("PROCENT")]
        public string PROCENT_2_XML
        {
            set
            {
                m_dProcent = CConvert_v2.StringToNullableDecimal(value);
            }
            get
            {
                return CConvert_v2.NullableDecimalToString(m_dProcent);
            }
        }

        public void WyliczProcent()
        {
            // Skips the update when the base is zero, which leaves the old percentage in place.
            // For example, an amount of 500 with a base of 2000 gives 25.
            if (PARENT.PARENT.dDoPorownaniaPoRoku(ROK) != 0)
                m_dProcent = (m_dKwota * 100) / PARENT.PARENT.dDoPorownaniaPoRoku(ROK);
        }

        public void WyliczKwote()
        {
            // Inverse of WyliczProcent: a base of 2000 and 25 percent give 500, and a null
            // percentage makes the amount null.
            m_dKwota = (PARENT.PARENT.dDoPorownaniaPoRoku(ROK) * m_dProcent) / 100;
        }
    }
}
