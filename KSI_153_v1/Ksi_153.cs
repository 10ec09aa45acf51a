namespace KSI_153_v1 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class Dokumenty {
        
        private WniosekPlatnosc[] wniosekPlatnoscField;
        
        private System.DateTime dataUtworzeniaField;
        
        private string idSystemuLokalnegoField;
        
        [System.Xml.Serialization.XmlElementAttribute("WniosekPlatnosc", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WniosekPlatnosc[] WniosekPlatnosc {
            get {
                return this.wniosekPlatnoscField;
            }
            set {
                this.wniosekPlatnoscField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        public System.DateTime dataUtworzenia {
            get {
                return this.dataUtworzeniaField;
            }
            set {
                this.dataUtworzeniaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string idSystemuLokalnego {
            get {
                return this.idSystemuLokalnegoField;
            }
            set {
                this.idSystemuLokalnegoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class WniosekPlatnosc {
        
        private TNaglowek naglowekField;
        
        private TWniosekPlatniczy wniosekPlatniczyField;
        
        private THarmonogramPlatnosci harmonogramPlatnosciField;
        
        private TZestawienieDokumentow zestDokPotwWydatkiField;
        
        private TZrodlaFinansowania zrodlaFinansowaniaField;
        
        private WniosekPlatnoscWskaznikiProjektu wskaznikiProjektuField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TNaglowek Naglowek {
            get {
                return this.naglowekField;
            }
            set {
                this.naglowekField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TWniosekPlatniczy WniosekPlatniczy {
            get {
                return this.wniosekPlatniczyField;
            }
            set {
                this.wniosekPlatniczyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public THarmonogramPlatnosci HarmonogramPlatnosci {
            get {
                return this.harmonogramPlatnosciField;
            }
            set {
                this.harmonogramPlatnosciField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TZestawienieDokumentow ZestDokPotwWydatki {
            get {
                return this.zestDokPotwWydatkiField;
            }
            set {
                this.zestDokPotwWydatkiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TZrodlaFinansowania ZrodlaFinansowania {
            get {
                return this.zrodlaFinansowaniaField;
            }
            set {
                this.zrodlaFinansowaniaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WniosekPlatnoscWskaznikiProjektu WskaznikiProjektu {
            get {
                return this.wskaznikiProjektuField;
            }
            set {
                this.wskaznikiProjektuField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class WniosekPlatnoscWskaznikiProjektu {
        
        private TWskaznikiWiersz[] wskaznikiProduktuField;
        
        private TWskaznikiWiersz[] wskaznikiRezultatuField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Wskaznik", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public TWskaznikiWiersz[] WskaznikiProduktu {
            get {
                return this.wskaznikiProduktuField;
            }
            set {
                this.wskaznikiProduktuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Wskaznik", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public TWskaznikiWiersz[] WskaznikiRezultatu {
            get {
                return this.wskaznikiRezultatuField;
            }
            set {
                this.wskaznikiRezultatuField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TNaglowek {
        
        private string nazwaBeneficjentaField;
        
        private string numerUmowyDecField;
        
        private string numerWnioskuPlatnField;
        
        private string lokalnyIdWnioskuPlatnField;
        
        private string idInstytucjiField;
        
        private string lokalnyIdUmowyDecField;
        
        private string nIPBeneficjentaField;
        
        private int wariantTypuDokumentuField;
        
        private string typDokumentuField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="normalizedString")]
        public string NazwaBeneficjenta {
            get {
                return this.nazwaBeneficjentaField;
            }
            set {
                this.nazwaBeneficjentaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="normalizedString")]
        public string NumerUmowyDec {
            get {
                return this.numerUmowyDecField;
            }
            set {
                this.numerUmowyDecField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="normalizedString")]
        public string NumerWnioskuPlatn {
            get {
                return this.numerWnioskuPlatnField;
            }
            set {
                this.numerWnioskuPlatnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="normalizedString")]
        public string LokalnyIdWnioskuPlatn {
            get {
                return this.lokalnyIdWnioskuPlatnField;
            }
            set {
                this.lokalnyIdWnioskuPlatnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="normalizedString")]
        public string IdInstytucji {
            get {
                return this.idInstytucjiField;
            }
            set {
                this.idInstytucjiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="normalizedString")]
        public string LokalnyIdUmowyDec {
            get {
                return this.lokalnyIdUmowyDecField;
            }
            set {
                this.lokalnyIdUmowyDecField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="normalizedString")]
        public string NIPBeneficjenta {
            get {
                return this.nIPBeneficjentaField;
            }
            set {
                this.nIPBeneficjentaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int WariantTypuDokumentu {
            get {
                return this.wariantTypuDokumentuField;
            }
            set {
                this.wariantTypuDokumentuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="normalizedString")]
        public string TypDokumentu {
            get {
                return this.typDokumentuField;
            }
            set {
                this.typDokumentuField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TZrodlaFinansowania {
        
        private TZrodlaFinansowaniaWiersz[] prywatneField;
        
        private TKrajoweSrodkiPubl krajoweSrodkiPublField;
        
        private TZrodlaFinansowaniaOgolem ogolemField;
        
        private TZrodlaFinansowaniaWiersz[] wTymField;
        
        [System.Xml.Serialization.XmlElementAttribute("Prywatne", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TZrodlaFinansowaniaWiersz[] Prywatne {
            get {
                return this.prywatneField;
            }
            set {
                this.prywatneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TKrajoweSrodkiPubl KrajoweSrodkiPubl {
            get {
                return this.krajoweSrodkiPublField;
            }
            set {
                this.krajoweSrodkiPublField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TZrodlaFinansowaniaOgolem Ogolem {
            get {
                return this.ogolemField;
            }
            set {
                this.ogolemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("WTym", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TZrodlaFinansowaniaWiersz[] WTym {
            get {
                return this.wTymField;
            }
            set {
                this.wTymField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TZrodlaFinansowaniaWiersz {
        
        private string kodField;
        
        private decimal wydatkiKwalifikField;
        
        private decimal wydatkiOgolemField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Kod {
            get {
                return this.kodField;
            }
            set {
                this.kodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal WydatkiKwalifik {
            get {
                return this.wydatkiKwalifikField;
            }
            set {
                this.wydatkiKwalifikField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal WydatkiOgolem {
            get {
                return this.wydatkiOgolemField;
            }
            set {
                this.wydatkiOgolemField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TKrajoweSrodkiPubl {
        
        private decimal wydatkiKwalifikField;
        
        private decimal wydatkiOgolemField;
        
        private TZrodlaFinansowaniaWiersz[] zrodloFinansowaniaField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal WydatkiKwalifik {
            get {
                return this.wydatkiKwalifikField;
            }
            set {
                this.wydatkiKwalifikField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal WydatkiOgolem {
            get {
                return this.wydatkiOgolemField;
            }
            set {
                this.wydatkiOgolemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ZrodloFinansowania", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TZrodlaFinansowaniaWiersz[] ZrodloFinansowania {
            get {
                return this.zrodloFinansowaniaField;
            }
            set {
                this.zrodloFinansowaniaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TZrodlaFinansowaniaOgolem {
        
        private decimal wydatkiKwalifikField;
        
        private decimal wydatkiOgolemField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal WydatkiKwalifik {
            get {
                return this.wydatkiKwalifikField;
            }
            set {
                this.wydatkiKwalifikField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal WydatkiOgolem {
            get {
                return this.wydatkiOgolemField;
            }
            set {
                this.wydatkiOgolemField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    public enum TWybor {
        
        /// <remarks/>
        T,
        
        /// <remarks/>
        N,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TWniosekPlatniczy {
        
        private System.DateTime dataWplynieciaField;
        
        private System.DateTime zaOkresDoField;
        
        private TWybor platnoscKoncowaField;
        
        private System.DateTime dataZatwField;
        
        private TPlatnosc zaliczkaField;
        
        private TPlatnosc wydatkiCalkowiteField;
        
        private TPlatnosc wydatkiKwalifikField;
        
        private TPlatnosc wydatkiDoRefundField;
        
        private TPlatnosc wydatkiCrossFinancingField;
        
        private TPlatnosc wydatkiNaZakupGruntowField;
        
        private TPlatnosc wydatkiNaMieszkField;
        
        private TPlatnosc wydatkiRozlRyczaltField;
        
        private TPlatnosc dochodOdliczonyField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime DataWplyniecia {
            get {
                return this.dataWplynieciaField;
            }
            set {
                this.dataWplynieciaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime ZaOkresDo {
            get {
                return this.zaOkresDoField;
            }
            set {
                this.zaOkresDoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TWybor PlatnoscKoncowa {
            get {
                return this.platnoscKoncowaField;
            }
            set {
                this.platnoscKoncowaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime DataZatw {
            get {
                return this.dataZatwField;
            }
            set {
                this.dataZatwField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TPlatnosc Zaliczka {
            get {
                return this.zaliczkaField;
            }
            set {
                this.zaliczkaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TPlatnosc WydatkiCalkowite {
            get {
                return this.wydatkiCalkowiteField;
            }
            set {
                this.wydatkiCalkowiteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TPlatnosc WydatkiKwalifik {
            get {
                return this.wydatkiKwalifikField;
            }
            set {
                this.wydatkiKwalifikField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TPlatnosc WydatkiDoRefund {
            get {
                return this.wydatkiDoRefundField;
            }
            set {
                this.wydatkiDoRefundField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TPlatnosc WydatkiCrossFinancing {
            get {
                return this.wydatkiCrossFinancingField;
            }
            set {
                this.wydatkiCrossFinancingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TPlatnosc WydatkiNaZakupGruntow {
            get {
                return this.wydatkiNaZakupGruntowField;
            }
            set {
                this.wydatkiNaZakupGruntowField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TPlatnosc WydatkiNaMieszk {
            get {
                return this.wydatkiNaMieszkField;
            }
            set {
                this.wydatkiNaMieszkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TPlatnosc WydatkiRozlRyczalt {
            get {
                return this.wydatkiRozlRyczaltField;
            }
            set {
                this.wydatkiRozlRyczaltField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TPlatnosc DochodOdliczony {
            get {
                return this.dochodOdliczonyField;
            }
            set {
                this.dochodOdliczonyField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TPlatnosc {
        
        private decimal kwotaField;
        
        private decimal narastajacoField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal Kwota {
            get {
                return this.kwotaField;
            }
            set {
                this.kwotaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal Narastajaco {
            get {
                return this.narastajacoField;
            }
            set {
                this.narastajacoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class THarmonogramPlatnosci {
        
        private TPozycjaHarmonogramu[] pozycjaHarmonogramuField;
        
        [System.Xml.Serialization.XmlElementAttribute("PozycjaHarmonogramu", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TPozycjaHarmonogramu[] PozycjaHarmonogramu {
            get {
                return this.pozycjaHarmonogramuField;
            }
            set {
                this.pozycjaHarmonogramuField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TPozycjaHarmonogramu {
        
        private string rokField;
        
        private sbyte kwartalField;
        
        private decimal planWydatkiKwalifikField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Rok {
            get {
                return this.rokField;
            }
            set {
                this.rokField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public sbyte Kwartal {
            get {
                return this.kwartalField;
            }
            set {
                this.kwartalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal PlanWydatkiKwalifik {
            get {
                return this.planWydatkiKwalifikField;
            }
            set {
                this.planWydatkiKwalifikField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TZestawienieDokumentow {
        
        private TZestawienieDokumentowWiersz[] itemsField;
        
        [System.Xml.Serialization.XmlElementAttribute("DokumentPotwWydatki", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TZestawienieDokumentowWiersz[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TZestawienieDokumentowWiersz {
        
        private string nrDokumentuField;
        
        private string nrKsiegowyField;
        
        private System.DateTime dataWystawieniaField;
        
        private System.DateTime[] dataZaplatyField;
        
        private string nazwaTowaruUslugiField;
        
        private decimal kwotaBruttoField;
        
        private decimal kwotaNettoField;
        
        private decimal wydatkiKwalifikField;
        
        private decimal wTymVATField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="normalizedString")]
        public string NrDokumentu {
            get {
                return this.nrDokumentuField;
            }
            set {
                this.nrDokumentuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="normalizedString")]
        public string NrKsiegowy {
            get {
                return this.nrKsiegowyField;
            }
            set {
                this.nrKsiegowyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime DataWystawienia {
            get {
                return this.dataWystawieniaField;
            }
            set {
                this.dataWystawieniaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime[] DataZaplaty {
            get {
                return this.dataZaplatyField;
            }
            set {
                this.dataZaplatyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="normalizedString")]
        public string NazwaTowaruUslugi {
            get {
                return this.nazwaTowaruUslugiField;
            }
            set {
                this.nazwaTowaruUslugiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal KwotaBrutto {
            get {
                return this.kwotaBruttoField;
            }
            set {
                this.kwotaBruttoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal KwotaNetto {
            get {
                return this.kwotaNettoField;
            }
            set {
                this.kwotaNettoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal WydatkiKwalifik {
            get {
                return this.wydatkiKwalifikField;
            }
            set {
                this.wydatkiKwalifikField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal WTymVAT {
            get {
                return this.wTymVATField;
            }
            set {
                this.wTymVATField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TWskaznikiWiersz {
        
        private string kodField;
        
        private string jednMiaryField;
        
        private decimal wartoscField;
        
        private decimal stopienRealField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="normalizedString")]
        public string Kod {
            get {
                return this.kodField;
            }
            set {
                this.kodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="normalizedString")]
        public string JednMiary {
            get {
                return this.jednMiaryField;
            }
            set {
                this.jednMiaryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal Wartosc {
            get {
                return this.wartoscField;
            }
            set {
                this.wartoscField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal StopienReal {
            get {
                return this.stopienRealField;
            }
            set {
                this.stopienRealField = value;
            }
        }
    }
}
