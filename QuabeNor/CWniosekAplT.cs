using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Data;
using BravaTor;
using QuabeNor.Pozycje;
using GWPBaseObj;
using OMUtils;

namespace QuabeNor
{
    /// <summary>
    /// Wniosek t1
    /// </summary>
    [XmlRoot(ElementName = "WNIOSEK", IsNullable = false)]
    public class CWniosekAplT : CWniosekBase
    {
        /// <summary>
        /// wersja aplikacji, do ktorej sie odnosi wniosek
        /// </summary>
        private int m_nWersja = CWniosekAplT.WERSJA;
        /// <summary>
        /// wersja aplikacji, do ktorej sie odnosi wniosek
        /// </summary>
        public static int WERSJA = 1;

        /// <summary>
        /// Backing field for section B. The getter creates it on first read, and both the getter
        /// and the setter point its PARENT at this form, so calls such as OSekcjaB.OProjekt never
        /// meet a null section.
        /// </summary>
        private CSekcjaB m_objSekcjaB;

        /// <summary>
        /// Sekcja B
        /// </summary>
        [XmlElement(ElementName = "SEKCJA_B")]
        public CSekcjaB OSekcjaB
        {
            get
            {
                if (m_objSekcjaB == null)
                {
                    m_objSekcjaB = new CSekcjaB();
                    m_objSekcjaB.PARENT = this;
                }
                return m_objSekcjaB;
            }
            // Because PARENT is assigned on the incoming object, setting null throws
            // NullReferenceException. A section built by the serializer is linked back to this
            // form here.
            set { m_objSekcjaB = value; m_objSekcjaB.PARENT = this; }
        }
        /// <summary>
        /// Section A has no on-demand creation. It stays null until Inicjuj runs or the SEKCJA_A
        /// element is read, yet NormalizujNapisy and the beneficiary checks use it directly.
        /// </summary>
        private CsekcjaA m_objSekcjaA;

        /// <summary>
        /// Sekcja A
        /// </summary>
        [XmlElement(ElementName = "SEKCJA_A")]
        public CsekcjaA OSekcjaA
        {
            get
            {
                return m_objSekcjaA;
            }
            set { m_objSekcjaA = value; }
        }
        /// <summary>
        /// Backing field for the enterprise attachment list; it is created on first read of
        /// OZalacznikiPrzedsiebiorstwa.
        /// </summary>
        private CZalacznikiLista m_objZalacznikiProjPrzedsiebiorstwa;

        /// <summary>
        /// wersja aplikacji, do ktorej sie odnosi wniosek
        /// </summary>
        [XmlAttribute(AttributeName = "WERSJA")]
        public int Wersja
        {
            // Starts from the static WERSJA value captured when the object was constructed, so
            // changing WERSJA only affects forms built afterwards. Reading the WERSJA XML
            // attribute overwrites it with the stored version.
            get { return m_nWersja; }
            set { m_nWersja = value; }
        }

        /// <summary>
        /// Tworzy nowy wniosek i inicjuje dane w tabelach pod budżet
        /// </summary>
        public void Inicjuj()
        {
            m_objSekcjaI = new CSekcjaI();
            m_objSekcjaJ = new CSekcjaJ();
            // After these seven calls each expense list (1.1.A, 1.1.B, 1.1.SUMA, 1.2.A, 1.2.B,
            // 1.2.SUMA, 1.3.SUMA) holds exactly one FLAGA_RAZEM row. Later stage inserts place new
            // rows at Count - 1, just before it, so this row stays last.
            this.SekcjaJ_Wydatki_Tabela1_1_A_Inicjuj();
            this.SekcjaJ_Wydatki_Tabela1_1_B_Inicjuj();
            this.SekcjaJ_Wydatki_Tabela1_1_AB_Inicjuj();
            // The 1.2 and 1.3 lists reuse the generic initializer, each with its own caption for
            // the summary row.
            this.SekcjaJ_Wydatki_Tabela1_1_Inicjuj(SekcjaJ_Wydatki_Tabela1_2_A, "RAZEM");
            this.SekcjaJ_Wydatki_Tabela1_1_Inicjuj(SekcjaJ_Wydatki_Tabela1_2_B, "RAZEM");
            this.SekcjaJ_Wydatki_Tabela1_1_Inicjuj(SekcjaJ_Wydatki_Tabela1_2_SUMA, "Razem wydatki niekwalifikowalne");
            this.SekcjaJ_Wydatki_Tabela1_1_Inicjuj(SekcjaJ_Wydatki_Tabela1_3_SUMA, "Całkowite wydatki Projektu");
            // The funding tables receive this form as their constructor argument. They must exist
            // before UstawWydatkiDoPorownania, which writes into them.
            m_objTabela21 = new CSekcjaJ_ZrodlaFinansowaniaLista(this);
            m_objTabela22 = new CSekcjaJ_ZrodlaFinansowaniaLista(this);
            m_objTabela23 = new CSekcjaJ_ZrodlaFinansowaniaLista(this);
            // This must come after the summary rows are added: it reads the last row of each SUMA
            // list, and on an empty list Count - 1 is -1, which makes the indexer throw.
            this.UstawWydatkiDoPorownania();
            // The section H indicator lists have no getter that creates them, so a new form gets
            // non-null lists only here.
            this.m_objSekcjaH_WskaznikiPlanowanychProduktow = new CSekcjaH_WskaznikiLista();
            this.m_objSekcjaH_WskaznikiPlanowanychRezultatow = new CSekcjaH_WskaznikiLista();
            this.m_objSekcjaH_WskaznikiUtowrzonychMiejscPracy = new CSekcjaH_WskaznikiLista();
            // Section A is created here and then left to set up its own parts through its Inicjuj.
            m_objSekcjaA = new CsekcjaA();
            m_objSekcjaA.Inicjuj();
        }

        /// <summary>
        /// tabele 2.1, 2.2, 2.3 liczą procenty od sum z tabel 1.1, 1.2, 1.3
        /// </summary>
        internal void UstawWydatkiDoPorownania()
        {
            // Each funding table is bound to a row object, not to the list: 2.1 to the last row of
            // 1.1.SUMA, 2.2 to 1.2.SUMA and 2.3 to 1.3.SUMA. When the SUMA lists are refilled from
            // XML their rows are new objects, so a binding made earlier points at rows no longer
            // in the lists. The three tables must be non-null and each SUMA list non-empty.
            m_objTabela21.doPorownaniaWydatek = SekcjaJ_Wydatki_Tabela1_1_SUMA[SekcjaJ_Wydatki_Tabela1_1_SUMA.Count - 1];
            m_objTabela22.doPorownaniaWydatek = SekcjaJ_Wydatki_Tabela1_2_SUMA[SekcjaJ_Wydatki_Tabela1_2_SUMA.Count - 1];
            m_objTabela23.doPorownaniaWydatek = SekcjaJ_Wydatki_Tabela1_3_SUMA[SekcjaJ_Wydatki_Tabela1_3_SUMA.Count - 1];
        }

        /// <summary>
        /// Sets the MODYFIKOWANO flag, which CWniosekBase provides.
        /// </summary>
        public void UstawZeModyfikowano()
        {
            this.MODYFIKOWANO = true;
        }

        /// <summary>
        /// windowsowe enter to \r\n a enter w wersjach linux to tylko \n, co powoduje problemy z zapisaniem i odczytaniem wniosku
        /// </summary>
        internal void NormalizujNapisy()
        {
            // Every \n becomes \r\n; for example "a\nb" turns into "a\r\nb". The monitoring text
            // and the two party names are changed here, and each listed section normalises its own
            // fields. Section A and both of its parties must be non-null.
            MONITOROWANIE = MONITOROWANIE.Replace("\n", "\r\n");
            // OSekcjaB is created on demand, so this line also works on a new form, but the
            // project object inside it is used directly.
            OSekcjaB.OProjekt.NormalizujNapisy();
            OSekcjaA.OPodmiotReprezentujacy.NAZWA = OSekcjaA.OPodmiotReprezentujacy.NAZWA.Replace("\n", "\r\n");
            this.OSekcjaA.OWnioskodawca.NAZWA = OSekcjaA.OWnioskodawca.NAZWA.Replace("\n", "\r\n");
            // Sections C, D, E, J, G and K all have getters that create them, so none of these
            // calls meets a null section.
            OSekcjaC.NormalizujNapisy();
            OSekcjaD.NormalizujNapisy();
            OSekcjaE.NormalizujNapisy();
            OSekcjaJ.NormalizujNapisy();
            OSekcjaG.NormalizujNapisy();
            OSekcjaK.NormalizujNapisy();
        }

        /// <summary>
        /// wypelnia dane z nowej postaci bazy
        /// </summary>
        public void InicjujZalaczniki(DataTable dataTable, CZalacznikiLista lista)
        {
            // Each DataTable row becomes one attachment: the name column fills NAZWA and valuestr
            // fills LP, both through ToString, so a DBNull cell gives an empty string. Rows are
            // appended in table order, without clearing lista or checking for duplicates. A table
            // without either column makes the DataRow indexer throw ArgumentException.
            string nazwa;
            string lp;
            QuabeNor.Pozycje.CZalacznik zal;
            foreach (DataRow row in dataTable.Rows)
            {
                nazwa = row["name"].ToString();
                lp = row["valuestr"].ToString();
                zal = new Pozycje.CZalacznik();
                zal.NAZWA = nazwa;
                zal.LP = lp;
                lista.Zalaczniki.Add(zal);
            }
        }

        /// <summary>
        /// Runs every section check in a fixed order and returns a new list that holds only errors.
        /// Warnings are appended to the caller's ostrzezenia list instead. Each Type argument is
        /// passed into the error records of its group of checks, and zalacznik serves both
        /// attachment lists, which are told apart by the labels labelERR1 and labelERR2.
        /// </summary>
        public static List<CError> Sprawdz(
            ref List<CError> ostrzezenia,
            CWniosekAplT wniosek, 
            Type beneficjentForm, 
            Type projektForm,
            Type sekcjaC,
            Type sekcjaD,
            Type sekcjaE,
            Type zalacznik,
            Type sekcjaJ, 
            Type sekcjaI
            )
        {
            List<CError> lista = new List<CError>();
            // The beneficiary checks come first. They add errors only, never warnings.
            wniosek.SprawdzBeneficjenta(ref lista,beneficjentForm);
            wniosek.OSekcjaC.Sprawdz(ref lista,ref ostrzezenia, ref sekcjaC);
            wniosek.OSekcjaD.Sprawdz(ref lista, ref ostrzezenia, ref sekcjaD);
            // Section B is checked through its project object, after sections C and D.
            wniosek.OSekcjaB.OProjekt.Sprawdz(ref lista, ref ostrzezenia, ref projektForm);
            wniosek.OSekcjaE.Sprawdz(ref lista, ref ostrzezenia, ref sekcjaE);
            wniosek.OZalacznikiPrzedsiebiorstwa.Sprawdz(ref lista, ref ostrzezenia, ref zalacznik,"labelERR1");
            wniosek.OZalacznikiPozostale.Sprawdz(ref lista, ref ostrzezenia, ref zalacznik, "labelERR2");
            wniosek.OSekcjaJ.Sprawdz(ref lista, ref ostrzezenia, ref sekcjaJ);
            wniosek.OSekcjaI.Sprawdz(ref lista, ref ostrzezenia, ref sekcjaI);
            // The result is empty when no check fails; warnings never appear in it.
            return lista;
            
        }

