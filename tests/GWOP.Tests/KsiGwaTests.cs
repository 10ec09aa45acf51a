/*
 * Checks the KSI XML exports and the GWA import. Each export test fills a document through model
 * methods and writes it with a KSIExpImp method via Eksportuj. Eksportuj loads the output into an
 * XmlDocument and deletes the file, and the test then reads values by XPath under
 * Dokumenty/WniosekPlatnosc. WniosekIGDoEksportu builds one IG document used by both IG export
 * versions. The import tests read a sample file from a Dane folder next to the test binaries.
 */
using System;
using System.IO;
using System.Xml;
using GWOPCtx;
using GWOPImpExp;
using Xunit;

namespace GWOP.Tests
{
    /// <summary>
    /// Eksport do KSI i import z GWA
    /// </summary>
    public class KsiGwaTests
    {
        /// <summary>
        /// The path is resolved against the application base directory rather than the current
        /// directory, so the sample file must be copied to the output folder.
        /// </summary>
        private static readonly string PLIK_GWA = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dane", "wniosek_gwa.xml");

        private static XmlDocument Eksportuj(Action<string> eksport)
        {
            string plik = Wspolne.PlikTymczasowy();
            try
            {
                eksport(plik);
                XmlDocument doc = new XmlDocument();
                doc.Load(plik);
                return doc;
            }
            finally
            {
                File.Delete(plik);
            }
        }

        private static string Wartosc(XmlDocument doc, string sciezka)
        {
            // SelectSingleNode returns null for a path that matches nothing, so a missing element
            // fails here with a NullReferenceException rather than an assertion.
            return doc.SelectSingleNode("Dokumenty/WniosekPlatnosc/" + sciezka).InnerText;
        }

        private static GWPIGObj.CWniosek WniosekIGDoEksportu(CAppContext ctx)
        {
            ctx.InicjujWniosekIG();
            GWPIGObj.CWniosek w = ctx.WniosekIG;
            // The 800 total and 600 qualified amounts on the private-funding row are read back as
            // WydatkiOgolem and WydatkiKwalifik.
            w.ZrodlaFinansowaniaDajWierszPRYW().KWOTA_WYDATKOW_OGOLEM = 800;
            w.ZrodlaFinansowaniaDajWierszPRYW().KWOTA_WYDATKOW_KWAL = 600;
            GWPIGObj.CPozycjaPostepFinansowy d = w.PostepFinansowyUtworzNowyWiersz();
            w.PostepFinansowyPoPriorytecie.Insert(0, d);
            d.NUMER_DOKUMENTU = "FV/1/2010";
            d.DOKUMENT_DATA_WYSTAWIENIA = new DateTime(2010, 3, 1);
            // A payment date is added as the first DataZaplaty entry, and the exports are expected
            // to write it as DataZaplaty.
            d.DataZaplaty.Add(new VelvoTra.CDataPozycja());
            d.DataZaplaty[0].DATA = new DateTime(2010, 3, 5);
            d.KWOTA_KWAL = 100;
            GWPIGObj.CPozycjaWskaznikProduktu wskaznik = new GWPIGObj.CPozycjaWskaznikProduktu();
            wskaznik.PARENT = w;
            wskaznik.NAZWA_WSKAZNIKA_SLOWNIK = "Liczba zrealizowanych projektów";
            wskaznik.WARTOSC_DOCELOWA = 10;
            // A target of 10 with 5 achieved is expected to give a StopienReal of 50 in the v2
            // export.
            wskaznik.WARTOSC_OSIAGNIETA_OD_POCZATKU = 5;
            w.WskaznikiProduktu.Add(wskaznik);
            return w;
        }

        [Fact]
        public void EksportWnioskuOPlatnosc_DatyZaplatyIKwartalyHarmonogramuPoKolei()
        {
            CAppContext ctx = Wspolne.DajKontekst();
            VelvoTra.CWniosek w = ctx.Wniosek;
            w.PROJEKT_WNIOSEK_ZA_DO = new DateTime(2010, 5, 15);
            w.HARMONOGRAM_FLAGA = true;
            w.DodajHarmonogramPozycja();
            w.Harmonogram[0].DATA_DO = new DateTime(2010, 8, 10);
            w.Harmonogram[0].PLANOWANE_WYDATKI = 300;
            w.DodajZadanie();
            VelvoTra.CZestawienieDokumentowPozycja d = w.DodajDokumentDoZestawienia(w.DajWierszZadanieZestawienieDokumentow_WedlugOpisu("Zadanie 1"));
            d.DOKUMENT_DATA_WYSTAWIENIA = new DateTime(2010, 3, 1);
            d.DataZaplaty.Add(new VelvoTra.CDataPozycja());
            d.DataZaplaty[0].DATA = new DateTime(2010, 3, 5);
            d.KWOTA_KWAL = 100;

            XmlDocument doc = Eksportuj(p => KSIExpImp.EksportDoKSI(p, w));
            // The payment date appears in year-month-day form and the qualified amount as a plain
            // integer.
            Assert.Equal("2010-03-05", Wartosc(doc, "ZestDokPotwWydatki/DokumentPotwWydatki/DataZaplaty"));
            Assert.Equal("100", Wartosc(doc, "ZestDokPotwWydatki/DokumentPotwWydatki/WydatkiKwalifik"));
            XmlNodeList kwartaly = doc.SelectNodes("Dokumenty/WniosekPlatnosc/HarmonogramPlatnosci/PozycjaHarmonogramu");
            // Four consecutive quarters are expected, starting with the quarter of
            // PROJEKT_WNIOSEK_ZA_DO (Q2). The 300 planned falls in the quarter that holds the
            // schedule entry's DATA_DO (Q3), and the other quarters are 0, rolling over into Q1 of
            // the next year.
            string[] oczekiwane = { "2010/2/0", "2010/3/300", "2010/4/0", "2011/1/0" };
            for (int i = 0; i < 4; i++)
                Assert.Equal(oczekiwane[i], kwartaly[i]["Rok"].InnerText + "/" + kwartaly[i]["Kwartal"].InnerText + "/" + kwartaly[i]["PlanWydatkiKwalifik"].InnerText);
        }

