/*
 * Keeps the attachment rows, exposing them as a List for code and as an array that XmlSerializer
 * writes as repeated ZALACZNIK elements. A NIE_DOTYCZY flag and its negation are stored and
 * serialized alongside. Dodaj appends a user-defined row numbered by DajLP. Sprawdz adds an error
 * for each unnamed or unanswered row.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace OMObj
{
    [XmlRoot(ElementName = "CZalacznikiLista", IsNullable = false)]
    public class CZalacznikiLista
    {

        private List<CZalacznik> m_listCZalacznik;

         [XmlIgnore]
         public List<CZalacznik> Zalaczniki
         {
             get
             {
                 // The list is created on first read, so Zalaczniki never returns null, even after
                 // being set to null.
                 if (m_listCZalacznik == null)
                 {
                     m_listCZalacznik = new List<CZalacznik>();
                 }
                 return m_listCZalacznik;
             }
             set
             {
                 m_listCZalacznik = value;
             }
         }
         [XmlElement("ZALACZNIK")]
         public CZalacznik[] Zalaczniki_2XML
         {
             get
             {
                 // Returns a fresh array on each call, so changing the array does not change the
                 // list.
                 CZalacznik[] arrRegiony = new CZalacznik[Zalaczniki.Count];
                 Zalaczniki.CopyTo(arrRegiony);
                 return arrRegiony;
             }
             set
             {
                 // A null array is ignored and the current rows are kept. Otherwise the contents
                 // of the existing list are replaced rather than the list itself, so other holders
                 // of Zalaczniki still see the loaded rows.
                 if (value == null)
                     return;

                 CZalacznik[] arrRegiony = (CZalacznik[])value;
                 Zalaczniki.Clear();
                 foreach (CZalacznik r in arrRegiony) Zalaczniki.Add(r);
             }
         }

        private bool m_bNieDotyczy;
         /// <summary>
         /// W przypadku zaznaczenia CheckBoxa, zmienna ta ustawiana jest na true. 
         /// Wtedy w xml'u zapiszą się tylko informacje, ze dane poza nia nie dotycza wniosku
         /// </summary>
         [XmlElement("NIE_DOTYCZY")]
         public bool NIE_DOTYCZY
         {
             get
             {
                 return m_bNieDotyczy;
             }
             set
             {
                 m_bNieDotyczy = value;
             }
         }
         /// <summary>
         /// Zalatwe sprawe wykorzystania funkcja w MVC odwrotnosci zachowania jednego 
         /// z warunkow przy znaczniku pokazujaca panel
         /// </summary>
         [XmlIgnore]
         public bool NOT_NIE_DOTYCZY
         {
             get
             {
                 return !m_bNieDotyczy;
             }
         }

         public void Dodaj()
         {
             CZalacznik znajdujacy = new CZalacznik();
             // DajLP runs first and goes through Zalaczniki, which creates the list if needed.
             // That is why m_listCZalacznik is not null when Add is called below.
             String lp = DajLP();
             znajdujacy.LP = lp;
             znajdujacy.FLAGA_CUSTOM = true;
             m_listCZalacznik.Add(znajdujacy);
         }

         /// <summary>
         /// Takes the LP of the last row not marked FLAGA_CUSTOM and appends one plus the number of
         /// custom rows. With standard rows "4." and "5." and no custom rows it gives "5.1", and
         /// the next call gives "5.2". An empty list gives "1".
         /// </summary>
         private string DajLP()
         {
             string lp = "";
             int maxIloscSklejen = 1;

             foreach (CZalacznik zal in Zalaczniki)
             {
                 if (zal.FLAGA_CUSTOM)
                 {
                     maxIloscSklejen++;
                 }
                 else
                 {
                     lp = zal.LP;
                 }
             }

             lp = string.Format("{0}{1}", lp, maxIloscSklejen);
             return lp;
         }

         /// <summary>
         /// Adds an error to lista for every row with an empty NAZWA and for every row whose FLAGA
         /// is still 2, so one row can add two errors. Row numbers in the messages are 1-based
         /// positions found with IndexOf. p and zalacznikForm are passed through to each CError.
         /// The NIE_DOTYCZY flag is not consulted.
         /// </summary>
         internal void Sprawdz(ref List<BravaTor.CError> lista, 
             ref List<BravaTor.CError> ostrzezenia, ref Type zalacznikForm, string p)
         {
             string txtError = "";
             foreach (CZalacznik item in Zalaczniki)
             {
                 if (item.NAZWA == "")
                 {
                     txtError = string.Format("Brak opisu załącznika: wiersz {0}", (this.Zalaczniki.IndexOf(item)+1));
                     lista.Add(new BravaTor.CError(p, txtError, "ZAŁACZNIKI: " + txtError, zalacznikForm));
                 }

                 if (item.FLAGA == 2)
                 {
                     txtError = string.Format("Nie zaznaczono zadnej flagi: wiersz {0}", (this.Zalaczniki.IndexOf(item) + 1));
                     lista.Add(new BravaTor.CError(p, txtError, "ZAŁACZNIKI: " + txtError, zalacznikForm));
                 }
             }


         }
     }
}