        /// <summary>
        /// sprawdza dane wnioskodawcy
        /// </summary>
        private void SprawdzBeneficjenta(ref System.Collections.Generic.List<CError> lista, Type beneficjentForm)
        {
            // Each failed rule adds one CError built from a label key, the message, the message
            // prefixed with WNIOSKODAWCA: and the form type. The emptiness and format checks run
            // independently, so one field can add two entries under the same label.
            string str = "";
            if (OSekcjaA.OWnioskodawca.NAZWA == "")
            {
                str = "Brak nazwy wnioskodawcy";
                lista.Add(new CError("labelNAzwaWnioskodawcy", str, "WNIOSKODAWCA: "+str,beneficjentForm));
            }

            if (OSekcjaA.OWnioskodawca.FORMA == "")
            {
                str = "Brak formy prawnej wnioskodawcy";
                lista.Add(new CError("lblFormaPrawna", str, "WNIOSKODAWCA: "+str,beneficjentForm));
            }

            // One entry covers both numbers. It is added if either the phone or the fax is empty.
            if (OSekcjaA.OWnioskodawca.TEL == "" || OSekcjaA.OWnioskodawca.FAKS == "" )
            {
                str = "Brak numeru telefonu lub faksu";
                lista.Add(new CError("labelTelFaks", str, "WNIOSKODAWCA: " + str, beneficjentForm));
            }
            // Both numbers also go through Utils.CheckTelephone, even when one of them was already
            // reported as empty above.
            if (Utils.CheckTelephone(OSekcjaA.OWnioskodawca.TEL) == false || Utils.CheckTelephone(OSekcjaA.OWnioskodawca.FAKS) == false)
            {
                str = "Błedny numeru telefonu lub faksu";
                lista.Add(new CError("labelTelFaks", str, "WNIOSKODAWCA: " + str, beneficjentForm));
            }
            if (OSekcjaA.OWnioskodawca.EMAIL == "")
            {
                str = "Brak adresu email";
                lista.Add(new CError("labelemail", str, "WNIOSKODAWCA: "+str,beneficjentForm));
            }
            // The address format goes through Utils.CheckEmail, separately from the emptiness
            // check above.
            if (Utils.CheckEmail(OSekcjaA.OWnioskodawca.EMAIL) == false)
            {
                str = "Błedny adres email";
                lista.Add(new CError("labelemail", str, "WNIOSKODAWCA: "+str,beneficjentForm));
            }

            if (OSekcjaA.OWnioskodawca.DOKREJ == "")
            {
                str = "Brak numeru dokumentu rejestrowego";
                lista.Add(new CError("labeldokreja1", str, "WNIOSKODAWCA: "+str,beneficjentForm));
            }
            if (OSekcjaA.OWnioskodawca.NIP == "")
            {
                str = "Brak numeru NIP";
                lista.Add(new CError("labelNipRegon", str, "WNIOSKODAWCA: "+str,beneficjentForm));
            }
            // The NIP format goes through Utils.CheckNip. Its error shares the labelNipRegon label
            // with the NIP and REGON emptiness errors.
            if (Utils.CheckNip(OSekcjaA.OWnioskodawca.NIP)== false)
            {
                str = "Błedny numer NIP";
                lista.Add(new CError("labelNipRegon", str, "WNIOSKODAWCA: "+str,beneficjentForm));
            }

            // REGON is checked only for emptiness; no format check is run on it.
            if (OSekcjaA.OWnioskodawca.REGON == "")
            {
                str = "Brak numeru REGON";
                lista.Add(new CError("labelNipRegon", str, "WNIOSKODAWCA: "+str, beneficjentForm));
            }
            // The address object validates itself and appends to the same list, using the label
            // and prefix given here.
            OSekcjaA.OWnioskodawca.OAdres.Sprawdz(ref lista, "labelAdresWnioskodawcy", "WNIOSKODAWCA", beneficjentForm);
            // The correspondence party is checked only when A2_NIE_DOTYCZY is false.
            if (!OSekcjaA.A2_NIE_DOTYCZY)
            {
                SprawdzBeneficjentaKorespondencja(ref lista,beneficjentForm);
            }
            // Row numbers in the signatory messages start at 1 and follow list order. For example,
            // a third person without a name gives Brak imienia/nazwiska: wiersz 3.
            int nWier = 1;
            foreach (QuabeNor.CPodmiot data in OSekcjaA.OOsobyUpowaznioneDoPodpisania.SekcjaA_ListaPodmiotow)
            {
                // A name counts as missing when it is either empty or null. After the name and
                // position checks, each signatory's address is validated under labelErr.
                if (data.NAZWA == "" || data.NAZWA == null)
                {
                    str = "Brak imienia/nazwiska: wiersz " + nWier.ToString();
                    lista.Add(new CError("labelErr", str,"OSOBA (PODPISANIE UMOWY): "+ str,beneficjentForm));
                }
                if (Convert.ToString(data.STANOWISKO) == "")
                {
                    str = "Brak istanowiska: wiersz " + nWier.ToString();
                    lista.Add(new CError("labelErr", str, "OSOBA (PODPISANIE UMOWY):"+ str,beneficjentForm));
                }
                data.OAdres.Sprawdz(ref lista, "labelErr", "OSOBA (PODPISANIE UMOWY):",beneficjentForm);
                nWier++;
            }
        }

        private void SprawdzBeneficjentaKorespondencja(ref System.Collections.Generic.List<CError> lista, Type beneficjentForm)
        {
            // Repeats the emptiness checks for the correspondence party, using its own a2 label
            // keys. Unlike the main party, no phone, email or NIP format checks are run. The
            // address is checked with the WNIOSKODAWCA (KORESPONCENCJA) prefix.
            string str = "";
            if (OSekcjaA.OWnioskodawcaKorespondencja.NAZWA == "")
            {
                str = "Brak nazwy wnioskodawcy";
                lista.Add(new CError("labelnazwaa2", str, "WNIOSKODAWCA: " + str,beneficjentForm));
            }

            if (OSekcjaA.OWnioskodawcaKorespondencja.FORMA == "")
            {
                str = "Brak formy prawnej wnioskodawcy";
                lista.Add(new CError("labelformaprawnaa2", str, "WNIOSKODAWCA: " + str,beneficjentForm));
            }

            if (OSekcjaA.OWnioskodawcaKorespondencja.TEL == "" || OSekcjaA.OWnioskodawcaKorespondencja.FAKS == "")
            {
                str = "Brak numeru telefonu lub faksu";
                lista.Add(new CError("labeltelfaksa2", str, "WNIOSKODAWCA: " + str,beneficjentForm));
            }
            if (OSekcjaA.OWnioskodawcaKorespondencja.EMAIL == "")
            {
                str = "Brak adresu email";
                lista.Add(new CError("labelemaila2", str, "WNIOSKODAWCA: " + str,beneficjentForm));
            }

            if (OSekcjaA.OWnioskodawcaKorespondencja.DOKREJ == "")
            {
                str = "Brak numeru dokumentu rejestrowego";
                lista.Add(new CError("labeldokreja2", str, "WNIOSKODAWCA: " + str,beneficjentForm));
            }
            if (OSekcjaA.OWnioskodawcaKorespondencja.NIP == "")
            {
                str = "Brak numeru NIP";
                lista.Add(new CError("labelnipregona2", str, "WNIOSKODAWCA: " + str,beneficjentForm));
            }
            if (OSekcjaA.OWnioskodawcaKorespondencja.REGON == "")
            {
                str = "Brak numeru REGON";
                lista.Add(new CError("labelNipRegon", str, "WNIOSKODAWCA: " + str,beneficjentForm));
            }
            OSekcjaA.OWnioskodawcaKorespondencja.OAdres.Sprawdz(ref lista, "labeladresa2", "WNIOSKODAWCA (KORESPONCENCJA)",beneficjentForm);
           
        }

        /// <summary>
        /// załączniki dla projektów realizowanych przez przedsiębiorstwom
        /// </summary>
         [XmlElement(ElementName="ZALACZNIKI_DLA_PROJEKTOW_REALIZOWANYCH_PRZEZ_PRZEDSIEBIORSTWA")]
        public CZalacznikiLista OZalacznikiPrzedsiebiorstwa
        {
            get
            {
                // Created on first read, so Sprawdz can always call into the list. Serialising
                // also goes through this getter, so an empty list element is written when no list
                // was set.
                if (m_objZalacznikiProjPrzedsiebiorstwa == null)
                {
                    m_objZalacznikiProjPrzedsiebiorstwa = new CZalacznikiLista();
                }
               
                return m_objZalacznikiProjPrzedsiebiorstwa;
            }
            set { m_objZalacznikiProjPrzedsiebiorstwa = value; }
        }
        private CZalacznikiLista m_objZalacznikiProjPozostale;
        /// <summary>
        /// załączniki dla projektów beneficjentów innych niż przedsiębiorstwo
        /// </summary>
         [XmlElement(ElementName = "ZALACZNIKI_DLA_PROJEKTOW_POZOSTALYCH")]
        public CZalacznikiLista OZalacznikiPozostale
        {
            get
            {
                // Same on-demand creation as the enterprise list. Sprawdz validates this list
                // under the label labelERR2.
                if (m_objZalacznikiProjPozostale == null)
                {
                    m_objZalacznikiProjPozostale = new CZalacznikiLista();
                }
                 
                return m_objZalacznikiProjPozostale;
            }
            set { m_objZalacznikiProjPozostale = value; }
        }

        private CPrzygotowaniePomoc m_objPomocPrzyPrzygotowaniu;

