namespace KSI_153_v2 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class MiejscaRealProjektu {
        
        private TWybor calyKrajField;
        
        private TMiejsce[] miejsceField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TWybor CalyKraj {
            get {
                return this.calyKrajField;
            }
            set {
                this.calyKrajField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Miejsce", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TMiejsce[] Miejsce {
            get {
                return this.miejsceField;
            }
            set {
                this.miejsceField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TMiejsce {
        
        private TKodWojewodztwa wojewodztwoField;
        
        private TKodPowiatu powiatField;
        
        private bool powiatFieldSpecified;
        
        private TKodGminy gminaField;
        
        private bool gminaFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TKodWojewodztwa Wojewodztwo {
            get {
                return this.wojewodztwoField;
            }
            set {
                this.wojewodztwoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TKodPowiatu Powiat {
            get {
                return this.powiatField;
            }
            set {
                this.powiatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PowiatSpecified {
            get {
                return this.powiatFieldSpecified;
            }
            set {
                this.powiatFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TKodGminy Gmina {
            get {
                return this.gminaField;
            }
            set {
                this.gminaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GminaSpecified {
            get {
                return this.gminaFieldSpecified;
            }
            set {
                this.gminaFieldSpecified = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TPlikZalacznikaPDF {
        
        private string nazwaPlikuField;
        
        private byte[] skrotMD5Field;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="normalizedString")]
        public string NazwaPliku {
            get {
                return this.nazwaPlikuField;
            }
            set {
                this.nazwaPlikuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="hexBinary")]
        public byte[] SkrotMD5 {
            get {
                return this.skrotMD5Field;
            }
            set {
                this.skrotMD5Field = value;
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
        
        private System.DateTime[] dataZaplatyOdField;
        
        private System.DateTime[] dataZaplatyDoField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute("DataZaplaty", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime[] DataZaplaty {
            get {
                return this.dataZaplatyField;
            }
            set {
                this.dataZaplatyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DataZaplatyOd", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime[] DataZaplatyOd {
            get {
                return this.dataZaplatyOdField;
            }
            set {
                this.dataZaplatyOdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DataZaplatyDo", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime[] DataZaplatyDo {
            get {
                return this.dataZaplatyDoField;
            }
            set {
                this.dataZaplatyDoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
    public class TZestawienieDokumentow {
        
        private object[] itemsField;
        
        [System.Xml.Serialization.XmlElementAttribute("PlikZalacznika", typeof(TPlikZalacznikaPDF), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlElementAttribute("DokumentPotwWydatki", typeof(TZestawienieDokumentowWiersz), Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public object[] Items {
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
    public class TPozycjaHarmonogramu {
        
        private string rokField;
        
        private sbyte kwartalField;
        
        private decimal planWydatkiKwalifikField;
        
        public TPozycjaHarmonogramu() {
            this.planWydatkiKwalifikField = 0M;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="gYear")]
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
    public class TWniosekPlatniczy {
        
        private System.DateTime dataWplynieciaField;
        
        private System.DateTime zaOkresDoField;
        
        private TWybor platnoscKoncowaField;
        
        private System.DateTime dataZatwField;
        
        private System.DateTime dataWyplatyField;
        
        private bool dataWyplatyFieldSpecified;
        
        private TPlatnosc zaliczkaField;
        
        private TPlatnosc wydatkiCalkowiteField;
        
        private TPlatnosc wydatkiKwalifikObjeteWnioskiemField;
        
        private TPlatnosc wydatkiKwalifikField;
        
        private TPlatnosc wydatkiKwalifikPomocPublicznaField;
        
        private TPlatnosc wydatkiKwalifikPodstawaCertyfikacjiField;
        
        private TPlatnosc dofinansowanieField;
        
        private TPlatnosc dofinansowanieUEField;
        
        private TPlatnosc wydatkiCrossFinancingField;
        
        private TPlatnosc wydatkiNaZakupGruntowField;
        
        private TPlatnosc wydatkiNaMieszkField;
        
        private TPlatnosc wydatkiRozlRyczaltField;
        
        private TPlatnosc dochodOdliczonyField;

        public TWniosekPlatniczy()
        {
            this.platnoscKoncowaField = TWybor.N;
        }
        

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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime DataWyplaty {
            get {
                return this.dataWyplatyField;
            }
            set {
                this.dataWyplatyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataWyplatySpecified {
            get {
                return this.dataWyplatyFieldSpecified;
            }
            set {
                this.dataWyplatyFieldSpecified = value;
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
        public TPlatnosc WydatkiKwalifikObjeteWnioskiem {
            get {
                return this.wydatkiKwalifikObjeteWnioskiemField;
            }
            set {
                this.wydatkiKwalifikObjeteWnioskiemField = value;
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
        public TPlatnosc WydatkiKwalifikPomocPubliczna {
            get {
                return this.wydatkiKwalifikPomocPublicznaField;
            }
            set {
                this.wydatkiKwalifikPomocPublicznaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TPlatnosc WydatkiKwalifikPodstawaCertyfikacji {
            get {
                return this.wydatkiKwalifikPodstawaCertyfikacjiField;
            }
            set {
                this.wydatkiKwalifikPodstawaCertyfikacjiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TPlatnosc Dofinansowanie {
            get {
                return this.dofinansowanieField;
            }
            set {
                this.dofinansowanieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TPlatnosc DofinansowanieUE {
            get {
                return this.dofinansowanieUEField;
            }
            set {
                this.dofinansowanieUEField = value;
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
}
