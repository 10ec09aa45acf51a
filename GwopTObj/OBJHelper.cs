/*
 * Saves and loads a whole CWnopT application as XML, guarded by a checksum. Saving computes the
 * checksum, records the file name and writes the file. Loading deserializes the file, corrects the
 * text fields, recomputes the checksum and rejects the file if it differs from the stored one.
 */
using System;
using OMUtils;

namespace GwopTObj
{
    public static class OBJHelper
    {
        public static void ZapiszDoXML(string FileName, CWnopT wniosek)
        {
            wniosek.SumaKontrolna = CRC.WyliczSumeKontrolna(typeof(CWnopT), wniosek);
            wniosek.FILE_NAME = FileName;
            Utils.ZapiszObiektDoXML(FileName, typeof(CWnopT), wniosek);
        }
        
        public static CWnopT OtworzZXML(string FileName)
        {
            object obj = Utils.OtworzZXML(typeof(CWnopT), FileName);
            CWnopT wniosek1 = (CWnopT)obj;
            wniosek1.PoprawTekstPoSerializacji();
            foreach (CPozycjaPostepRzeczowoFinansowy poz in wniosek1.PostepRzeczowoFinansowy)
            {
                // XML parsing turns "\r\n" into "\n", so line breaks are restored here. This
                // happens before the checksum is recomputed, so the check sees the text in its
                // in-memory form.
                poz.STAN = poz.STAN.Replace("\n", "\r\n"); 
            }
            foreach (CPozycjaPostepRzeczowoFinansowy poz in wniosek1.PostepRzeczowoFinansowy_Prior9)
            {
                poz.STAN = poz.STAN.Replace("\n", "\r\n");
            }
            string suma_kontrol = CRC.WyliczSumeKontrolna(typeof(CWnopT), wniosek1);
            // On a mismatch nothing is returned; the caller gets an exception instead of a partly
            // loaded application.
            if (suma_kontrol != wniosek1.SumaKontrolna) throw new Exception("Błędna suma kontrolna - nie mozna wczytać obiektu");
            return wniosek1;
        }
    }
}
