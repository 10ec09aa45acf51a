/*
 * Saves and loads a CWniosek as XML guarded by a checksum. Saving computes the checksum over the
 * object, records the file name, then writes. Loading deserializes, normalizes strings and clears
 * the modified flag, then recomputes the checksum and compares it with the stored one. On a
 * mismatch it either throws, or, when allowed, marks the request modified, adopts the new checksum
 * and shows a warning dialog.
 */
using GWOPConversion;
using System.Xml.Serialization;
using OMUtils;
using System;
using System.Windows.Forms ;


namespace VelvoTra
{
    public class OBJHelper
    {        
        //
        public static void ZapiszDoXML(String FileName, CWniosek wniosek)
        {
            // The checksum is stored in the object before writing, so the file carries the value
            // that loading will compare against.
            wniosek.SumaKontrolna = CRC.WyliczSumeKontrolna(typeof(CWniosek), wniosek);
            wniosek.FILE_NAME = FileName;
            Utils.ZapiszObiektDoXML(FileName, typeof(CWniosek), wniosek);
        }
        //
        public static CWniosek OtworzZXML(String FileName)
        {
            // The default refuses any checksum mismatch.
            return OtworzZXML(FileName, false);
        }
        //
        public static CWniosek OtworzZXML(String FileName, bool AllowInwalidChecksum)
        {
            //Otwarcie pliku
            Object obj = null;            
            try
            {
                obj = Utils.OtworzZXML( typeof(CWniosek), FileName );                
            }
            catch(Exception exc)
            {
                // Any deserialization failure is rewrapped with the original message and a hint
                // about the file's origin.
                throw new Exception("Błąd przy wczytywaniu wniosku - błędny format pliku: " + exc.Message + System.Environment.NewLine +
                    "Prawdopodobnie wybrano plik ktory nie został utworzony w Generatorze Wniosków Płatniczych dla PO KL");
            }
            //
            //Przygotowanie obiektu
            CWniosek wniosek = (CWniosek)obj;
            //
            //Wyczyść klasę
            wniosek.NormalizeStrings();
            // Cleared so that a freshly loaded request counts as unchanged unless the checksum
            // branch below sets it again.
            wniosek.MODYFIKOWANO = false;
            //
            //Sprawdzenie integralności   
            String SumaKontrolna = CRC.WyliczSumeKontrolna(typeof(CWniosek), wniosek);
            if(SumaKontrolna != wniosek.SumaKontrolna)
            {                
                if (AllowInwalidChecksum)
                {                    
                    // Marking the request modified means the corrected checksum only reaches the
                    // file once it is saved again.
                    wniosek.MODYFIKOWANO = true;
                    wniosek.SumaKontrolna = SumaKontrolna;
                    System.Windows.Forms.MessageBox.Show("UWAGA - Wyliczona suma kontrolna inna niż zapisana w pliku. Nastapiła jej aktualizacja.", "SUMA KONTROLNA", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    throw new Exception("Błędna suma kontrolna - nie mozna wczytać obiektu");
                }
            }
            return wniosek;
        }
    }
}
