/*
 * Reads a grant-application XML file from disk and copies its values into an application object.
 * Each static import loads the file with an XmlDataDocument, takes the first node at fixed XPath
 * paths and reads values through CXML_LFS_Helper. ImportWnioskuAplikacyjnego builds and returns a
 * new VelvoTra.CWniosek with project data, beneficiary address and budget amounts.
 * ImportWnioskuAplikacyjnegoIG fills a caller-supplied GWPIGObj.CWniosek with a smaller subset.
 * Budget rows are read in file order, so a row can depend on the task row read before it.
 * Separately, an instance indexer looks up a field in two dictionaries in turn.
 */
using System;
using System.Linq;
using System.Data;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using OMDictionaries;
using VelvoTra;
using GWPIGObj;
using System.Globalization;

namespace GWOPImpExp
{
    public class GWAImport
    {
        private DataSet m_dsXML;
        private CSlownik m_oKonfiguracja;
        private CSlownik m_oXMLElems;
        
       
        /// <summary>
        /// The lookup takes two steps: the field name is first mapped through m_oKonfiguracja, and
        /// that result is then used as the key into m_oXMLElems.
        /// </summary>
        public string this[string pole]
        {
            get
            {
                return m_oXMLElems[m_oKonfiguracja[pole] ];
            }            
        }
        



        /// <summary>
        /// Goes through the indexer, so the configuration must hold a BENEFICJENT_NAZWA entry that
        /// maps to a key present in m_oXMLElems.
        /// </summary>
        public string DajBeneficjentNazwa()
        {
            return this["BENEFICJENT_NAZWA"];
        }
        