         [XmlElement(ElementName = "POMOC_W_PRZYGOTOWANIU")]
        public CPrzygotowaniePomoc OPomocPrzyPrzygotowaniu
        {
            get
            {
                // Created on first read, so serialising always writes a POMOC_W_PRZYGOTOWANIU
                // element.
                if (m_objPomocPrzyPrzygotowaniu == null)
                {
                    m_objPomocPrzyPrzygotowaniu = new CPrzygotowaniePomoc();
                }
                return m_objPomocPrzyPrzygotowaniu;
            }
            set { m_objPomocPrzyPrzygotowaniu = value; }
        }

        private CSekcjaK m_objSekcjaK;
         [XmlElement(ElementName = "SEKCJA_K")]
        public CSekcjaK OSekcjaK
        {
            get
            {
                // Created on first read, which lets NormalizujNapisy call into section K without a
                // null check.
                if (m_objSekcjaK == null)
                {
                    m_objSekcjaK = new CSekcjaK();
                }
                return m_objSekcjaK;
            }
            set { m_objSekcjaK = value; }
        }
        /// <summary>
        /// Lista wierszy w sekcji J
        /// </summary>
        private List<CSekcjaJ_Wydatek> m_listCSekcjaJ_Wydatek;

        /// <summary>
        /// Lista wierszy w sekcji J
        /// </summary>
        [XmlIgnore()]
        public List<CSekcjaJ_Wydatek> SekcjaJ_Wydatki_Tabela1_1_A
        {
            // Table 1.1.A rows in display order: stage, task, category and quarter rows, with one
            // FLAGA_RAZEM summary row at the end. XmlSerializer skips this list, and
            // SekcjaJ_Wydatki2XML carries it instead.
            get
            {
                if (m_listCSekcjaJ_Wydatek == null)
                {
                    m_listCSekcjaJ_Wydatek = new List<CSekcjaJ_Wydatek>();
                }
                return m_listCSekcjaJ_Wydatek;
            }
            set
            {
                m_listCSekcjaJ_Wydatek = value;
            }
        }

        /// <summary>
        /// Lista wierszy w sekcji J
        /// </summary>
        [XmlElement(ElementName = "SEKCJA_J_WYDATEK")]
        public CSekcjaJ_Wydatek[] SekcjaJ_Wydatki2XML
        {
            get
            {
                // Serialising writes a snapshot array; changing that array does not change the
                // list.
                CSekcjaJ_Wydatek[] group = new CSekcjaJ_Wydatek[SekcjaJ_Wydatki_Tabela1_1_A.Count];
                SekcjaJ_Wydatki_Tabela1_1_A.CopyTo(group);
                return group;
            }
            set
            {
                // A null array leaves the list as it is. Otherwise the same list object is cleared
                // and refilled, so references to it held elsewhere stay valid. Each row gets
                // PARENT set to this form and NalezyDo set to this list, which rows built by the
                // serializer do not have until this point.
                if (value == null) return;
                CSekcjaJ_Wydatek[] grInvArray = value;
                SekcjaJ_Wydatki_Tabela1_1_A.Clear();
                foreach (CSekcjaJ_Wydatek loc_objCSekcjaJ_Wydatek in grInvArray)
                {
                    loc_objCSekcjaJ_Wydatek.PARENT = this;
                    SekcjaJ_Wydatki_Tabela1_1_A.Add(loc_objCSekcjaJ_Wydatek);
                    loc_objCSekcjaJ_Wydatek.NalezyDo = SekcjaJ_Wydatki_Tabela1_1_A;
                }
            }
        }

        /// <summary>
        /// Lista wierszy w sekcji J
        /// </summary>
        private List<CSekcjaJ_Wydatek> m_listCSekcjaJ_WydatekB;

        /// <summary>
        /// Lista wierszy w sekcji J
        /// </summary>
        [XmlIgnore()]
        public List<CSekcjaJ_Wydatek> SekcjaJ_Wydatki_Tabela1_1_B
        {
            // Table 1.1.B. It has the same row layout as 1.1.A and follows the same snapshot and
            // refill pattern, under the XML element SEKCJA_J_WYDATEKB.
            get
            {
                if (m_listCSekcjaJ_WydatekB == null)
                {
                    m_listCSekcjaJ_WydatekB = new List<CSekcjaJ_Wydatek>();
                }
                return m_listCSekcjaJ_WydatekB;
            }
            set
            {
                m_listCSekcjaJ_WydatekB = value;
            }
        }

        /// <summary>
        /// Lista wierszy w sekcji J
        /// </summary>
        [XmlElement(ElementName = "SEKCJA_J_WYDATEKB")]
        public CSekcjaJ_Wydatek[] SekcjaJ_WydatkiB2XML
        {
            get
            {
                CSekcjaJ_Wydatek[] group = new CSekcjaJ_Wydatek[SekcjaJ_Wydatki_Tabela1_1_B.Count];
                SekcjaJ_Wydatki_Tabela1_1_B.CopyTo(group);
                return group;
            }
            set
            {
                // As for 1.1.A, a null array is ignored. Otherwise the rows are relinked to this
                // form and to list 1.1.B.
                if (value == null) return;
                CSekcjaJ_Wydatek[] grInvArray = value;
                SekcjaJ_Wydatki_Tabela1_1_B.Clear();
                foreach (CSekcjaJ_Wydatek loc_objCSekcjaJ_Wydatek in grInvArray)
                {
                    loc_objCSekcjaJ_Wydatek.PARENT = this;
                    SekcjaJ_Wydatki_Tabela1_1_B.Add(loc_objCSekcjaJ_Wydatek);
                    loc_objCSekcjaJ_Wydatek.NalezyDo = SekcjaJ_Wydatki_Tabela1_1_B;
                }
            }
        }

        /// <summary>
        /// Lista wierszy w sekcji J
        /// </summary>
        private List<CSekcjaJ_Wydatek> m_listCSekcjaJ_WydatekAB;

        /// <summary>
        /// Lista wierszy w sekcji J
        /// </summary>
        [XmlIgnore()]
        public List<CSekcjaJ_Wydatek> SekcjaJ_Wydatki_Tabela1_1_SUMA
        {
            // Summary list for table 1.1. After Inicjuj it holds a single row captioned as the
            // 1.1.A + 1.1.B total, and funding table 2.1 compares against its last row.
            get
            {
                if (m_listCSekcjaJ_WydatekAB == null)
                {
                    m_listCSekcjaJ_WydatekAB = new List<CSekcjaJ_Wydatek>();
                }
                return m_listCSekcjaJ_WydatekAB;
            }
            set
            {
                m_listCSekcjaJ_WydatekAB = value;
            }
        }

        /// <summary>
        /// Lista wierszy w sekcji J
        /// </summary>
        [XmlElement(ElementName = "SEKCJA_J_WYDATEK_1_1_SUMA")]
        public CSekcjaJ_Wydatek[] SekcjaJ_Wydatki_AB_SUMA2XML
        {
            get
            {
                CSekcjaJ_Wydatek[] group = new CSekcjaJ_Wydatek[SekcjaJ_Wydatki_Tabela1_1_SUMA.Count];
                SekcjaJ_Wydatki_Tabela1_1_SUMA.CopyTo(group);
                return group;
            }
            set
            {
                // Refilling creates new row objects, so the funding table 2.1 binding needs
                // UstawWydatkiDoPorownania again to reach the new last row.
                if (value == null) return;
                CSekcjaJ_Wydatek[] grInvArray = value;
                SekcjaJ_Wydatki_Tabela1_1_SUMA.Clear();
                foreach (CSekcjaJ_Wydatek loc_objCSekcjaJ_Wydatek in grInvArray)
                {
                    loc_objCSekcjaJ_Wydatek.PARENT = this;
                    SekcjaJ_Wydatki_Tabela1_1_SUMA.Add(loc_objCSekcjaJ_Wydatek);
                    loc_objCSekcjaJ_Wydatek.NalezyDo = SekcjaJ_Wydatki_Tabela1_1_SUMA;
                }
            }
        }
        /// <summary>
        /// Lista wierszy w sekcji J
        /// </summary>
        private List<CSekcjaJ_Wydatek> m_listCSekcjaJ_Wydatek_1_2_A;

        /// <summary>
        /// Lista wierszy w sekcji J
        /// </summary>
        [XmlIgnore()]
        public List<CSekcjaJ_Wydatek> SekcjaJ_Wydatki_Tabela1_2_A
        {
            // Table 1.2.A. Stage and task rows are added to it alongside 1.1.A and 1.1.B, and it
            // is written as SEKCJA_J_WYDATEK_1_2_A.
            get
            {
                if (m_listCSekcjaJ_Wydatek_1_2_A == null)
                {
                    m_listCSekcjaJ_Wydatek_1_2_A = new List<CSekcjaJ_Wydatek>();
                }
                return m_listCSekcjaJ_Wydatek_1_2_A;
            }
            set
            {
                m_listCSekcjaJ_Wydatek_1_2_A = value;
            }
        }

        /// <summary>
        /// Lista wierszy w sekcji J
        /// </summary>
        [XmlElement(ElementName = "SEKCJA_J_WYDATEK_1_2_A")]
        public CSekcjaJ_Wydatek[] SekcjaJ_Wydatki_1_2_A_SUMA2XML
        {
            get
            {
                CSekcjaJ_Wydatek[] group = new CSekcjaJ_Wydatek[SekcjaJ_Wydatki_Tabela1_2_A.Count];
                SekcjaJ_Wydatki_Tabela1_2_A.CopyTo(group);
                return group;
            }
            set
            {
                if (value == null) return;
                CSekcjaJ_Wydatek[] grInvArray = value;
                SekcjaJ_Wydatki_Tabela1_2_A.Clear();
                foreach (CSekcjaJ_Wydatek loc_objCSekcjaJ_Wydatek in grInvArray)
                {
                    loc_objCSekcjaJ_Wydatek.PARENT = this;
                    SekcjaJ_Wydatki_Tabela1_2_A.Add(loc_objCSekcjaJ_Wydatek);
                    loc_objCSekcjaJ_Wydatek.NalezyDo = SekcjaJ_Wydatki_Tabela1_2_A;
                }
            }
        }
        /// <summary>
        /// Lista wierszy w sekcji J
        /// </summary>
        private List<CSekcjaJ_Wydatek> m_listCSekcjaJ_Wydatek_1_2_B;

        /// <summary>
        /// Lista wierszy w sekcji J
        /// </summary>
        [XmlIgnore()]
        public List<CSekcjaJ_Wydatek> SekcjaJ_Wydatki_Tabela1_2_B
        {
            // Table 1.2.B, kept in step with 1.2.A by the stage and task inserts and written as
            // SEKCJA_J_WYDATEK_1_2_B.
            get
            {
                if (m_listCSekcjaJ_Wydatek_1_2_B == null)
                {
                    m_listCSekcjaJ_Wydatek_1_2_B = new List<CSekcjaJ_Wydatek>();
                }
                return m_listCSekcjaJ_Wydatek_1_2_B;
            }
            set
            {
                m_listCSekcjaJ_Wydatek_1_2_B = value;
            }
        }

