/*
 * Holds one validation error as plain settable data: the name of the control it concerns, a text
 * for that control, a text for a list, the form type and a grid row. Each property reads and
 * writes its own backing field with no checks, so the object only carries these values.
 */
using System;

namespace BravaTor
{
    public class CError
    {
        private int m_nGridRow;
        private Type m_typeForm;
        /// <summary>
        /// The three string fields start with fixed texts, so an unset object returns these rather
        /// than null.
        /// </summary>
        private string m_strErrorDescriptionForCTRL = "alamakota";
        private string m_strControlName = "textBox7";
        private string m_strErrorDescription = "BENEFICJENT: błędna nazwa";
        /// <summary>
        /// Leaves GridRow at 0, TypeForm null and the strings at their initial texts.
        /// </summary>
        public CError()
        {
        }

        /// <summary>
        /// Assigns the four arguments through the properties in parameter order; GridRow is not
        /// taken here and stays 0.
        /// </summary>
        public CError(string nazwa_kontrolki, string opis_dla_errorprovidera, string opis_do_listy, Type typ_formularza)
        {
            this.ControlName = nazwa_kontrolki;
            this.ErrorDescriptionForCTRL = opis_dla_errorprovidera;
            this.ErrorDecription = opis_do_listy;
            this.TypeForm = typ_formularza;
        }

        /// <summary>
        /// No range check: any int, including a negative one, is stored as given.
        /// </summary>
        public int GridRow
        {
            get { return m_nGridRow; }
            set { m_nGridRow = value; }
        }

        public string ErrorDescriptionForCTRL
        {
            get { return m_strErrorDescriptionForCTRL; }
            set { m_strErrorDescriptionForCTRL = value; }
        }

        public string ControlName
        {
            get { return m_strControlName; }
            set { m_strControlName = value; }
        }

        public string ErrorDecription
        {
            get { return m_strErrorDescription; }
            set { m_strErrorDescription = value; }
        }

        public Type TypeForm
        {
            get { return m_typeForm; }
            set { m_typeForm = value; }
        }
    }
}
