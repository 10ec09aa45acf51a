namespace KSI_153_v2 {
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
        
        private string numerAneksuZmianyField;
        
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
        public string NumerAneksuZmiany {
            get {
                return this.numerAneksuZmianyField;
            }
            set {
                this.numerAneksuZmianyField = value;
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
        
        private TZrodlaFinansowaniaWiersz[] zrodloFinansowaniaField;
        
        private TKrajoweSrodkiPubl krajoweSrodkiPublField;
        
        private TZrodlaFinansowaniaOgolem ogolemField;
        
        private TZrodlaFinansowaniaWiersz[] wTymField;
        
        [System.Xml.Serialization.XmlElementAttribute("ZrodloFinansowania", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public TZrodlaFinansowaniaWiersz[] ZrodloFinansowania {
            get {
                return this.zrodloFinansowaniaField;
            }
            set {
                this.zrodloFinansowaniaField = value;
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
    public enum TKodWojewodztwa {
        
        [System.Xml.Serialization.XmlEnumAttribute("02")]
        Item02,
        
        [System.Xml.Serialization.XmlEnumAttribute("04")]
        Item04,
        
        [System.Xml.Serialization.XmlEnumAttribute("06")]
        Item06,
        
        [System.Xml.Serialization.XmlEnumAttribute("08")]
        Item08,
        
        [System.Xml.Serialization.XmlEnumAttribute("10")]
        Item10,
        
        [System.Xml.Serialization.XmlEnumAttribute("12")]
        Item12,
        
        [System.Xml.Serialization.XmlEnumAttribute("14")]
        Item14,
        
        [System.Xml.Serialization.XmlEnumAttribute("16")]
        Item16,
        
        [System.Xml.Serialization.XmlEnumAttribute("18")]
        Item18,
        
        [System.Xml.Serialization.XmlEnumAttribute("20")]
        Item20,
        
        [System.Xml.Serialization.XmlEnumAttribute("22")]
        Item22,
        
        [System.Xml.Serialization.XmlEnumAttribute("24")]
        Item24,
        
        [System.Xml.Serialization.XmlEnumAttribute("26")]
        Item26,
        
        [System.Xml.Serialization.XmlEnumAttribute("28")]
        Item28,
        
        [System.Xml.Serialization.XmlEnumAttribute("30")]
        Item30,
        
        [System.Xml.Serialization.XmlEnumAttribute("32")]
        Item32,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    public enum TKodPowiatu {
        
        [System.Xml.Serialization.XmlEnumAttribute("1465")]
        Item1465,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    public enum TKodGminy {
        
        [System.Xml.Serialization.XmlEnumAttribute("1465011")]
        Item1465011,
    }
}