        /// <summary>
        /// Lista wierszy w sekcji J
        /// </summary>
        [XmlElement(ElementName = "SEKCJA_J_WYDATEK_1_2_B")]
        public CSekcjaJ_Wydatek[] SekcjaJ_Wydatki_1_2_B_2XML
        {
            get
            {
                CSekcjaJ_Wydatek[] group = new CSekcjaJ_Wydatek[SekcjaJ_Wydatki_Tabela1_2_B.Count];
                SekcjaJ_Wydatki_Tabela1_2_B.CopyTo(group);
                return group;
            }
            set
            {
                if (value == null) return;
                CSekcjaJ_Wydatek[] grInvArray = value;
                SekcjaJ_Wydatki_Tabela1_2_B.Clear();
                foreach (CSekcjaJ_Wydatek loc_objCSekcjaJ_Wydatek in grInvArray)
                {
                    loc_objCSekcjaJ_Wydatek.PARENT = this;
                    SekcjaJ_Wydatki_Tabela1_2_B.Add(loc_objCSekcjaJ_Wydatek);
                    loc_objCSekcjaJ_Wydatek.NalezyDo = SekcjaJ_Wydatki_Tabela1_2_B;
                }
            }
        }
        /// <summary>
        /// Lista wierszy w sekcji J
        /// </summary>
        private List<CSekcjaJ_Wydatek> m_listCSekcjaJ_Wydatek_1_2_SUMA;

        /// <summary>
        /// Lista wierszy w sekcji J
        /// </summary>
        [XmlIgnore()]
        public List<CSekcjaJ_Wydatek> SekcjaJ_Wydatki_Tabela1_2_SUMA
        {
            // Summary list for table 1.2. Its last row is the comparison row for funding table
            // 2.2, and Inicjuj captions it as the total of non-qualifying expenses.
            get
            {
                if (m_listCSekcjaJ_Wydatek_1_2_SUMA == null)
                {
                    m_listCSekcjaJ_Wydatek_1_2_SUMA = new List<CSekcjaJ_Wydatek>();
                }
                return m_listCSekcjaJ_Wydatek_1_2_SUMA;
            }
            set
            {
                m_listCSekcjaJ_Wydatek_1_2_SUMA = value;
            }
        }

        /// <summary>
        /// Lista wierszy w sekcji J
        /// </summary>
        [XmlElement(ElementName = "SEKCJA_J_WYDATEK_1_2_SUMA")]
        public CSekcjaJ_Wydatek[] SekcjaJ_Wydatki_1_2_SUMA_2XML
        {
            get
            {
                CSekcjaJ_Wydatek[] group = new CSekcjaJ_Wydatek[SekcjaJ_Wydatki_Tabela1_2_SUMA.Count];
                SekcjaJ_Wydatki_Tabela1_2_SUMA.CopyTo(group);
                return group;
            }
            set
            {
                if (value == null) return;
                CSekcjaJ_Wydatek[] grInvArray = value;
                SekcjaJ_Wydatki_Tabela1_2_SUMA.Clear();
                foreach (CSekcjaJ_Wydatek loc_objCSekcjaJ_Wydatek in grInvArray)
                {
                    loc_objCSekcjaJ_Wydatek.PARENT = this;
                    SekcjaJ_Wydatki_Tabela1_2_SUMA.Add(loc_objCSekcjaJ_Wydatek);
                    loc_objCSekcjaJ_Wydatek.NalezyDo = SekcjaJ_Wydatki_Tabela1_2_SUMA;
                }
            }
        }
        /// <summary>
        /// Lista wierszy w sekcji J
        /// </summary>
        private List<CSekcjaJ_Wydatek> m_listCSekcjaJ_Wydatek_1_3_SUMA;

        /// <summary>
        /// Lista wierszy w sekcji J
        /// </summary>
        [XmlIgnore()]
        public List<CSekcjaJ_Wydatek> SekcjaJ_Wydatki_Tabela1_3_SUMA
        {
            // Summary list for table 1.3. Its last row is the comparison row for funding table
            // 2.3, and Inicjuj captions it as the total project expenses.
            get
            {
                if (m_listCSekcjaJ_Wydatek_1_3_SUMA == null)
                {
                    m_listCSekcjaJ_Wydatek_1_3_SUMA = new List<CSekcjaJ_Wydatek>();
                }
                return m_listCSekcjaJ_Wydatek_1_3_SUMA;
            }
            set
            {
                m_listCSekcjaJ_Wydatek_1_3_SUMA = value;
            }
        }

        /// <summary>
        /// Lista wierszy w sekcji J
        /// </summary>
        [XmlElement(ElementName = "SEKCJA_J_WYDATEK_1_3_SUMA")]
        public CSekcjaJ_Wydatek[] SekcjaJ_Wydatki_1_3_SUMA_2XML
        {
            get
            {
                CSekcjaJ_Wydatek[] group = new CSekcjaJ_Wydatek[SekcjaJ_Wydatki_Tabela1_3_SUMA.Count];
                SekcjaJ_Wydatki_Tabela1_3_SUMA.CopyTo(group);
                return group;
            }
            set
            {
                if (value == null) return;
                CSekcjaJ_Wydatek[] grInvArray = value;
                SekcjaJ_Wydatki_Tabela1_3_SUMA.Clear();
                foreach (CSekcjaJ_Wydatek loc_objCSekcjaJ_Wydatek in grInvArray)
                {
                    loc_objCSekcjaJ_Wydatek.PARENT = this;
                    SekcjaJ_Wydatki_Tabela1_3_SUMA.Add(loc_objCSekcjaJ_Wydatek);
                    loc_objCSekcjaJ_Wydatek.NalezyDo = SekcjaJ_Wydatki_Tabela1_3_SUMA;
                }
            }
        }
        private CSekcjaJ m_objSekcjaJ;

        /// <summary>
        /// zbiorczy wydatków
        /// </summary>
        [XmlElement(ElementName="SEKCJA_J")]
        public CSekcjaJ OSekcjaJ
        {
            // Section J is created on first read; Inicjuj replaces it with a new object.
            get
            {
                if (m_objSekcjaJ == null)
                {
                    m_objSekcjaJ = new CSekcjaJ();
                }
                return m_objSekcjaJ;
            }
            set
            {
                m_objSekcjaJ = value;
            }
        }
        /// <summary>
        /// The three funding tables have no getter that creates them, so they stay null until
        /// Inicjuj or XML loading. Their setters assign PARENT on the incoming value, so setting
        /// null throws.
        /// </summary>
        private CSekcjaJ_ZrodlaFinansowaniaLista m_objTabela21;

        [XmlElement(ElementName = "SEKCJA_J_TABELA_21")]
        public CSekcjaJ_ZrodlaFinansowaniaLista OSekcjaJ_Tabela21
        {
            get { return m_objTabela21; }
            set 
            { 
                m_objTabela21 = value;
                m_objTabela21.PARENT = this;
            }
        }
        private CSekcjaJ_ZrodlaFinansowaniaLista m_objTabela22;

        [XmlElement(ElementName = "SEKCJA_J_TABELA_22")]
        public CSekcjaJ_ZrodlaFinansowaniaLista OSekcjaJ_Tabela22
        {
            get { return m_objTabela22; }
            set 
            { 
                m_objTabela22 = value;
                m_objTabela22.PARENT = this;
            }
        }
        private CSekcjaJ_ZrodlaFinansowaniaLista m_objTabela23;

        [XmlElement(ElementName = "SEKCJA_J_TABELA_23")]
        public CSekcjaJ_ZrodlaFinansowaniaLista OSekcjaJ_Tabela23
        {
            get
            {
                return m_objTabela23;
            }
            set
            {
                m_objTabela23 = value;
                m_objTabela23.PARENT = this;
            }
        }

        /// <summary>
        /// Szuka gdzie powinna byc dodana nowa kategoria
        /// </summary>
        /// <param name="wydatek_zaznaczony"></param>
        /// <returns></returns>
        public int SekcjaJ_Kategorie_SzukajGdzieDodac(CSekcjaJ_Wydatek wydatek_zaznaczony)
        {
            // Returns the position just past the selected row's block in 1.1.A. The scan starts
            // after the selected row and stops at the first task, stage or summary row. Example:
            // with rows [stage 0, task 1, category 2, quarters 3-6, task 7, sum 8] and the
            // category at 2 selected, the result is 7. When no such row follows it returns the
            // index after the selection. When the row is not in the list, IndexOf gives -1 and the
            // scan starts at 0.
            int nIndex = m_listCSekcjaJ_Wydatek.IndexOf(wydatek_zaznaczony);
            for (int i = nIndex + 1; i < m_listCSekcjaJ_Wydatek.Count; i++)
            {
                CSekcjaJ_Wydatek loc_objWydatek = m_listCSekcjaJ_Wydatek[i];
                if (loc_objWydatek.FLAGA_ZADANIE == true || loc_objWydatek.FLAGA_ETAP == true || loc_objWydatek.FLAGA_RAZEM == true)
                {
                    return i;
                }
            }
            return nIndex + 1;
        }

        /// <summary>
        /// Dodaje nowa kategorie
        /// </summary>
        public void SekcjaJ_Wydatki_Tabela1_1_A_Kategoria_Dodaj(CSekcjaJ_Wydatek zaznaczony)
        {
            // Adds a category header and its four quarter rows to 1.1.A. The insert point is found
            // first, the header goes there, the quarters take the next four positions, and then LP
            // numbers are rebuilt. Continuing the example, the header lands at 7, the quarters at
            // 8 to 11, and the next task moves to 12.
            int nIndex = SekcjaJ_Wydatki_Tabela1_1_A_SzukajGdzieDodac(zaznaczony);
            CSekcjaJ_Wydatek wydatek_kategoria_naglowek = SekcjaJ_Wydatki_Tabela1_1_A_DajNowaKategorie(zaznaczony);
            m_listCSekcjaJ_Wydatek.Insert(nIndex, wydatek_kategoria_naglowek);

            SekcjaJ_Wydatki_Tabela1_1_A_DajKolejneKwartaly(nIndex, wydatek_kategoria_naglowek);
            this.PrzenumerujWydatki(m_listCSekcjaJ_Wydatek);
        }