        /// <summary>
        /// Builds a new application from the file; failures surface as exceptions rather than as a
        /// return value.
        /// </summary>
        public static VelvoTra.CWniosek ImportWnioskuAplikacyjnego(string FileName)
        {
            XmlDataDocument XMLdoc = new XmlDataDocument();
            // Clearing the resolver stops Load from fetching external DTDs or entities that the
            // file may reference.
            XMLdoc.XmlResolver = null;
            XMLdoc.Load(FileName);

            VelvoTra.CWniosek Wniosek = new VelvoTra.CWniosek();


            // The sections are prepared before any value is read, because the budget loops below
            // add rows to them or fetch rows from them.
            Wniosek.InicjujPostepFinansowy();
            Wniosek.InicjujZrodlaFinansowania();
            Wniosek.InicjujInstytucjeZrodlaFinansowania();
            Wniosek.InicjujRozliczenieKwoty();
            Wniosek.InicjujZestawienieDokumentow();

            // The path is relative to the document node, so the file's root element must be
            // Dokumenty.
            string sXPatch = "Dokumenty/Wniosek/DaneProjektu";
            XmlNode xNodeonOrNew = XMLdoc.SelectNodes(sXPatch)[0];

            //priorytet
            try
            {
                // Any failure among these three reads is replaced by one general exception, and
                // the original error is dropped.
                Wniosek.PROJEKT_PRIORYTET = CXML_LFS_Helper.GetStringNodeValueFromAttributeVal(xNodeonOrNew, "NumerINazwaPriorytetu");
                Wniosek.PROJEKT_DZIALANIE = CXML_LFS_Helper.GetStringNodeValueFromAttributeVal(xNodeonOrNew, "NumerINazwaDzialania");
                Wniosek.PROJEKT_PODDZIALANIE = CXML_LFS_Helper.GetStringNodeValueFromAttributeVal(xNodeonOrNew, "Poddzialanie");
            }
            catch(Exception)
            {
                throw new Exception("W pliku XML brakuje priorytetu, działania lub poddziałania.");
            }

            //projekt od / do
            string sDate = "dd.MM.yyyy";
            string sDateValue = null;            
            sDateValue = CXML_LFS_Helper.GetStringNodeValueFromAttributeVal(xNodeonOrNew, "OkresRealizacjiProjektu/DataOd");
            // Uses the current culture with user overrides; dates must still match dd.MM.yyyy
            // exactly (two-digit day, two-digit month, four-digit year, dot separators) or
            // ParseExact throws.
            IFormatProvider provider = new System.Globalization.CultureInfo(CultureInfo.CurrentCulture.LCID, true);

            Wniosek.PROJEKT_REAL_OD = DateTime.ParseExact(sDateValue.ToString(), sDate, provider);

            sDateValue = CXML_LFS_Helper.GetStringNodeValueFromAttributeVal(xNodeonOrNew, "OkresRealizacjiProjektu/DataDo");
            Wniosek.PROJEKT_REAL_DO = DateTime.ParseExact(sDateValue.ToString(), sDate, provider);

            
            //nazwa
            Wniosek.PROJEKT_NAZWA = CXML_LFS_Helper.GetStringNodeValueFromAttributeVal(xNodeonOrNew, "TytulProjektu");

            sXPatch = "Dokumenty/Wniosek/Beneficjent";
            XmlNode xNodeBeneficjent = XMLdoc.SelectNodes(sXPatch)[0];

            Wniosek.BENEFICJENT_NAZWA = CXML_LFS_Helper.GetStringNodeValueFromAttributeVal(xNodeBeneficjent, "NazwaProjektodawcy");

            sXPatch = "Dokumenty/Wniosek/Beneficjent/Adres";
            XmlNode xNodeBeneficjentAdres = XMLdoc.SelectNodes(sXPatch)[0];
            Wniosek.BENEFICJENT_SIEDZIBA_ULICA = CXML_LFS_Helper.GetStringNodeValueFromAttributeVal(xNodeBeneficjentAdres, "Ulica");
            Wniosek.BENEFICJENT_SIEDZIBA_NRDOMU = CXML_LFS_Helper.GetStringNodeValueFromAttributeVal(xNodeBeneficjentAdres, "NrDomu");
            Wniosek.BENEFICJENT_SIEDZIBA_NRLOKALU = CXML_LFS_Helper.GetStringNodeValueFromAttributeVal(xNodeBeneficjentAdres, "NrLokalu");
            Wniosek.BENEFICJENT_SIEDZIBA_MIEJSCOWOSC = CXML_LFS_Helper.GetStringNodeValueFromAttributeVal(xNodeBeneficjentAdres, "Miejscowosc");
            Wniosek.BENEFICJENT_SIEDZIBA_KOD = CXML_LFS_Helper.GetStringNodeValueFromAttributeVal(xNodeBeneficjentAdres, "KodPocztowy");
            


            //zadania
            XmlNodeList xmlBudzetWiersz = XMLdoc.SelectNodes("Dokumenty/Wniosek/BudzetProjektu/KategoriaWydatku/Kategoria[@add='1']");

            // Declared outside the loop so that a personnel-cost row can find the task added just
            // before it.
            CPostepFinansowyPozycja zadanieItem = null;

            foreach (XmlNode xNode in xmlBudzetWiersz)
            {
                // The nested Kategoria child holds the row text in val and the row type in desc
                // and help; the sibling Ogolem holds the amount.
                string sKod = xNode.SelectNodes("Kategoria")[0].Attributes["val"].Value.ToString();
                string sGUID = "";

                try
                {
                    // A missing guid attribute throws here and is swallowed, leaving sGUID empty,
                    // so the whole row is skipped.
                    sGUID = xNode.Attributes["guid"].Value.ToString();
                }
                catch { }

                if (sGUID != "")
                {

                    string sDesc = "";
                    try
                    {
                        sDesc = xNode.SelectNodes("Kategoria")[0].Attributes["desc"].Value.ToString();
                    }
                    catch { }

                    string sDescHelp = "";
                    try
                    {
                        sDescHelp = xNode.SelectNodes("Kategoria")[0].Attributes["help"].Value.ToString();
                    }
                    catch { }

                    //zadanie
                    if (sDesc == "Zadanie")
                    {
                        zadanieItem = Wniosek.DodajZadanie();                    
                        zadanieItem.TRESC = sKod;

                        try
                        {
                            // Parses with the current culture first. If that fails, dots are
                            // swapped for commas and it retries: under a comma-decimal culture
                            // "1234.50" is rejected, then "1234,50" gives 1234.50.
                            zadanieItem.WYDATKI_WNIOSKOWANE = Convert.ToDecimal(xNode.SelectNodes("Ogolem")[0].Attributes["val"].Value);                            
                        }
                        catch
                        {
                            zadanieItem.WYDATKI_WNIOSKOWANE = Convert.ToDecimal(xNode.SelectNodes("Ogolem")[0].Attributes["val"].Value.Replace(".", ","));
                        }
                    }
                    
                    //koszty personelu
                    if (sDescHelp == "KOSZTY_PERSONELU")
                    {
                        // The amount goes into the row right after the most recently added task,
                        // so a personnel row must follow its task in the file.
                        int IDIndex = Wniosek.PostepFinansowy.IndexOf(zadanieItem);
                        CPostepFinansowyPozycja item = Wniosek.PostepFinansowy[IDIndex + 1];

                        try
                        {
                            item.WYDATKI_WNIOSKOWANE = Convert.ToDecimal(xNode.SelectNodes("Ogolem")[0].Attributes["val"].Value);                            
                        }
                        catch
                        {
                            item.WYDATKI_WNIOSKOWANE = Convert.ToDecimal(xNode.SelectNodes("Ogolem")[0].Attributes["val"].Value.Replace(".", ","));
                        }
                    }

                }
            }


            //pozostałe dane            
            xmlBudzetWiersz = XMLdoc.SelectNodes("Dokumenty/Wniosek/BudzetProjektu/KategoriaWydatku/Kategoria[@add='0' or @add='-1' ]");

            // One settlement row is fetched once and updated by every matching category in the
            // loop.
            CRozliczenieKwotyPozycja RKItem = Wniosek.DajWierszRozliczenieKwoty_CWP();

            foreach (XmlNode xNode in xmlBudzetWiersz)
            {
                string NazwaKategorii = xNode.SelectNodes("Kategoria")[0].Attributes["val"].Value.ToString();

                //wydatki wnioskowane
                zadanieItem = DajWierszPostepuFinansowegoPoKategorii(NazwaKategorii, Wniosek);


                bool IsWP = CzyWkladPrywatny(NazwaKategorii);

                if (zadanieItem != null)
                {
                    try
                    {
                        zadanieItem.WYDATKI_WNIOSKOWANE = Convert.ToDecimal(xNode.SelectNodes("Ogolem")[0].Attributes["val"].Value);
                    }
                    catch
                    {
                        zadanieItem.WYDATKI_WNIOSKOWANE = Convert.ToDecimal(xNode.SelectNodes("Ogolem")[0].Attributes["val"].Value.Replace(".", ","));
                    }

                    //kwota dofinansowania
                    if (zadanieItem.FLAGA_WYDATKI_OGOLEM)
                    {
                        RKItem.KWOTA_DOFINANSOWANIA = zadanieItem.WYDATKI_WNIOSKOWANE;
                    }
                }


                //wkad prywatny
                if (IsWP)
                {
                    try
                    {
                        RKItem.KWOTA_WP = Convert.ToDecimal(xNode.SelectNodes("Ogolem")[0].Attributes["val"].Value);
                    }
                    catch
                    {
                        RKItem.KWOTA_WP = Convert.ToDecimal(xNode.SelectNodes("Ogolem")[0].Attributes["val"].Value.Replace(".", ","));
                    }
                }

            }


            return Wniosek;

        }