        [Fact]
        public void EksportWnioskuIG_v2_WydatkiOgolemIWskazniki()
        {
            CAppContext ctx = Wspolne.DajKontekst();
            GWPIGObj.CWniosek w = WniosekIGDoEksportu(ctx);
            XmlDocument doc = Eksportuj(p => KSIExpImp.EksportDoKSI_IG_v2(p, w, ctx.Slowniki.DajSlownik("wskazniki_produktu"), ctx.Slowniki.DajSlownik("wskazniki_rezultatu")));
            // In v2 each funding source is its own ZrodloFinansowania element selected by its Kod,
            // here PRW.
            XmlNode prw = doc.SelectSingleNode("Dokumenty/WniosekPlatnosc/ZrodlaFinansowania/ZrodloFinansowania[Kod='PRW']");
            Assert.Equal("800", prw["WydatkiOgolem"].InnerText);
            Assert.Equal("600", prw["WydatkiKwalifik"].InnerText);
            Assert.Equal("2010-03-05", Wartosc(doc, "ZestDokPotwWydatki/DokumentPotwWydatki/DataZaplaty"));
            // The indicator code is expected to come from the dictionary passed to the export.
            // StopienReal is 5 of 10 as a percentage, and it is parsed with InvariantCulture so
            // the check does not depend on the machine's decimal separator.
            Assert.Equal("P02", Wartosc(doc, "WskaznikiProjektu/WskaznikiProduktu/Wskaznik/Kod"));
            Assert.Equal(50m, decimal.Parse(Wartosc(doc, "WskaznikiProjektu/WskaznikiProduktu/Wskaznik/StopienReal"), System.Globalization.CultureInfo.InvariantCulture));
        }

        [Fact]
        public void EksportWnioskuIG_v1_DataZaplatyIWydatkiOgolem()
        {
            CAppContext ctx = Wspolne.DajKontekst();
            GWPIGObj.CWniosek w = WniosekIGDoEksportu(ctx);
            XmlDocument doc = Eksportuj(p => KSIExpImp.EksportDoKSI_IG_v1(p, w, ctx.Slowniki.DajSlownik("wskazniki_produktu"), ctx.Slowniki.DajSlownik("wskazniki_rezultatu")));
            // v1 writes private funding under a fixed Prywatne element rather than a source
            // selected by Kod.
            Assert.Equal("800", Wartosc(doc, "ZrodlaFinansowania/Prywatne/WydatkiOgolem"));
            Assert.Equal("2010-03-05", Wartosc(doc, "ZestDokPotwWydatki/DokumentPotwWydatki/DataZaplaty"));
        }

        [Fact]
        public void ImportGWA_TworzyWniosekOPlatnosc()
        {
            // This import returns a new CWniosek built from the file, while the IG import below
            // fills a document that already exists.
            VelvoTra.CWniosek w = GWAImport.ImportWnioskuAplikacyjnego(PLIK_GWA);
            Assert.Equal("Aktywni w regionie", w.PROJEKT_NAZWA);
            Assert.Equal("Gmina Przykładowo", w.BENEFICJENT_NAZWA);
            Assert.Equal(new DateTime(2011, 12, 31), w.PROJEKT_REAL_DO);
            VelvoTra.CPostepFinansowyPozycja zadanie = w.PostepFinansowy.Find(p => p.FLAGA_ZADANIE && p.TRESC == "Szkolenia zawodowe");
            Assert.Equal(1000.50m, zadanie.WYDATKI_WNIOSKOWANE);
            // The row directly after the task row is expected to carry 200.
            Assert.Equal(200m, w.PostepFinansowy[w.PostepFinansowy.IndexOf(zadanie) + 1].WYDATKI_WNIOSKOWANE);
            Assert.Equal(150m, w.DajWierszPostepFinansowy_KosztyPosrednie().WYDATKI_WNIOSKOWANE);
        }

        [Fact]
        public void ImportGWA_WypelniaWniosekIG()
        {
            CAppContext ctx = Wspolne.DajKontekst();
            ctx.InicjujWniosekIG();
            GWAImport.ImportWnioskuAplikacyjnegoIG(PLIK_GWA, ctx.WniosekIG);
            Assert.Equal("Gmina Przykładowo", ctx.WniosekIG.OBeneficjent.BENEFICJENT_NAZWA);
            Assert.Equal("22 600 10 20", ctx.WniosekIG.OBeneficjent.BENEFICJENT_TELEFON);
            Assert.Contains(ctx.WniosekIG.PostepRzeczowoFinansowy, p => p.TRESC == "Doradztwo zawodowe" && p.WYDATKI_HARMONOGRAM_OGOLEM == 499.50m);
            // The total row must reflect the imported rows, giving 1500 overall.
            Assert.Equal(1500m, ctx.WniosekIG.PostepRzeczowoFinansowyWierszRazem.WYDATKI_HARMONOGRAM_OGOLEM);
        }
    }
}