        /// <summary>
        /// Dodaje nowa kategorie
        /// </summary>
        public void SekcjaJ_Wydatki_Tabela1_1_Kategoria_Dodaj(List<CSekcjaJ_Wydatek> lista, CSekcjaJ_Wydatek zaznaczony, bool dodaj_kwartaly)
        {
            // Unlike the 1.1.A version, selecting a task puts the new category directly under it,
            // ahead of that task's existing categories. When dodaj_kwartaly is false, no quarter
            // rows are added and the header itself gets FLAGA_EDYTUJ_LATA, because
            // DajNowaKategorie receives the negated flag.
            int nIndex = SekcjaJ_Wydatki_Tabela1_1_SzukajGdzieDodac(lista, zaznaczony);
            CSekcjaJ_Wydatek wydatek_kategoria_naglowek = SekcjaJ_Wydatki_Tabela1_1_DajNowaKategorie(lista, zaznaczony, !dodaj_kwartaly);
            lista.Insert(nIndex, wydatek_kategoria_naglowek);
            if (dodaj_kwartaly)
            {
                this.SekcjaJ_Wydatki_Tabela1_1_DajKolejneKwartaly(lista, nIndex, wydatek_kategoria_naglowek);
            }
            this.PrzenumerujWydatki(lista);
        }

        private void SekcjaJ_Wydatki_Tabela1_1_A_DajKolejneKwartaly(int gdzie_dodac, CSekcjaJ_Wydatek wydatek_kategoria_naglowek)
        {
            this.SekcjaJ_Wydatki_Tabela1_1_DajKolejneKwartaly(m_listCSekcjaJ_Wydatek, gdzie_dodac, wydatek_kategoria_naglowek);
        }

        private void SekcjaJ_Wydatki_Tabela1_1_DajKolejneKwartaly(List<CSekcjaJ_Wydatek> lista, int gdzie_dodac, CSekcjaJ_Wydatek wydatek_kategoria_naglowek)
        {
            // Inserts four rows with KWARTAL 1 to 4 at positions gdzie_dodac + 1 to gdzie_dodac +
            // 4, right under the header already placed at gdzie_dodac. Each row gets a new GUID,
            // the year-editing flag, and the header's ID and task ID, which link it to its
            // category and task.
            for (int i = 1; i < 5; i++)
            {
                CSekcjaJ_Wydatek loc_objWydatek = new CSekcjaJ_Wydatek();
                loc_objWydatek.FLAGA_KWARTAL = true;
                loc_objWydatek.FLAGA_EDYTUJ_LATA = true;
                loc_objWydatek.KWARTAL = i;
                loc_objWydatek.PARENT = this;
                loc_objWydatek.NalezyDo = lista;
                loc_objWydatek.ID = Guid.NewGuid().ToString();
                loc_objWydatek.KATEGORIA_ID = wydatek_kategoria_naglowek.ID; //dodanie odniesienia do kategorii
                loc_objWydatek.ZADANIE_ID = wydatek_kategoria_naglowek.ZADANIE_ID; //dodanie odniesienia do zadania
                lista.Insert(gdzie_dodac + i, loc_objWydatek);
            }
        }

        private CSekcjaJ_Wydatek SekcjaJ_Wydatki_Tabela1_1_A_DajNowaKategorie(CSekcjaJ_Wydatek zaznaczony)
        {
            // The 1.1.A variant always builds a header with FLAGA_EDYTUJ_LATA false, since it
            // always adds quarter rows, and those carry the flag.
            return SekcjaJ_Wydatki_Tabela1_1_DajNowaKategorie(m_listCSekcjaJ_Wydatek, zaznaczony, false);
        }

        private CSekcjaJ_Wydatek SekcjaJ_Wydatki_Tabela1_1_DajNowaKategorie(List<CSekcjaJ_Wydatek> lista, CSekcjaJ_Wydatek zaznaczony, bool edytuj_lata)
        {
            // Builds a header row that is not yet placed: a new GUID, placeholder text, and links
            // to this form and to the list it will join. Its task link comes from the selected
            // row: a task row gives its own ID and a category row gives its ZADANIE_ID. Any other
            // selection leaves ZADANIE_ID as this code does not assign it.
            CSekcjaJ_Wydatek wydatek_kategoria_naglowek;
            wydatek_kategoria_naglowek = new CSekcjaJ_Wydatek();
            wydatek_kategoria_naglowek.PARENT = this;
            wydatek_kategoria_naglowek.NalezyDo = lista;
            wydatek_kategoria_naglowek.FLAGA_KATEGORIA = true;
            wydatek_kategoria_naglowek.FLAGA_EDYTUJ_LATA = edytuj_lata;
            wydatek_kategoria_naglowek.TRESC = "<kliknij aby uzupełnić>";
            System.Guid loc_objGuid = System.Guid.NewGuid();
            wydatek_kategoria_naglowek.ID = loc_objGuid.ToString();
            if (zaznaczony.FLAGA_ZADANIE == true)
            {
                wydatek_kategoria_naglowek.ZADANIE_ID = zaznaczony.ID; //dodanie odniesienia do zadania
            }
            if (zaznaczony.FLAGA_KATEGORIA == true)
            {
                wydatek_kategoria_naglowek.ZADANIE_ID = zaznaczony.ZADANIE_ID; //dodanie odniesienia do zadania
            }
            return wydatek_kategoria_naglowek;
        }

        /// <summary>
        /// Inicjuje dane w tabeli tab 1.1 Wydatki
        /// </summary>
        private void SekcjaJ_Wydatki_Tabela1_1_A_Inicjuj()
        {
            // Table 1.1.A gets its summary row captioned RAZEM.
            SekcjaJ_Wydatki_Tabela1_1_Inicjuj(SekcjaJ_Wydatki_Tabela1_1_A, "RAZEM");
        }

        /// <summary>
        /// Inicjuje dane w tabeli tab 1.1 Wydatki
        /// </summary>
        private void SekcjaJ_Wydatki_Tabela1_1_B_Inicjuj()
        {
            SekcjaJ_Wydatki_Tabela1_1_Inicjuj(SekcjaJ_Wydatki_Tabela1_1_B, "RAZEM");
        }

        private void SekcjaJ_Wydatki_Tabela1_1_AB_Inicjuj()
        {
            // The 1.1 summary list gets the row captioned as the total of 1.1.A and 1.1.B.
            SekcjaJ_Wydatki_Tabela1_1_Inicjuj(SekcjaJ_Wydatki_Tabela1_1_SUMA, "Razem wydatki kwalifikowalne (1.1.A + 1.1.B)");
        }

        private void SekcjaJ_Wydatki_Tabela1_1_Inicjuj(List<CSekcjaJ_Wydatek> lista, string opis)
        {
            // Appends one summary row with the given caption. Its FLAGA_RAZEM is what the insert
            // searches treat as the end of a table, so it marks the boundary for later rows.
            CSekcjaJ_Wydatek suma = new CSekcjaJ_Wydatek();
            suma.TRESC = opis;
            suma.FLAGA_RAZEM = true;
            suma.PARENT = this;
            lista.Add(suma);
            suma.NalezyDo = lista;
        }

        /// <summary>
        /// lista etapów
        /// </summary>
        private List<CSekcjaI_Etap> m_listCSekcjaI_Etap;

        /// <summary>
        /// lista etapów
        /// </summary>
        [XmlIgnore()]
        public List<CSekcjaI_Etap> SekcjaI_Etapy
        {
            get
            {
                if (m_listCSekcjaI_Etap == null)
                {
                    m_listCSekcjaI_Etap = new List<CSekcjaI_Etap>();
                }
                return m_listCSekcjaI_Etap;
            }
            set
            {
                m_listCSekcjaI_Etap = value;
            }
        }

        /// <summary>
        /// lista etapów
        /// </summary>
        [XmlElement(ElementName = "SEKCJA_I_ETAPY")]
        public CSekcjaI_Etap[] SekcjaI_Etapy2XML
        {
            get
            {
                CSekcjaI_Etap[] group = new CSekcjaI_Etap[SekcjaI_Etapy.Count];
                SekcjaI_Etapy.CopyTo(group);
                return group;
            }
            set
            {
                // A null array is ignored. Otherwise the list is cleared and refilled, and each
                // stage gets PARENT set to this form; unlike the expense rows, no list link is
                // set.
                if (value == null) return;
                CSekcjaI_Etap[] grInvArray = value;
                SekcjaI_Etapy.Clear();
                foreach (CSekcjaI_Etap loc_objCSekcjaI_Etap in grInvArray)
                {
                    loc_objCSekcjaI_Etap.PARENT = this;
                    SekcjaI_Etapy.Add(loc_objCSekcjaI_Etap);
                }
            }
        }

        #region OP

        /// <summary>
        /// lista planowanych działań
        /// </summary>
        private List<CsekcjaI_Zadanie> m_listCsekcjaI_Zadanie;

        /// <summary>
        /// lista planowanych działań
        /// </summary>
        [XmlIgnore()]
        public List<CsekcjaI_Zadanie> SekcjaI_Zadania
        {
            get
            {
                if (m_listCsekcjaI_Zadanie == null)
                {
                    m_listCsekcjaI_Zadanie = new List<CsekcjaI_Zadanie>();
                }
                return m_listCsekcjaI_Zadanie;
            }
            set
            {
                m_listCsekcjaI_Zadanie = value;
            }
        }

        /// <summary>
        /// lista planowanych działań
        /// </summary>
        [XmlElement(ElementName = "SEKCJA_I_ZADANIA")]
        public CsekcjaI_Zadanie[] SekcjaI_Zadania2XML
        {
            get
            {
                CsekcjaI_Zadanie[] group = new CsekcjaI_Zadanie[SekcjaI_Zadania.Count];
                SekcjaI_Zadania.CopyTo(group);
                return group;
            }
            set
            {
                // Same rebuild as the stage list: a null array is ignored, otherwise the rows are
                // replaced and linked to this form through PARENT.
                if (value == null) return;
                CsekcjaI_Zadanie[] grInvArray = value;
                SekcjaI_Zadania.Clear();
                foreach (CsekcjaI_Zadanie loc_objCSeka in grInvArray)
                {
                    loc_objCSeka.PARENT = this;
                    SekcjaI_Zadania.Add(loc_objCSeka);
                }
            }
        }

        private CSekcjaI m_objSekcjaI;

        [XmlElement(ElementName="SEKCJA_I")]
        public CSekcjaI OSekcjaI
        {
            get
            {
                return m_objSekcjaI;
            }
            set
            {
                m_objSekcjaI = value;
            }
        }