        /// <summary>
        /// Needs an exact match of the whole category text, unlike the substring matching in
        /// DajWierszPostepuFinansowegoPoKategorii.
        /// </summary>
        private static bool CzyWkladPrywatny(string nazwaKategorii)
        {
            string Nazwa = "4.3.2 w tym wkład prywatny";
            return Nazwa == nazwaKategorii;
        }

        /// <summary>
        /// Checks by substring in a fixed order: indirect costs, then total costs, then
        /// cross-financing. The total-cost label contains "4.1.2" but not the full indirect-cost
        /// label, so the two do not collide.
        /// </summary>
        private static CPostepFinansowyPozycja DajWierszPostepuFinansowegoPoKategorii(string nazwaKategorii, VelvoTra.CWniosek Wniosek)
        {
            string Nazwa = "4.1 Koszty ogółem (4.1.1 + 4.1.2)";
            string Koszty = "4.1.2 Koszty pośrednie";
            string Cross = "4.1.3 Cross-financing w kosztach ogółem";

            if (nazwaKategorii.Contains(Koszty))
            {
                return Wniosek.DajWierszPostepFinansowy_KosztyPosrednie();
            }
            else if (nazwaKategorii.Contains(Nazwa))
            {
                return Wniosek.DajWierszPostepFinansowy_KosztyOgolem();
            }
            else if (nazwaKategorii.Contains(Cross))
            {
                return Wniosek.DajWierszPostepFinansowy_Cross();
            }

            return null;
        }

