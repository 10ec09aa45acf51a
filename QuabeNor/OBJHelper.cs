/*
 * Saves and loads a CWniosekAplT as XML, stamping a checksum on save and refusing to return a
 * loaded object whose recomputed checksum differs from the stored one.
 */
using System;

namespace QuabeNor
{
    public class OBJHelper
    {
        public static void ZapiszDoXML(string FileName, CWniosekAplT wniosek)
        {
            wniosek.SumaKontrolna = OMUtils.CRC.WyliczSumeKontrolna_v2(typeof(CWniosekAplT), wniosek);
            wniosek.FILE_NAME = FileName;
            OMUtils.Utils.ZapiszObiektDoXML(FileName, typeof(CWniosekAplT), wniosek);
        }

        public static CWniosekAplT OtworzZXML(string FileName)
        {
            object o = null;
            try
            {
                o = OMUtils.Utils.OtworzZXML(typeof(CWniosekAplT), FileName);
            }
            catch (System.Exception ex)
            {
                // Any read failure is rethrown with a user-facing message, and the original
                // exception survives only as message text, not as InnerException.
                throw new System.Exception("Błąd przy wczytywaniu wniosku - błędny format pliku: " + ex.Message + System.Environment.NewLine
                    + "Prawdopodobnie wybrano plik ktory nie został utworzony w Generatorze Wniosków Płatniczych dla PO KL");
            }

            CWniosekAplT retObj = (CWniosekAplT)o;
            // These adjustments run before the checksum is recomputed, so the comparison covers
            // the adjusted object rather than the raw file contents.
            retObj.NormalizujNapisy();
            retObj.UstawWydatkiDoPorownania();
            retObj.MODYFIKOWANO = false;

            string sumakontrolna = OMUtils.CRC.WyliczSumeKontrolna_v2(typeof(CWniosekAplT), retObj);

            // On a mismatch, loading stops with an exception and no object is returned.
            if (sumakontrolna != retObj.SumaKontrolna)
            {
                throw new System.Exception("Błędna suma kontrolna - nie mozna wczytać obiektu");
            }

            return retObj;
        }
    }
}