        [XmlIgnore]
        public string SUMA_DZIALANIA_NETTO
        {
            get
            {
               
                // Adds KOLUMNA4_NETTO of task rows only; the stage rows in the same list are
                // skipped. The total is returned as text through decimal.ToString, which uses the
                // current culture. For example, tasks of 100.50 and 200 give 300.50, shown as
                // 300,50 under a Polish culture.
                decimal nNetto = new decimal(0);
                foreach (CsekcjaI_Zadanie loc_objOP in SekcjaI_Zadania)
                {
                    if (loc_objOP.FLAGA_ZADANIE)
                        nNetto += Convert.ToDecimal(loc_objOP.KOLUMNA4_NETTO);
                }
                return nNetto.ToString();
            }
        }

        [XmlIgnore]
        public string SUMA_DZIALANIA_BRUTTO
        {
            get
            {
                // Same rule for gross amounts: only task rows count, and KOLUMNA6_BRUTTO is
                // summed.
                decimal nBrutto = new decimal(0);
                foreach (CsekcjaI_Zadanie loc_objOP in SekcjaI_Zadania)
                {
                    if (loc_objOP.FLAGA_ZADANIE)
                        nBrutto += Convert.ToDecimal(loc_objOP.KOLUMNA6_BRUTTO);
                }
                return nBrutto.ToString();
            }
        }
        [XmlIgnore]
        public string SUMA_DZIALANIA_VAT
        {
            get
            {

                // Same rule for VAT amounts from KOLUMNA7_VAT.
                decimal nVat = new decimal(0);
                foreach (CsekcjaI_Zadanie loc_objOP in SekcjaI_Zadania)
                {
                    if (loc_objOP.FLAGA_ZADANIE)
                        nVat += Convert.ToDecimal(loc_objOP.KOLUMNA7_VAT);
                }
                return nVat.ToString();
            }   
        }
        [XmlIgnore]
        public string SUMA_DZIALANIA_KWAL
        {
            get
            {

                // Same rule for qualifying amounts from KOLUMNA8_KWAL.
                decimal nVat = new decimal(0);
                foreach (CsekcjaI_Zadanie loc_objOP in SekcjaI_Zadania)
                {
                    if (loc_objOP.FLAGA_ZADANIE)
                        nVat += Convert.ToDecimal(loc_objOP.KOLUMNA8_KWAL);
                }
                return nVat.ToString();
            }
        }
        #endregion OP

        /// <summary>
        /// tworzy nowy etap dla sekcji i
        /// </summary>
        public CSekcjaI_Etap SekcjaI_Etapy_UtworzNowy()
        {
            // Builds a stage with a new GUID but adds it nowhere. SekcjaI_Etapy_Dodaj places it
            // and creates its rows in the other tables under the same ID.
            CSekcjaI_Etap nowy_etap = new CSekcjaI_Etap();
            nowy_etap.PARENT = this;
            Guid guid = System.Guid.NewGuid();
            nowy_etap.ID = guid.ToString();
            nowy_etap.PARENT = this;
            return nowy_etap;
        }

        /// <summary>
        /// dodaje nowy etap za zaznaczonym lub wstawia do pustej listy lub na koniec
        /// </summary>
        /// <param name="nowy"></param>
        public void SekcjaI_Etapy_Dodaj(CSekcjaI_Etap nowy, CSekcjaI_Etap zaznaczony)
        {
            // With no selection the stage goes to the end of the list; otherwise it goes right
            // after the selected stage. Stage numbers are then rebuilt from list positions.
            if(zaznaczony==null)
                SekcjaI_Etapy.Add(nowy);
            else
                SekcjaI_Etapy.Insert(SekcjaI_Etapy.IndexOf(zaznaczony)+1,nowy);
            PrzenumerujEtapy();
            //sekcja I druga tabela -etapy
            CsekcjaI_Zadanie loc_objZadanieEtap = new CsekcjaI_Zadanie();
            // A matching stage row goes into the task list with the stage's ID.
            // SekcjaI_Zadania_SzukajPoID and the expense lookups find it by that ID.
            loc_objZadanieEtap.PARENT = this;
            loc_objZadanieEtap.ID = nowy.ID;
            loc_objZadanieEtap.FLAGA_ETAP = true;
            if (zaznaczony == null)
            {
                SekcjaI_Zadania.Add(loc_objZadanieEtap);
            }
            else
            {
                // The selected stage's row in the task list is found by ID. The new row goes
                // before the next stage row, or at the end, so it follows all tasks of the
                // selected stage. Example: in [stage1, task1.1, task1.2, stage2] with stage1
                // selected, the index is 3.
                CsekcjaI_Zadanie loc_objZadanieZaznaczony = SekcjaI_Zadania_SzukajPoID(zaznaczony.ID);
                int nIndex = SekcjaI_Zadania_SzukajGdzieDodac(loc_objZadanieZaznaczony);
                m_listCsekcjaI_Zadanie.Insert(nIndex, loc_objZadanieEtap);
            }
            // Renumbers the task list only after the stage row is in place, so the new stage and
            // every later stage get their new numbers.
            PrzenumerujZadania();
                
            //3 wydatki - tabela 1 - etapy
            CSekcjaJ_Wydatek loc_objNowyWydatek = new CSekcjaJ_Wydatek();
            loc_objNowyWydatek.PARENT = this; 
            loc_objNowyWydatek.NalezyDo = this.SekcjaJ_Wydatki_Tabela1_1_A;
            loc_objNowyWydatek.ID = nowy.ID;//nowego czyli etapu
            loc_objNowyWydatek.FLAGA_ETAP = true;
            // Without a selection the new row goes at Count - 1, just before the summary row added
            // by Inicjuj. On a list with no rows Count - 1 is -1 and Insert throws
            // ArgumentOutOfRangeException.
            if (zaznaczony == null)
            {
                //jezeli brak etapow to dodajemy na koniec listy ale przed sume
                SekcjaJ_Wydatki_Tabela1_1_A.Insert(SekcjaJ_Wydatki_Tabela1_1_A.Count - 1, loc_objNowyWydatek);
            }
            else
            {
                // With a selection the new stage row goes before the next stage or summary row
                // after the selected stage. It therefore follows that stage's tasks, categories
                // and quarters, which are all passed over.
                CSekcjaJ_Wydatek loc_objWydatekZaznaczony = SekcjaJ_Wydatki_Tabela1_1_A_SzukajPoID(zaznaczony.ID);
                int nIndex = SekcjaJ_Wydatki_SzukajKoncaEtapu(SekcjaJ_Wydatki_Tabela1_1_A, loc_objWydatekZaznaczony);
                SekcjaJ_Wydatki_Tabela1_1_A.Insert(nIndex, loc_objNowyWydatek);
            }
            //tabela 1.1.B
            CSekcjaJ_Wydatek loc_objNowyWydatekB = new CSekcjaJ_Wydatek();
            // The same placement is repeated for tables 1.1.B, 1.2.A and 1.2.B, each looked up in
            // its own list. The SUMA and 1.3 lists get no stage rows.
            loc_objNowyWydatekB.PARENT = this;
            loc_objNowyWydatekB.NalezyDo = this.SekcjaJ_Wydatki_Tabela1_1_B;
            loc_objNowyWydatekB.ID = nowy.ID;//nowego czyli etapu
            loc_objNowyWydatekB.FLAGA_ETAP = true;
            if (zaznaczony == null)
            {
                //jezeli brak etapow to dodajemy na koniec listy ale przed sume
                SekcjaJ_Wydatki_Tabela1_1_B.Insert(SekcjaJ_Wydatki_Tabela1_1_B.Count - 1, loc_objNowyWydatekB);
            }
            else
            {
                CSekcjaJ_Wydatek loc_objWydatekZaznaczony = this.SekcjaJ_Wydatki_Tabela1_1_SzukajPoID(this.m_listCSekcjaJ_WydatekB, zaznaczony.ID);
                int nIndex = SekcjaJ_Wydatki_SzukajKoncaEtapu(this.m_listCSekcjaJ_WydatekB, loc_objWydatekZaznaczony);
                SekcjaJ_Wydatki_Tabela1_1_B.Insert(nIndex, loc_objNowyWydatekB);
            }
            
            //tabela 1.2.A
            CSekcjaJ_Wydatek loc_objNowyWydatek121 = new CSekcjaJ_Wydatek();
            loc_objNowyWydatek121.PARENT = this;
            loc_objNowyWydatek121.NalezyDo = this.SekcjaJ_Wydatki_Tabela1_2_A;
            loc_objNowyWydatek121.ID = nowy.ID;//nowego czyli etapu
            loc_objNowyWydatek121.FLAGA_ETAP = true;
            if (zaznaczony == null)
            {
                //jezeli brak etapow to dodajemy na koniec listy ale przed sume
                SekcjaJ_Wydatki_Tabela1_2_A.Insert(SekcjaJ_Wydatki_Tabela1_2_A.Count - 1, loc_objNowyWydatek121);
            }
            else
            {
                CSekcjaJ_Wydatek loc_objWydatekZaznaczony = this.SekcjaJ_Wydatki_Tabela1_1_SzukajPoID(this.m_listCSekcjaJ_Wydatek_1_2_A, zaznaczony.ID);
                int nIndex = this.SekcjaJ_Wydatki_SzukajKoncaEtapu(this.m_listCSekcjaJ_Wydatek_1_2_A, loc_objWydatekZaznaczony);
                SekcjaJ_Wydatki_Tabela1_2_A.Insert(nIndex, loc_objNowyWydatek121);
            }
           
            //tabela 1.2.B
            CSekcjaJ_Wydatek loc_objNowyWydatek121B = new CSekcjaJ_Wydatek();
            loc_objNowyWydatek121B.PARENT = this;
            loc_objNowyWydatek121B.NalezyDo = this.SekcjaJ_Wydatki_Tabela1_2_B;
            loc_objNowyWydatek121B.ID = nowy.ID;//nowego czyli etapu
            loc_objNowyWydatek121B.FLAGA_ETAP = true;
            if (zaznaczony == null)
            {
                //jezeli brak etapow to dodajemy na koniec listy ale przed sume
                SekcjaJ_Wydatki_Tabela1_2_B.Insert(SekcjaJ_Wydatki_Tabela1_2_B.Count - 1, loc_objNowyWydatek121B);
            }
            else
            {
                CSekcjaJ_Wydatek loc_objWydatekZaznaczony = this.SekcjaJ_Wydatki_Tabela1_1_SzukajPoID(this.m_listCSekcjaJ_Wydatek_1_2_B, zaznaczony.ID);
                int nIndex = this.SekcjaJ_Wydatki_SzukajKoncaEtapu(this.m_listCSekcjaJ_Wydatek_1_2_B, loc_objWydatekZaznaczony);
                SekcjaJ_Wydatki_Tabela1_2_B.Insert(nIndex, loc_objNowyWydatek121B);
            }
            // All four edited tables are renumbered once, after every insert is done.
            PrzenumerujWydatki();
        }