        /// <summary>
        /// Fills the given object in place and returns true whenever it gets to the end; any error
        /// ends it with an exception instead of false. It reads no dates, address lines, personnel
        /// rows or summary rows.
        /// </summary>
        public static bool ImportWnioskuAplikacyjnegoIG(string FileName, GWPIGObj.CWniosek Wniosek)
        {
            XmlDataDocument XMLdoc = new XmlDataDocument();
            XMLdoc.XmlResolver = null;
            XMLdoc.Load(FileName);

 
            string sXPatch = "Dokumenty/Wniosek/DaneProjektu";
            XmlNode xNodeonOrNew = XMLdoc.SelectNodes(sXPatch)[0];

            //priorytet
            try
            {
                Wniosek.OProjekt.PROJEKT_PRIORYTET = CXML_LFS_Helper.GetStringNodeValueFromAttributeVal(xNodeonOrNew, "NumerINazwaPriorytetu");
                Wniosek.OProjekt.PROJEKT_DZIALANIE = CXML_LFS_Helper.GetStringNodeValueFromAttributeVal(xNodeonOrNew, "NumerINazwaDzialania");
                Wniosek.OProjekt.PROJEKT_PODDZIALANIE = CXML_LFS_Helper.GetStringNodeValueFromAttributeVal(xNodeonOrNew, "Poddzialanie");
            }
            catch(Exception)
            {
                throw new Exception("W pliku XML brakuje priorytetu, działania lub poddziałania.");
            }            
            

            sXPatch = "Dokumenty/Wniosek/Beneficjent";
            XmlNode xNodeBeneficjent = XMLdoc.SelectNodes(sXPatch)[0];
            
            Wniosek.OBeneficjent.BENEFICJENT_NAZWA = CXML_LFS_Helper.GetStringNodeValueFromAttributeVal(xNodeBeneficjent, "NazwaProjektodawcy");

            sXPatch = "Dokumenty/Wniosek/Beneficjent/Adres";
            XmlNode xNodeBeneficjentAdres = XMLdoc.SelectNodes(sXPatch)[0];
            // Phone and fax are read from the Adres node, not from Beneficjent itself.
            Wniosek.OBeneficjent.BENEFICJENT_TELEFON = CXML_LFS_Helper.GetStringNodeValueFromAttributeVal(xNodeBeneficjentAdres, "Telefon");
            Wniosek.OBeneficjent.BENEFICJENT_FAKS = CXML_LFS_Helper.GetStringNodeValueFromAttributeVal(xNodeBeneficjentAdres, "Fax");


            //zadania
            XmlNodeList xmlBudzetWiersz = XMLdoc.SelectNodes("Dokumenty/Wniosek/BudzetProjektu/KategoriaWydatku/Kategoria[@add='1']");

            CPozycjaPostepRzeczowoFinansowy zadanieItem = null;

            foreach (XmlNode xNode in xmlBudzetWiersz)
            {
                string sKod = xNode.SelectNodes("Kategoria")[0].Attributes["val"].Value.ToString();
                string sGUID = "";

                try
                {
                    sGUID = xNode.Attributes["guid"].Value.ToString();
                }
                catch { }

                // As in the other import, rows without a guid are skipped, and only rows with desc
                // "Zadanie" add a task.
                if (sGUID != "")
                {

                    string sDesc = "";
                    try
                    {
                        sDesc = xNode.SelectNodes("Kategoria")[0].Attributes["desc"].Value.ToString();
                    }
                    catch { }

                    string sDescHelp = "";
                    try
                    {
                        sDescHelp = xNode.SelectNodes("Kategoria")[0].Attributes["help"].Value.ToString();
                    }
                    catch { }

                    //zadanie
                    if (sDesc == "Zadanie")
                    {
                        zadanieItem = Wniosek.PostepRzeczowoFinansowyDodajWiersz(null);
                        zadanieItem.TRESC = sKod;

                        try
                        {
                            // Uses the same two-step number parsing as above, but stores the
                            // amount as the total scheduled expenditure.
                            zadanieItem.WYDATKI_HARMONOGRAM_OGOLEM = Convert.ToDecimal(xNode.SelectNodes("Ogolem")[0].Attributes["val"].Value);
                        }
                        catch
                        {
                            zadanieItem.WYDATKI_HARMONOGRAM_OGOLEM = Convert.ToDecimal(xNode.SelectNodes("Ogolem")[0].Attributes["val"].Value.Replace(".", ","));
                        }
                    }
                }
            }

            return true;
        }
    }
}