        /// <summary>
        /// Covers 1.1.A, 1.1.B, 1.2.A and 1.2.B; the SUMA lists are not renumbered here.
        /// </summary>
        private void PrzenumerujWydatki()
        {
            PrzenumerujWydatki(SekcjaJ_Wydatki_Tabela1_1_A);
            PrzenumerujWydatki(SekcjaJ_Wydatki_Tabela1_1_B);
            PrzenumerujWydatki(this.SekcjaJ_Wydatki_Tabela1_2_A);
            PrzenumerujWydatki(this.SekcjaJ_Wydatki_Tabela1_2_B);
        }

        private void PrzenumerujWydatki(List<CSekcjaJ_Wydatek> list)
        {
            // Builds LP in one pass using counters. Stage rows get 1, 2 and so on, task rows get
            // stage.task, and category rows get stage.task.category; quarter and summary rows keep
            // their LP. Example: [stage, task, cat, cat, task, cat, stage] gives 1, 1.1, 1.1.1,
            // 1.1.2, 1.2, 1.2.1, 2. Rows before any stage use 0, so a first task gives 0.1, and a
            // category directly under a stage gives 1.0.1.
            int nIndexEtap = 0;
            int nIndexZadanie = 0;
            int nIndexKategoria = 1;
            foreach (CSekcjaJ_Wydatek wydatek in list)
            {
                if (wydatek.FLAGA_ETAP == true)
                {
                    wydatek.LP = Convert.ToString(nIndexEtap + 1);
                    nIndexEtap++;
                    nIndexKategoria = 1;
                    nIndexZadanie = 0;
                }
                if (wydatek.FLAGA_ZADANIE == true)
                {
                    wydatek.LP = nIndexEtap + "." + (nIndexZadanie + 1);
                    nIndexZadanie++;
                    nIndexKategoria = 1;

                }
                if (wydatek.FLAGA_KATEGORIA == true)
                {
                    wydatek.LP = nIndexEtap + "."  + nIndexZadanie + "."  + nIndexKategoria;
                    nIndexKategoria++;
                }
            }
        }

        private void PrzenumerujZadania()
        {
            // Same counters without categories. Example: [stage, task, task, stage, task] gives 1,
            // 1.1, 1.2, 2, 2.1. The field is read directly, so the list must already exist.
            int nIndexEtap = 0;
            int nIndexZadanie = 0;
            foreach (CsekcjaI_Zadanie zadanie in m_listCsekcjaI_Zadanie)
            {
                if (zadanie.FLAGA_ETAP == true)
                {
                    zadanie.LP = Convert.ToString(nIndexEtap + 1);
                    nIndexEtap++;
                    nIndexZadanie = 0;
                }
                if (zadanie.FLAGA_ZADANIE == true)
                {
                    zadanie.LP = nIndexEtap + "." + (nIndexZadanie + 1);
                    nIndexZadanie++;
                }
            }
        }

        private void PrzenumerujEtapy()
        {
            // LP is the 1-based position found by IndexOf, for example the third stage gets 3. The
            // field is read directly; when this runs from SekcjaI_Etapy_Dodaj, the SekcjaI_Etapy
            // getter has already created it.
            foreach (CSekcjaI_Etap etap in m_listCSekcjaI_Etap)//liczby w Lp
            {
                etap.LP = Convert.ToString(m_listCSekcjaI_Etap.IndexOf(etap) + 1);
            }
        }

        private int SekcjaJ_Wydatki_Tabela1_1_A_SzukajGdzieDodac(CSekcjaJ_Wydatek wydatek_zaznaczony)
        {
            // Same search as the public SekcjaJ_Kategorie_SzukajGdzieDodac, including the scan
            // from 0 when the selection is missing. Both read the 1.1.A field directly.
            int nIndex = m_listCSekcjaJ_Wydatek.IndexOf(wydatek_zaznaczony);
            for (int i = nIndex + 1; i < m_listCSekcjaJ_Wydatek.Count; i++)
            {
                CSekcjaJ_Wydatek loc_objWydatek = m_listCSekcjaJ_Wydatek[i];
                if (loc_objWydatek.FLAGA_ZADANIE == true || loc_objWydatek.FLAGA_ETAP == true || loc_objWydatek.FLAGA_RAZEM == true)
                {
                    return i;
                }
            }
            return nIndex + 1;
        }

        private int SekcjaJ_Wydatki_Tabela1_1_SzukajGdzieDodac(List<CSekcjaJ_Wydatek> gdzie_szukac, CSekcjaJ_Wydatek wydatek_zaznaczony)
        {
            // A selected task returns the slot right after it, so the new category comes first
            // under that task. Any other selection scans to the next task, stage or summary row.
            if (wydatek_zaznaczony.FLAGA_ZADANIE == true)
                return gdzie_szukac.IndexOf(wydatek_zaznaczony) + 1;
            int nIndex = gdzie_szukac.IndexOf(wydatek_zaznaczony);
            for (int i = nIndex + 1; i < gdzie_szukac.Count; i++)
            {
                CSekcjaJ_Wydatek loc_objWydatek = gdzie_szukac[i];
                if (loc_objWydatek.FLAGA_ZADANIE == true || loc_objWydatek.FLAGA_ETAP == true || loc_objWydatek.FLAGA_RAZEM == true)
                {
                    return i;
                }
            }
            return nIndex + 1;
        }

        /// <summary>
        /// miejsce nowego etapu: za wierszami zaznaczonego etapu (przed kolejnym etapem lub sumą)
        /// </summary>
        private int SekcjaJ_Wydatki_SzukajKoncaEtapu(List<CSekcjaJ_Wydatek> gdzie_szukac, CSekcjaJ_Wydatek etap_zaznaczony)
        {
            // Stops only at the next stage or summary row, passing over tasks, categories and
            // quarters. Example: [stage 0, task 1, cat 2, stage 3] with stage 0 gives 3. When
            // neither kind of row follows, the result is Count.
            for (int i = gdzie_szukac.IndexOf(etap_zaznaczony) + 1; i < gdzie_szukac.Count; i++)
            {
                if (gdzie_szukac[i].FLAGA_ETAP == true || gdzie_szukac[i].FLAGA_RAZEM == true)
                    return i;
            }
            return gdzie_szukac.Count;
        }

        /// <summary>
        /// miejsce nowego zadania: za wierszami zaznaczonego wiersza (przed kolejnym zadaniem, etapem lub sumą)
        /// </summary>
        private int SekcjaJ_Wydatki_SzukajKoncaZadania(List<CSekcjaJ_Wydatek> gdzie_szukac, CSekcjaJ_Wydatek wydatek_zaznaczony)
        {
            // Stops at the next task, stage or summary row, so a new task lands after the selected
            // row's categories and quarters. When none follows, the result is the index after the
            // selection.
            int nIndex = gdzie_szukac.IndexOf(wydatek_zaznaczony);
            for (int i = nIndex + 1; i < gdzie_szukac.Count; i++)
            {
                if (gdzie_szukac[i].FLAGA_ZADANIE == true || gdzie_szukac[i].FLAGA_ETAP == true || gdzie_szukac[i].FLAGA_RAZEM == true)
                    return i;
            }
            return nIndex + 1;
        }

        /// <summary>
        /// szuka wiersza o podanym ID w tabeli 1.1.A
        /// </summary>
        public CSekcjaJ_Wydatek SekcjaJ_Wydatki_Tabela1_1_A_SzukajPoID(string p)
        {
            // Searches 1.1.A through the field, so 1.1.A must already have been created.
            return SekcjaJ_Wydatki_Tabela1_1_SzukajPoID(m_listCSekcjaJ_Wydatek, p);
        }

        public CSekcjaJ_Wydatek SekcjaJ_Wydatki_Tabela1_1_SzukajPoID(List<CSekcjaJ_Wydatek> gdzie_szukac, string id)
        {
            foreach (CSekcjaJ_Wydatek wydatek in gdzie_szukac)
            {
                if (wydatek.ID == id)
                    return wydatek;
            }
            return null;
        }

        public CSekcjaJ_Wydatek SekcjaJ_Wydatki_Tabela1_1_A_SzukajZadaniaPoID(string p)
        {
            // Like the lookup above, but only rows flagged as tasks can match, so a stage row with
            // the same ID is skipped.
            foreach (CSekcjaJ_Wydatek wydatek in m_listCSekcjaJ_Wydatek)
            {
                if ((wydatek.ID == p) && (wydatek.FLAGA_ZADANIE))
                    return wydatek;
            }
            return null;
        }

        private int SekcjaI_Zadania_SzukajGdzieDodac(CsekcjaI_Zadanie zadanie_zaznaczone)
        {
            // The new stage row goes before the next stage row after the selected one, or at Count
            // when the selected stage is last.
            int nIndex = m_listCsekcjaI_Zadanie.IndexOf(zadanie_zaznaczone);
            for (int i = nIndex + 1; i < m_listCsekcjaI_Zadanie.Count; i++)
            {
                CsekcjaI_Zadanie loc_objZadanie = m_listCsekcjaI_Zadanie[i];
                if (loc_objZadanie.FLAGA_ETAP == true)
                {
                    return i;
                }
            }
            return m_listCsekcjaI_Zadanie.Count;
        }

        public CsekcjaI_Zadanie SekcjaI_Zadania_SzukajPoID(string p)
        {
            // Only stage rows match: the ID must agree and FLAGA_ETAP must be set. A task ID
            // therefore returns null.
            foreach (CsekcjaI_Zadanie zadanie in m_listCsekcjaI_Zadanie)
            {
                if ((zadanie.ID == p) && (zadanie.FLAGA_ETAP == true))
                    return zadanie;
            }
            return null;
        }

        /// <summary>
        /// zwraca etap dla danego zadnia jezeli parent jest zadaniem lub etapem to zwraca parent
        /// </summary>
        /// <param name="zaznaczone"></param>
        /// <returns></returns>
        public CsekcjaI_Zadanie SekcjaI_Zadania_EtapDla(CsekcjaI_Zadanie zaznaczone)
        {
            // A stage row is returned as it is. For a task, its ETAP_ID is looked up among stage
            // rows, giving null when no stage has that ID.
            if (zaznaczone.FLAGA_ETAP == true)
            {
                return zaznaczone;
            }
            return SekcjaI_Zadania_SzukajPoID(zaznaczone.ETAP_ID);
        }

        public CsekcjaI_Zadanie SekcjaI_Zadania_UtworzNoweDla(CsekcjaI_Zadanie etap)
        {
            // Builds a task with a new GUID and ETAP_ID set to the given stage's ID, but does not
            // insert it. SekcjaI_Zadania_Dodaj places it.
            CsekcjaI_Zadanie nowe = new CsekcjaI_Zadanie();
            nowe.PARENT = this;
            nowe.FLAGA_ZADANIE = true;
            Guid guid = System.Guid.NewGuid();
            nowe.ID = guid.ToString();
            nowe.ETAP_ID = etap.ID;
            return nowe;
        }

        public void SekcjaI_Zadania_Dodaj(CsekcjaI_Zadanie nowe, CsekcjaI_Zadanie zaznaczone, CsekcjaI_Zadanie etap_dla_zaznaczonego)
        {
            // The new task goes right after the selected row in the task list, whether that row is
            // the stage itself or one of its tasks, and the list is renumbered.
            m_listCsekcjaI_Zadanie.Insert(m_listCsekcjaI_Zadanie.IndexOf(zaznaczone) + 1, nowe);
            PrzenumerujZadania();

            //3 wydatki - tabela 1 - zadania
            CSekcjaJ_Wydatek loc_objZaznaczony = SekcjaJ_Wydatki_Tabela1_1_A_SzukajPoID(zaznaczone.ID);
            int nIndex = SekcjaJ_Wydatki_Tabela1_1_A_SzukajGdzieDodac(loc_objZaznaczony);
            CSekcjaJ_Wydatek loc_objNowy = SekcjaJ_Wydatki_Tabela1_1_A_UtworzNowyDlaZadania(nowe);
            SekcjaJ_Wydatki_Tabela1_1_A.Insert(nIndex, loc_objNowy);
            PrzenumerujWydatki(SekcjaJ_Wydatki_Tabela1_1_A);

            //3 wydatki - tabela 1.1.B - zadania
            CSekcjaJ_Wydatek loc_objZaznaczonyB = SekcjaJ_Wydatki_Tabela1_1_SzukajPoID(m_listCSekcjaJ_WydatekB, zaznaczone.ID);
            int nIndexB = SekcjaJ_Wydatki_SzukajKoncaZadania(m_listCSekcjaJ_WydatekB, loc_objZaznaczonyB);
            CSekcjaJ_Wydatek loc_objNowyB = SekcjaJ_Wydatki_Tabela1_1_B_UtworzNowyDlaZadania(nowe);
            SekcjaJ_Wydatki_Tabela1_1_B.Insert(nIndexB, loc_objNowyB);
            PrzenumerujWydatki(SekcjaJ_Wydatki_Tabela1_1_B);

            //3 wydatki - tabela 1.2.a - zadania
            CSekcjaJ_Wydatek loc_objZaznaczony1_2A = SekcjaJ_Wydatki_Tabela1_1_SzukajPoID(m_listCSekcjaJ_Wydatek_1_2_A, zaznaczone.ID);
            int nIndexA = SekcjaJ_Wydatki_SzukajKoncaZadania(m_listCSekcjaJ_Wydatek_1_2_A, loc_objZaznaczony1_2A);
            CSekcjaJ_Wydatek loc_objNowy1_2A = SekcjaJ_Wydatki_Tabela1_X_UtworzNowyDlaZadania(m_listCSekcjaJ_Wydatek_1_2_A, nowe);
            m_listCSekcjaJ_Wydatek_1_2_A.Insert(nIndexA, loc_objNowy1_2A);
            PrzenumerujWydatki(m_listCSekcjaJ_Wydatek_1_2_A);


            //3 wydatki - tabela 1.2.b - zadania
            CSekcjaJ_Wydatek loc_objZaznaczony1_2B = SekcjaJ_Wydatki_Tabela1_1_SzukajPoID(m_listCSekcjaJ_Wydatek_1_2_B, zaznaczone.ID);
            int loc_nIndexB = SekcjaJ_Wydatki_SzukajKoncaZadania(m_listCSekcjaJ_Wydatek_1_2_B, loc_objZaznaczony1_2B);
            CSekcjaJ_Wydatek loc_objNowy1_2B = SekcjaJ_Wydatki_Tabela1_X_UtworzNowyDlaZadania(m_listCSekcjaJ_Wydatek_1_2_B, nowe);
            m_listCSekcjaJ_Wydatek_1_2_B.Insert(loc_nIndexB, loc_objNowy1_2B);
            PrzenumerujWydatki(m_listCSekcjaJ_Wydatek_1_2_B);
        }

        private CSekcjaJ_Wydatek SekcjaJ_Wydatki_Tabela1_1_A_UtworzNowyDlaZadania(CsekcjaI_Zadanie zadanie)
        {
            return SekcjaJ_Wydatki_Tabela1_X_UtworzNowyDlaZadania(m_listCSekcjaJ_Wydatek, zadanie);
        }

        private CSekcjaJ_Wydatek SekcjaJ_Wydatki_Tabela1_1_B_UtworzNowyDlaZadania(CsekcjaI_Zadanie zadanie)
        {
            return SekcjaJ_Wydatki_Tabela1_X_UtworzNowyDlaZadania(m_listCSekcjaJ_WydatekB, zadanie);
        }

        private CSekcjaJ_Wydatek SekcjaJ_Wydatki_Tabela1_X_UtworzNowyDlaZadania(List<CSekcjaJ_Wydatek> lista,  CsekcjaI_Zadanie zadanie)
        {
            // Builds a task row that takes the task's ID and ETAP_ID, so lookups by ID in any
            // expense table find it. It is linked to the given list but not inserted.
            CSekcjaJ_Wydatek loc_objWydatek = new CSekcjaJ_Wydatek();
            loc_objWydatek.PARENT = this;
            loc_objWydatek.NalezyDo = lista;
            loc_objWydatek.FLAGA_ZADANIE = true;
            loc_objWydatek.ID = zadanie.ID;
            loc_objWydatek.ETAP_ID = zadanie.ETAP_ID;
            return loc_objWydatek;
        }

        #region OS Tabela wskaznikow w sekcji H

        /// <summary>
        /// The section H indicator lists have no on-demand creation; they are null until Inicjuj or
        /// XML loading.
        /// </summary>
        private CSekcjaH_WskaznikiLista m_objSekcjaH_WskaznikiPlanowanychProduktow;
         [XmlElement(ElementName="SEKCJA_H_WSKAZNIKI_PLANOWANYCH_PRODUKTOW")]
        public CSekcjaH_WskaznikiLista OSekcjaH_WskaznikiPlanowanychProduktow
        {
            get { return m_objSekcjaH_WskaznikiPlanowanychProduktow; }
            set { m_objSekcjaH_WskaznikiPlanowanychProduktow = value; }
        }
        private CSekcjaH_WskaznikiLista m_objSekcjaH_WskaznikiPlanowanychRezultatow;
        [XmlElement(ElementName="SEKCJA_H_WSKAZNIKI_PLANOWANYCH_REZULTATOW")]
        public CSekcjaH_WskaznikiLista OSekcjaH_WskaznikiPlanowanychRezultatow
        {
            get { return m_objSekcjaH_WskaznikiPlanowanychRezultatow; }
            set { m_objSekcjaH_WskaznikiPlanowanychRezultatow = value; }
        }
        private CSekcjaH_WskaznikiLista m_objSekcjaH_WskaznikiUtowrzonychMiejscPracy;
        [XmlElement(ElementName = "SEKCJA_H_WSKAZNIKI_UTWORZONYCH_MIEJSC_PRACY")]
        public CSekcjaH_WskaznikiLista OSekcjaH_WskaznikiUtowrzonychMiejscPracy
        {
            get { return m_objSekcjaH_WskaznikiUtowrzonychMiejscPracy; }
            set { m_objSekcjaH_WskaznikiUtowrzonychMiejscPracy = value; }
        }

        #endregion
        /// <summary>
        /// Starts as an empty string, so NormalizujNapisy can call Replace on a new form.
        /// </summary>
        private string m_strMonitorowanie = "";
        [XmlElement(ElementName = "MONITOROWANIE")]
        public string MONITOROWANIE
        {
            get { return m_strMonitorowanie; }
            set { m_strMonitorowanie = value; }
        }
        private CSekcjaG m_objSekcjaG;
         [XmlElement(ElementName = "SEKCJA_G")]
        public CSekcjaG OSekcjaG
        {
            get
            {
                // Section G is created on first read, so NormalizujNapisy can call it without a
                // null check.
                if (m_objSekcjaG == null)
                {
                    m_objSekcjaG = new CSekcjaG();
                }
                return m_objSekcjaG;
            }
            set { m_objSekcjaG = value; }
        }
        private CSekcjaF m_objSekcjaF;
         [XmlElement(ElementName = "SEKCJA_F")]
        public CSekcjaF OSekcjaF
        {
            get
            {
                // Section F is created on first read, so serialising always writes a SEKCJA_F
                // element.
                if (m_objSekcjaF == null)
                {
                    m_objSekcjaF = new CSekcjaF();
                }
                return m_objSekcjaF;
            }
            set { m_objSekcjaF = value; }
        }

        private CSekcjaE m_objSekcjaE;
         [XmlElement(ElementName = "SEKCJA_E")]
        public CSekcjaE OSekcjaE
        {
            get
            {
                // Section E is created on first read, which Sprawdz and NormalizujNapisy rely on.
                if (m_objSekcjaE == null)
                {
                    m_objSekcjaE = new CSekcjaE();
                }
                return m_objSekcjaE;
            }
            set { m_objSekcjaE = value; }
        }
        private CDlaKSI m_objDlaKSI;
         [XmlElement(ElementName = "KSI")]
        public CDlaKSI ODlaKSI
        {
            get
            {
                // The KSI data is created on first read, so the KSI element is always written.
                if (m_objDlaKSI == null)
                {
                    m_objDlaKSI = new CDlaKSI();
                }
                return m_objDlaKSI;
            }
            set { m_objDlaKSI = value; }
        }

        private CSekcjaD m_objSekcjaD;
        [XmlElement(ElementName = "SEKCJA_D")]
        public CSekcjaD OSekcjaD
        {
            get
            {
                // Section D is created on first read, which Sprawdz and NormalizujNapisy rely on.
                if (m_objSekcjaD == null)
                {
                    m_objSekcjaD = new CSekcjaD();
                }
                return m_objSekcjaD;
            }
            set { m_objSekcjaD = value; }
        }

        private CSekcjaC m_objSekcjaC;
        [XmlElement(ElementName = "SEKCJA_C")]
        public CSekcjaC OSekcjaC
        {
            get
            {
                // Section C is created on first read, so the checks and normalisation can call it
                // on any form.
                if (m_objSekcjaC == null)
                {
                    m_objSekcjaC = new CSekcjaC();
                }
                return m_objSekcjaC;
            }
            set { m_objSekcjaC = value; }
        }
        
    }

}
