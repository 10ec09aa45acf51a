/*
 * Holds XML-serializable data classes for parts of an application form, each reading and writing
 * its fields through XmlSerializer by the element names in its attributes. Properties marked
 * XmlElement are what gets stored. XmlIgnore properties either derive a value (the NOT_ negations,
 * the month/year splits, the joined address text) or are form-facing _DLA_FORM setters that write
 * the same field and then update related state, so loading XML never runs those side effects.
 * Several classes carry an unserialized PARENT back-reference that the form setters walk to reach
 * sibling sections. Sprawdz methods append CError entries for empty required fields, and lazy
 * getters create missing child objects on first read.
 */
using System;  
using System.Collections.Generic;  
using System.Xml.Serialization;  
using BravaTor;  
namespace QuabeNor.Pozycje   
{  
  /// <summary>
  /// One stage row of section I; ID and PARENT come from the base CWniosekChildBase and are used
  /// below to find the rows tied to this stage.
  /// </summary>
  [XmlRootAttribute(ElementName="CSekcjaI_Etap",IsNullable=false)]  
  public class CSekcjaI_Etap:GWPBaseObj.CWniosekChildBase  
  {  
    private string m_strLP="";  
    [XmlElement("LP_ETAP")]  
    public string LP {  
      get {  
        return m_strLP;  
      }  
      set {  
        m_strLP=value;  
      }  
    }  
    private string m_strNazwaEtapu="";  
    [XmlElement("NAZWA_ETAPU")]  
    public string NAZWA_ETAPU {  
      get {  
        return m_strNazwaEtapu;  
      }  
      set {  
        m_strNazwaEtapu=value;  
      }  
    }  
    [XmlIgnore()]  
    public string NAZWA_ETAPU_DLA_FORM {  
      get {  
        return m_strNazwaEtapu;  
      }  
      set {  
        m_strNazwaEtapu=value;  
        // Casting through object converts the base-typed PARENT; a parent of another runtime type
        // gives InvalidCastException here.
        CWniosekAplT _Wniosek=(CWniosekAplT)(object)this.PARENT;  
        CsekcjaI_Zadanie _Zadanie=_Wniosek.SekcjaI_Zadania_SzukajPoID(this.ID);  
        CSekcjaJ_Wydatek _Wydatek=_Wniosek.SekcjaJ_Wydatki_Tabela1_1_A_SzukajPoID(this.ID);  
        _Zadanie.TRESC=value;  
        _Wydatek.TRESC=value;  
        // The remaining three tables go through one lookup that takes the table as its first
        // argument, unlike 1_1_A, which has its own search method.
        CSekcjaJ_Wydatek _Wydatek1_1_B=_Wniosek.SekcjaJ_Wydatki_Tabela1_1_SzukajPoID(_Wniosek.SekcjaJ_Wydatki_Tabela1_1_B,this.ID);  
        _Wydatek1_1_B.TRESC=value;  
        CSekcjaJ_Wydatek _Wydatek1_2_A=_Wniosek.SekcjaJ_Wydatki_Tabela1_1_SzukajPoID(_Wniosek.SekcjaJ_Wydatki_Tabela1_2_A,this.ID);  
        _Wydatek1_2_A.TRESC=value;  
        CSekcjaJ_Wydatek _Wydatek1_2_B=_Wniosek.SekcjaJ_Wydatki_Tabela1_1_SzukajPoID(_Wniosek.SekcjaJ_Wydatki_Tabela1_2_B,this.ID);  
        _Wydatek1_2_B.TRESC=value;  
      }  
    }  
    /// <summary>
    /// Start date as text; the split properties below read and write it as a two-digit month, a
    /// separator at index 2, then the year, e.g. "03.2015".
    /// </summary>
    private string m_strRozpoczecie="";  
    [XmlElement("ROZPOCZECIE")]  
    public string ROZPOCZECIE {  
      get {  
        return m_strRozpoczecie;  
      }  
      set {  
        m_strRozpoczecie=value;  
      }  
    }  
    /// <summary>
    /// End date, in the same "MM.YYYY" layout as ROZPOCZECIE and split by ZAKONCZENIE_MIESIAC and
    /// ZAKONCZENIE_ROK.
    /// </summary>
    private string m_strZakonczenie="";  
    [XmlElement("ZAKONCZENIE")]  
    public string ZAKONCZENIE {  
      get {  
        return m_strZakonczenie;  
      }  
      set {  
        m_strZakonczenie=value;  
      }  
    }  
    /// <summary>
    /// Month part of the start date. The getter needs at least two characters and returns the first
    /// two, so "03.2015" gives "03" and "" gives "". The setter treats null as "", left-pads with
    /// '0' and appends the current year, which is read before the field is overwritten: setting "3"
    /// on "11.2015" gives "03.2015", and on an empty date gives "03.". PadLeft never shortens, so
    /// "123" is kept whole.
    /// </summary>
    [XmlIgnore()]  
    public string ROZPOCZECIE_MIESIAC {  
      get {  
        if(m_strRozpoczecie.Length>1) {  
          return m_strRozpoczecie.Substring(0,2);  
        }  
        else {  
          return("");  
        }  
      }  
      set {  
        m_strRozpoczecie=(value??"").PadLeft(2,'0')+"."+ROZPOCZECIE_ROK;  
      }  
    }  
    /// <summary>
    /// Year part of the start date: needs seven or more characters and returns the four after index
    /// 3, so "03.2015" gives "2015" while "3.2015" (length 6) gives "". The setter keeps everything
    /// before the first '.', pads it to two digits and appends the new year: "3.2014" with "2016"
    /// becomes "03.2016", and an empty date becomes "00." plus the year.
    /// </summary>
    [XmlIgnore()]  
    public string ROZPOCZECIE_ROK {  
      get {  
        if(m_strRozpoczecie.Length>6) {  
          return m_strRozpoczecie.Substring(3,4);  
        }  
        else {  
          return("");  
        }  
      }  
      set {  
        m_strRozpoczecie=m_strRozpoczecie.Split('.')[0].PadLeft(2,'0')+"."+value;  
      }  
    }  
    /// <summary>
    /// Same rules as ROZPOCZECIE_MIESIAC applied to the end date: the first two characters when the
    /// text has two or more, and on set a padded month joined to the current ZAKONCZENIE_ROK.
    /// </summary>
    [XmlIgnore()]  
    public string ZAKONCZENIE_MIESIAC {  
      get {  
        if(m_strZakonczenie.Length>1) {  
          return m_strZakonczenie.Substring(0,2);  
        }  
        else {  
          return("");  
        }  
      }  
      set {  
        m_strZakonczenie=(value??"").PadLeft(2,'0')+"."+ZAKONCZENIE_ROK;  
      }  
    }  
    /// <summary>
    /// Same rules as ROZPOCZECIE_ROK applied to the end date: four characters from index 3 when the
    /// text has seven or more, and on set the part before the first '.' padded to two digits, then
    /// '.', then the new year.
    /// </summary>
    [XmlIgnore()]  
    public string ZAKONCZENIE_ROK {  
      get {  
        if(m_strZakonczenie.Length>6) {  
          return m_strZakonczenie.Substring(3,4);  
        }  
        else {  
          return("");  
        }  
      }  
      set {  
        m_strZakonczenie=m_strZakonczenie.Split('.')[0].PadLeft(2,'0')+"."+value;  
      }  
    }  
  }  
}  
namespace QuabeNor
{
  /// <summary>
  /// Wraps the section H items so the list can be serialized: XmlSerializer sees only the array
  /// property, while code works with the list.
  /// </summary>
  [XmlRootAttribute(ElementName="SekcjaH_Wskazniki",IsNullable=false)]  
  public class CSekcjaH_WskaznikiLista  
  {  
    /// <summary>
    /// Created on first read, and again after null is assigned, so SekcjaH_Wskazniki never returns
    /// null.
    /// </summary>
    private List<QuabeNor.Pozycje.CSekcjaH_Wskazniki> m_listCSekcjaH_Wskazniki;  
    [XmlIgnore()]  
    public List<QuabeNor.Pozycje.CSekcjaH_Wskazniki> SekcjaH_Wskazniki  
    {  
      get {  
        if(m_listCSekcjaH_Wskazniki==null) {  
          m_listCSekcjaH_Wskazniki=new List<QuabeNor.Pozycje.CSekcjaH_Wskazniki>();  
        }  
        return m_listCSekcjaH_Wskazniki;  
      }  
      set {  
        m_listCSekcjaH_Wskazniki=value;  
      }  
    }  
    [XmlElement("SEKCJA_H_WSKAZNIK")]  
    public QuabeNor.Pozycje.CSekcjaH_Wskazniki[] SekcjaH_Wskaznik_2XML  
    {  
      // Each read copies the list into a new array; reordering or replacing array slots doesn't
      // change the list, though the items are the same objects.
      get {  
          QuabeNor.Pozycje.CSekcjaH_Wskazniki[] lst=new QuabeNor.Pozycje.CSekcjaH_Wskazniki[this.SekcjaH_Wskazniki.Count];  
          this.SekcjaH_Wskazniki.CopyTo(lst);  
          return lst;  
      }  
      // A null array leaves the list as it is; any other array, empty included, replaces the whole
      // list, and each item gets this wrapper as its PARENT.
      set {  
        if(value == null)  
        {  
          return;  
          }  
          this.SekcjaH_Wskazniki.Clear();  
          foreach(QuabeNor.Pozycje.CSekcjaH_Wskazniki item in value)  
          {  
            item.PARENT=this;  
            this.SekcjaH_Wskazniki.Add(item);  
          }  
      }  
    }  
  }  
  /// <summary>
  /// Section C: text answers for points 1.1 to 1.7, plus "not applicable" flags for 1.6.A, 1.6.B
  /// and 1.7.
  /// </summary>
  [XmlRootAttribute(ElementName="SekcjaC",IsNullable=false)]  
  public class CSekcjaC  
  {  
    private string m_strStanIstniejacy="";  
    private string m_strUzasadnieniePotrzebyRealizacji="";  
    private string m_strOpisProjektu="";  
    private string m_strCelProjektu="";  
    private string m_strPowiazania="";  
    private string m_strC16OPIS="";  
    private string m_strDoswiadczenie_WsparcieProgramyKrajowe="";  
    private string m_strDoswiadczenie_WsparcieSrodkiPrzedakcesyjne="";  
    private string m_strDoswiadczenie_WsparcieSrodkiStrukturalne="";  
    private string m_strDoswiadczenie_WsparcieSrodkiMiedzynarodowe="";  
    private string m_strDoswiadczenie_WsparcieSrodkiInne="";  
    [XmlElement("STAN_ISTNIEJACY_1_1")]  
    public string STAN_ISTNIEJACY_1_1  
    {  
      get {  
        return m_strStanIstniejacy;  
      }  
      set {  
        m_strStanIstniejacy=value;  
      }  
    }  
    [XmlElement("UZASADNIENIE_POTRZEBY_REALIZACJI_1_2")]  
    public string UZASADNIENIE_POTRZEBY_REALIZACJI_1_2  
    {  
      get {  
        return m_strUzasadnieniePotrzebyRealizacji;  
      }  
      set {  
        m_strUzasadnieniePotrzebyRealizacji=value;  
      }  
    }  
    [XmlElement("OPIS_PROJEKTU_1_3")]  
    public string OPIS_PROJEKTU_1_3  
    {  
      get {  
        return m_strOpisProjektu;  
      }  
      set {  
        m_strOpisProjektu=value;  
      }  
    }  
    [XmlElement("CEL_PROJEKTU_1_4")]  
    public string CEL_PROJEKTU_1_4  
    {  
      get {  
        return m_strCelProjektu;  
      }  
      set {  
        m_strCelProjektu=value;  
      }  
    }  
    [XmlElement("POWIAZANIA_1_5")]  
    public string POWIAZANIA_1_5  
    {  
      get {  
        return m_strPowiazania;  
      }  
      set {  
        m_strPowiazania=value;  
      }  
    }  
    private bool m_bNieDotyczy_C_1_6_A=false;  
    [XmlElement("NIE_DOTYCZY_C_1_6_A")]  
    public bool NIE_DOTYCZY_C_1_6_A  
    {  
      get {  
        return m_bNieDotyczy_C_1_6_A;  
      }  
      set {  
        m_bNieDotyczy_C_1_6_A=value;  
      }  
    }  
    /// <summary>
    /// Read-only negation of the 1.6.A flag; not serialized.
    /// </summary>
    [XmlIgnore()]  
    public bool NOT_NIE_DOTYCZY_C_1_6_A  
    {  
      get {  
        return !m_bNieDotyczy_C_1_6_A;  
      }  
    }  
    /// <summary>
    /// Form-facing 1.6.A flag: checking it clears 1.6.B, and unchecking leaves 1.6.B alone, so
    /// through these setters both can be off but never both on. The plain NIE_DOTYCZY_C_1_6_A
    /// setter, used when loading XML, doesn't clear the other flag.
    /// </summary>
    [XmlIgnore()]  
    public bool NIE_DOTYCZY_C_1_6_A_DLA_FORM  
    {  
      get {  
        return m_bNieDotyczy_C_1_6_A;  
      }  
      set {  
        m_bNieDotyczy_C_1_6_A=value;  
        if(value) {  
          m_bNieDotyczy_C_1_6_B=false;  
        }  
      }  
    }  
    [XmlElement("OPIS_1_6")]  
    public string OPIS_1_6  
    {  
      get {  
        return m_strC16OPIS;  
      }  
      set {  
        m_strC16OPIS=value;  
      }  
    }  
    private bool m_bNieDotyczy_C_1_6_B=false;  
    [XmlElement("NIE_DOTYCZY_C_1_6_B")]  
    public bool NIE_DOTYCZY_C_1_6_B  
    {  
      get {  
        return m_bNieDotyczy_C_1_6_B;  
      }  
      set {  
        m_bNieDotyczy_C_1_6_B=value;  
      }  
    }  
    [XmlIgnore()]  
    public bool NOT_NIE_DOTYCZY_C_1_6_B  
    {  
      get {  
        return !m_bNieDotyczy_C_1_6_B;  
      }  
    }  
    /// <summary>
    /// Mirror of NIE_DOTYCZY_C_1_6_A_DLA_FORM: checking 1.6.B clears 1.6.A.
    /// </summary>
    [XmlIgnore()]  
    public bool NIE_DOTYCZY_C_1_6_B_DLA_FORM  
    {  
      get {  
        return m_bNieDotyczy_C_1_6_B;  
      }  
      set {  
        m_bNieDotyczy_C_1_6_B=value;  
        if(value) {  
          m_bNieDotyczy_C_1_6_A=false;  
        }  
      }  
    }  
    private bool m_bNieDotyczy_C_1_7=false;  
    [XmlElement("NIE_DOTYCZY_C_1_7")]  
    public bool NIE_DOTYCZY_C_1_7  
    {  
      get {  
        return m_bNieDotyczy_C_1_7;  
      }  
      set {  
        m_bNieDotyczy_C_1_7=value;  
      }  
    }  
    [XmlIgnore()]  
    public bool NOT_NIE_DOTYCZY_C_1_7  
    {  
      get {  
        return !m_bNieDotyczy_C_1_7;  
      }  
    }  
    [XmlElement("DOSWIADCZNIE_WSPARCIE_PROGRAMY_KRAJOWE_1_7")]  
    public string DOSWIADCZNIE_WSPARCIE_PROGRAMY_KRAJOWE_1_7  
    {  
      get {  
        return m_strDoswiadczenie_WsparcieProgramyKrajowe;  
      }  
      set {  
        m_strDoswiadczenie_WsparcieProgramyKrajowe=value;  
      }  
    }  
    [XmlElement("DOSWIADCZNIE_WSPARCIE_SRODKI_PRZEDAKCESYJNE_1_7")]  
    public string DOSWIADCZNIE_WSPARCIE_SRODKI_PRZEDAKCESYJNE_1_7  
    {  
      get {  
        return m_strDoswiadczenie_WsparcieSrodkiPrzedakcesyjne;  
      }  
      set {  
        m_strDoswiadczenie_WsparcieSrodkiPrzedakcesyjne=value;  
      }  
    }  
    [XmlElement("DOSWIADCZNIE_WSPARCIE_SRODKI_STRUKTURALNE_1_7")]  
    public string DOSWIADCZNIE_WSPARCIE_SRODKI_STRUKTURALNE_1_7  
    {  
      get {  
        return m_strDoswiadczenie_WsparcieSrodkiStrukturalne;  
      }  
      set {  
        m_strDoswiadczenie_WsparcieSrodkiStrukturalne=value;  
      }  
    }  
    [XmlElement("DOSWIADCZNIE_WSPARCIE_SRODKI_MIEDZYNARODOWE_1_7")]  
    public string DOSWIADCZNIE_WSPARCIE_SRODKI_MIEDZYNARODOWE_1_7  
    {  
      get {  
        return m_strDoswiadczenie_WsparcieSrodkiMiedzynarodowe;  
      }  
      set {  
        m_strDoswiadczenie_WsparcieSrodkiMiedzynarodowe=value;  
      }  
    }  
    [XmlElement("DOSWIADCZNIE_WSPARCIE_SRODKI_INNE_1_7")]  
    public string DOSWIADCZNIE_WSPARCIE_SRODKI_INNE_1_7  
    {  
      get {  
        return m_strDoswiadczenie_WsparcieSrodkiInne;  
      }  
      set {  
        m_strDoswiadczenie_WsparcieSrodkiInne=value;  
      }  
    }  
    /// <summary>
    /// Turns every "\n" into "\r\n" in all eleven text fields. It doesn't skip existing pairs:
    /// "a\r\nb" becomes "a\r\r\nb", so each further call adds another "\r" before every line break.
    /// </summary>
    internal void NormalizujNapisy() {
      m_strStanIstniejacy=m_strStanIstniejacy.Replace("\n","\r\n");
      m_strPowiazania=m_strPowiazania.Replace("\n","\r\n");
      m_strUzasadnieniePotrzebyRealizacji=m_strUzasadnieniePotrzebyRealizacji.Replace("\n","\r\n");
      m_strC16OPIS=m_strC16OPIS.Replace("\n","\r\n");
      m_strOpisProjektu=m_strOpisProjektu.Replace("\n","\r\n");
      m_strDoswiadczenie_WsparcieSrodkiStrukturalne=m_strDoswiadczenie_WsparcieSrodkiStrukturalne.Replace("\n","\r\n");
      m_strDoswiadczenie_WsparcieSrodkiPrzedakcesyjne=m_strDoswiadczenie_WsparcieSrodkiPrzedakcesyjne.Replace("\n","\r\n");
      m_strDoswiadczenie_WsparcieSrodkiMiedzynarodowe=m_strDoswiadczenie_WsparcieSrodkiMiedzynarodowe.Replace("\n","\r\n");
      m_strDoswiadczenie_WsparcieSrodkiInne=m_strDoswiadczenie_WsparcieSrodkiInne.Replace("\n","\r\n");
      m_strDoswiadczenie_WsparcieProgramyKrajowe=m_strDoswiadczenie_WsparcieProgramyKrajowe.Replace("\n","\r\n");
      m_strCelProjektu=m_strCelProjektu.Replace("\n","\r\n");
    }
    /// <summary>
    /// Appends one CError to lista for each missing item in section C, tagged with the form control
    /// name and with sekcjaC as the form type; entries already in lista stay. Only the 1.6 choice
    /// and the six texts for 1.1 to 1.6 are required here; the 1.7 fields and flag aren't checked.
    /// </summary>
    internal void Sprawdz(ref List<CError> lista, ref List<CError> ostrzezenia,ref Type sekcjaC) 
    {
      string msg="";
      // Fails only when neither 1.6 option is set; having both set passes this check.
      if((NIE_DOTYCZY_C_1_6_A==false)&&(NIE_DOTYCZY_C_1_6_B==false))
      {
        msg="Nie zaznaczono żadnej z opcji";
        lista.Add(new CError("checkBoxNDA",msg,"SEKCJA C - punkt 1.6.A / 1.6.B: "+msg,sekcjaC));
      }
      // The text checks compare with "" only, so whitespace-only text counts as filled.
      if(m_strC16OPIS=="") 
      {
        msg="Nie wprowadzono opisu.";
        lista.Add(new CError("textBoxOPIS16",msg,"SEKCJA C - "+msg,sekcjaC));
      }
      if(m_strStanIstniejacy=="") 
      {
        msg="Nie wprowadzono opisu.";
        lista.Add(new CError("textBoxC11",msg,"SEKCJA C - "+msg,sekcjaC));
      }
      if(m_strUzasadnieniePotrzebyRealizacji=="") 
      {
        msg="Nie wprowadzono opisu.";
        lista.Add(new CError("textBoxUzasadnienie",msg,"SEKCJA C - "+msg,sekcjaC));
      }
      if(m_strOpisProjektu=="") 
      {
        msg="Nie wprowadzono opisu.";
        lista.Add(new CError("textBoxOpisProj",msg,"SEKCJA C - "+msg,sekcjaC));
      }
      if(m_strCelProjektu=="") 
      {
        msg="Nie wprowadzono opisu.";
        lista.Add(new CError("textBoxCel",msg,"SEKCJA C - "+msg,sekcjaC));
      }
      if(m_strPowiazania=="") 
      {
        msg="Nie wprowadzono opisu.";
        lista.Add(new CError("textBoxPowiazania",msg,"SEKCJA C - "+msg,sekcjaC));
      }
    }
  }  
  /// <summary>
  /// Holds the priority axis, action and sub-action chosen for the project, with a flag for a
  /// sub-action that doesn't apply.
  /// </summary>
  [XmlRootAttribute(ElementName="OS_PRIORYTETOWA",IsNullable=false)]  
  public class COsPriorytetowa  
  {  
    private string m_strPrior="";  
    private string m_strDzialanie="";  
    private string m_strPoddzialanie="";  
    private bool m_bNieDotyczyPoddzialanie=false;  
    [XmlElement("OS_PRIORYTET")]  
    public string OS_PRIORYTET  
    {  
      get {  
        return m_strPrior;  
      }  
      set {  
        m_strPrior=value;  
      }  
    }  
    [XmlElement("OS_DZIALANIE")]  
    public string OS_DZIALANIE  
    {  
      get {  
        return m_strDzialanie;  
      }  
      set {  
        m_strDzialanie=value;  
      }  
    }  
    [XmlElement("OS_PODDZIALANIE")]  
    public string OS_PODDZIALANIE  
    {  
      get {  
        return m_strPoddzialanie;  
      }  
      set {  
        m_strPoddzialanie=value;  
      }  
    }  
    /// <summary>
    /// Form-facing sub-action: sets NIE_DOTYCZY_PODDZIALANIE to true exactly when the value is "",
    /// so clearing the choice marks the sub-action as not applicable; null is not "" and sets it
    /// false. The plain OS_PODDZIALANIE setter leaves the flag as it is.
    /// </summary>
    [XmlIgnore()]  
    public string OS_PODDZIALANIE_DLA_FORM  
    {  
      get {  
        return OS_PODDZIALANIE;  
      }  
      set {  
        OS_PODDZIALANIE=value;  
        if(value=="") {  
          m_bNieDotyczyPoddzialanie=true;  
        }  
        else {  
          m_bNieDotyczyPoddzialanie=false;  
        }  
      }  
    }  
    [XmlElement("NIE_DOTYCZY_PODDZIALANIE")]  
    public bool NIE_DOTYCZY_PODDZIALANIE  
    {  
      get {  
        return m_bNieDotyczyPoddzialanie;  
      }  
      set {  
        m_bNieDotyczyPoddzialanie=value;  
      }  
    }  
    [XmlIgnore()]  
    public bool NOT_NIE_DOTYCZY_PODDZIALANIE   
    {  
      get {  
        return !m_bNieDotyczyPoddzialanie;  
      }  
    }  
  }  
  /// <summary>
  /// Section B, holding the project object.
  /// </summary>
  [XmlRootAttribute(ElementName="SekcjaB",IsNullable=false)]  
  public class CSekcjaB  
  {  
    /// <summary>
    /// Back-reference to the whole application; XmlIgnore keeps it out of the XML, so it is null
    /// after loading until assigned.
    /// </summary>
    [XmlIgnore()]  
    public CWniosekAplT PARENT;  
    private CProjekt m_objProjekt=null;  
    /// <summary>
    /// Lazily creates the project on first read. Both the getter and the setter set the project's
    /// PARENT to this section, which CKlasyfikacjaProjektu.TEMAT_PRIORYTETOWY_DLA_FORM relies on to
    /// walk up to the application.
    /// </summary>
    [XmlElement("PROJEKT")]  
    public CProjekt OProjekt  
    {  
      get {  
        if(m_objProjekt==null) {  
          m_objProjekt=new CProjekt();  
          m_objProjekt.PARENT=this;  
        }  
        return m_objProjekt;  
      }  
      set {  
        m_objProjekt=value;  
        m_objProjekt.PARENT=this;  
      }  
    }  
  }  
  /// <summary>
  /// Project classification codes, each kept as text.
  /// </summary>
  [XmlRootAttribute(ElementName="KLASYFIKACJA",IsNullable=false)]  
  public class CKlasyfikacjaProjektu  
  {  
    [XmlIgnore()]  
    public CProjekt PARENT;  
    private string m_strKategoriaInterwencji="";  
    private string m_strTematPriorytetowy="";  
    private string m_strFormaFinansowania="";  
    private string m_strDzialalnoscGospodarcza="";  
    [XmlElement("KATEGORIA_INTERWENCJI")]  
    public string KATEGORIA_INTERWENCJI  
    {  
      get {  
        return m_strKategoriaInterwencji;  
      }  
      set {  
        m_strKategoriaInterwencji=value;  
      }  
    }  
    [XmlElement("TEMAT_PRIORYTETOWY")]  
    public string TEMAT_PRIORYTETOWY  
    {  
      get {  
        return m_strTematPriorytetowy;  
      }  
      set {  
        m_strTematPriorytetowy=value;  
      }  
    }  
    /// <summary>
    /// Form-facing priority theme: an empty value sets DOTYCZY of section J's flexibility
    /// instrument to false, and any other value sets it to true. It reaches the application through
    /// three PARENT links (project, section B, application), so all three must be set; the PARENT
    /// fields shown in this file aren't serialized.
    /// </summary>
    [XmlIgnore()]  
    public string TEMAT_PRIORYTETOWY_DLA_FORM  
    {  
      get {  
        return TEMAT_PRIORYTETOWY;  
      }  
      set {  
        TEMAT_PRIORYTETOWY=value;  
        if(value=="") {  
          this.PARENT.PARENT.PARENT.OSekcjaJ.OInstrumentElastycznosci.DOTYCZY=false;  
        }  
        else {  
          this.PARENT.PARENT.PARENT.OSekcjaJ.OInstrumentElastycznosci.DOTYCZY=true;  
        }  
      }  
    }  
    [XmlElement("FORMA_FINANSOWANIA")]  
    public string FORMA_FINANSOWANIA  
    {  
      get {  
        return m_strFormaFinansowania;  
      }  
      set {  
        m_strFormaFinansowania=value;  
      }  
    }  
    [XmlElement("DZIALALNOSC_GOSPODARCZA")]  
    public string DZIALALNOSC_GOSPODARCZA  
    {  
      get {  
        return m_strDzialalnoscGospodarcza;  
      }  
      set {  
        m_strDzialalnoscGospodarcza=value;  
      }  
    }  
  }  
  /// <summary>
  /// Postal address with a validator that reports each missing part.
  /// </summary>
  [XmlRootAttribute(ElementName="ADRES",IsNullable=false)]  
  public class CAdres  
  {  
    private string m_strWojewodztwo="";  
    private string m_strPowiat="";  
    private string m_strGmina="";  
    private string m_strMiasto="";  
    private string m_strKodPocztowy="";  
    private string m_strUlica="";  
    private string m_strNrDomu="";  
    private string m_strNrLokalu="";  
    [XmlElement("WOJEWODZTWO")]  
    public string WOJEWODZTWO  
    {  
      get {  
        return m_strWojewodztwo;  
      }  
      set {  
        m_strWojewodztwo=value;  
      }  
    }  
    [XmlElement("POWIAT")]  
    public string POWIAT  
    {  
      get {  
        return m_strPowiat;  
      }  
      set {  
        m_strPowiat=value;  
      }  
    }  
    [XmlElement("GMINA")]  
    public string GMINA  
    {  
      get {  
        return m_strGmina;  
      }  
      set {  
        m_strGmina=value;  
      }  
    }  
    [XmlElement("MIASTO")]  
    public string MIASTO  
    {  
      get {  
        return m_strMiasto;  
      }  
      set {  
        m_strMiasto=value;  
      }  
    }  
    [XmlElement("KODPOCZTOWY")]  
    public string KODPOCZTOWY  
    {  
      get {  
        return m_strKodPocztowy;  
      }  
      set {  
        m_strKodPocztowy=value;  
      }  
    }  
    [XmlElement("ULICA")]  
    public string ULICA  
    {  
      get {  
        return m_strUlica;  
      }  
      set {  
        m_strUlica=value;  
      }  
    }  
    [XmlElement("NRDOMU")]  
    public string NRDOMU  
    {  
      get {  
        return m_strNrDomu;  
      }  
      set {  
        m_strNrDomu=value;  
      }  
    }  
    [XmlElement("NRLOKALU")]  
    public string NRLOKALU  
    {  
      get {  
        return m_strNrLokalu;  
      }  
      set {  
        m_strNrLokalu=value;  
      }  
    }  
    /// <summary>
    /// Joins the first three parts with "/", e.g. "A", "B", "C" give "A/B/C"; empty parts stay as
    /// empty slots, so an empty address gives "//".
    /// </summary>
    [XmlIgnore()]  
    public string WOJ_POW_GMI_TEKST  
    {  
      get {  
        return(m_strWojewodztwo+"/"+m_strPowiat+"/"+m_strGmina);  
      }  
    }  
    /// <summary>
    /// Appends one CError per empty field to lista, all with the same control name ctrl and a
    /// message prefixed with hummanname, in the order WOJEWODZTWO, POWIAT, GMINA, MIASTO, ULICA,
    /// KODPOCZTOWY, NRDOMU. NRLOKALU isn't required.
    /// </summary>
    internal void Sprawdz(ref List<CError> lista,string ctrl,string hummanname, Type form)
    {
      string msg="";
      if(this.WOJEWODZTWO=="") 
      {
        msg="Brak województwa";
        lista.Add(new CError(ctrl,msg,hummanname+": "+msg,form));
      }
      if(this.POWIAT=="") 
      {
        msg="Brak powiatu";
        lista.Add(new CError(ctrl,msg,hummanname+": "+msg,form));
      }
      if(this.GMINA=="") 
      {
        msg="Brak gminy";
        lista.Add(new CError(ctrl,msg,hummanname+": "+msg,form));
      }
      if(this.MIASTO=="") 
      {
        msg="Brak miejscowości";
        lista.Add(new CError(ctrl,msg,hummanname+": "+msg,form));
      }
      if(this.ULICA=="") 
      {
        msg="Brak ulicy";
        lista.Add(new CError(ctrl,msg,hummanname+": "+msg,form));
      }
      if(this.KODPOCZTOWY=="") 
      {
        msg="Brak kodu pocztowego";
        lista.Add(new CError(ctrl,msg,hummanname+": "+msg,form));
      }
      if(this.NRDOMU=="") 
      {
        msg="Brak numeru domu    ";
        lista.Add(new CError(ctrl,msg,hummanname+": "+msg,form));
      }
    }
  }  
  /// <summary>
  /// Section A: the applicant OWnioskodawca plus several CPodmiot and CPodmiotLista children, with
  /// flags and their negations for points A2, A4, A6 and A7.
  /// </summary>
  [XmlRootAttribute(ElementName="SekcjaA",IsNullable=false)]  
  public class CsekcjaA  
  {  
    private CPrzedsiebiorstwo m_objWnioskodawca=null;  
    private bool m_bA2NieDotyczy=false;  
    private CPodmiot m_objWnioskodawcaKorespondencja=null;  
    private CPodmiotLista m_objOsobyUpowaznioneDoPodpisania=null;  
    private bool m_bA4NieDotyczy=false;  
    private CPodmiot m_objPodmiotReprezentujacy=null;  
    private CPodmiot m_objOsobaUpowaznionaDoKontaktu=null;  
    private CPodmiotLista m_objInnePodmioty=null;  
    private bool m_bA6NieDotyczy=false;  
    private bool m_bA7NieDotyczy=false;  
    /// <summary>
    /// Unlike the other children, this getter is not lazy: the field stays null until Inicjuj or
    /// the setter assigns it.
    /// </summary>
    [XmlElement("WNIOSKODAWCA")]  
    public CPrzedsiebiorstwo OWnioskodawca  
    {  
      get {  
        return m_objWnioskodawca;  
      }  
      set {  
        m_objWnioskodawca=value;  
      }  
    }  
    [XmlElement("A2_NIE_DOTYCZY")]  
    public bool A2_NIE_DOTYCZY  
    {  
      get {  
        return m_bA2NieDotyczy;  
      }  
      set {  
        m_bA2NieDotyczy=value;  
      }  
    }  
    [XmlIgnore()]  
    public bool NOT_A2_NIE_DOTYCZY  
    {  
      get {  
        return !m_bA2NieDotyczy;  
      }  
    }  
    /// <summary>
    /// The CPodmiot getters here create a new object and call its Inicjuj when the field is null;
    /// the CPodmiotLista getters create one without calling anything on it.
    /// </summary>
    [XmlElement("WNIOSKODAWCA_KORESPONDENCJA")]  
    public CPodmiot OWnioskodawcaKorespondencja  
    {  
      get {  
        if(m_objWnioskodawcaKorespondencja==null) {  
          m_objWnioskodawcaKorespondencja=new CPodmiot();  
          m_objWnioskodawcaKorespondencja.Inicjuj();  
        }  
        return m_objWnioskodawcaKorespondencja;  
      }  
      set {  
        m_objWnioskodawcaKorespondencja=value;  
      }  
    }  
    [XmlElement("OSOBA_UPOWANIONA_DO_PODPISANIA_UMOWY")]  
    public CPodmiotLista OOsobyUpowaznioneDoPodpisania  
    {  
      get {  
        if(m_objOsobyUpowaznioneDoPodpisania==null) {  
          m_objOsobyUpowaznioneDoPodpisania=new CPodmiotLista();  
        }  
        return m_objOsobyUpowaznioneDoPodpisania;  
      }  
      set {  
        m_objOsobyUpowaznioneDoPodpisania=value;  
      }  
    }  
    [XmlElement("A4_NIE_DOTYCZY")]  
    public bool A4_NIE_DOTYCZY  
    {  
      get {  
        return m_bA4NieDotyczy;  
      }  
      set {  
        m_bA4NieDotyczy=value;  
      }  
    }  
    [XmlIgnore()]  
    public bool NOT_A4_NIE_DOTYCZY  
    {  
      get {  
        return !m_bA4NieDotyczy;  
      }  
    }  
    [XmlElement("PODMIOT_REPREZENTUJACY")]  
    public CPodmiot OPodmiotReprezentujacy  
    {  
      get {  
        if(m_objPodmiotReprezentujacy==null) {  
          m_objPodmiotReprezentujacy=new CPodmiot();  
          m_objPodmiotReprezentujacy.Inicjuj();  
        }  
        return m_objPodmiotReprezentujacy;  
      }  
      set {  
        m_objPodmiotReprezentujacy=value;  
      }  
    }  
    [XmlElement("OSOBA_UPOWAZNIONA_DO_KONTAKTU")]  
    public CPodmiot OOsobaUpowaznionaDoKontaktu  
    {  
      get {  
        if(m_objOsobaUpowaznionaDoKontaktu==null) {  
          m_objOsobaUpowaznionaDoKontaktu=new CPodmiot();  
          m_objOsobaUpowaznionaDoKontaktu.Inicjuj();  
        }  
        return m_objOsobaUpowaznionaDoKontaktu;  
      }  
      set {  
        m_objOsobaUpowaznionaDoKontaktu=value;  
      }  
    }  
    [XmlElement("INNE_PODMIOTY")]  
    public CPodmiotLista OInnePOdmioty  
    {  
      get {  
        if(m_objInnePodmioty==null) {  
          m_objInnePodmioty=new CPodmiotLista();  
        }  
        return m_objInnePodmioty;  
      }  
      set {  
        m_objInnePodmioty=value;  
      }  
    }  
    [XmlElement("A6_NIE_DOTYCZY")]  
    public bool A6_NIE_DOTYCZY  
    {  
      get {  
        return m_bA6NieDotyczy;  
      }  
      set {  
        m_bA6NieDotyczy=value;  
      }  
    }  
    [XmlIgnore()]  
    public bool NOT_A6_NIE_DOTYCZY  
    {  
      get {  
        return !m_bA6NieDotyczy;  
      }  
    }  
    [XmlElement("A7_NIE_DOTYCZY")]  
    public bool A7_NIE_DOTYCZY  
    {  
      get {  
        return m_bA7NieDotyczy;  
      }  
      set {  
        m_bA7NieDotyczy=value;  
      }  
    }  
    [XmlIgnore()]  
    public bool NOT_A7_NIE_DOTYCZY  
    {  
      get {  
        return !m_bA7NieDotyczy;  
      }  
    }  
    /// <summary>
    /// Replaces the applicant and correspondence objects with fresh ones, dropping any existing
    /// data, and initialises both; the other children are left to their lazy getters.
    /// </summary>
    internal void Inicjuj()  
    {  
      m_objWnioskodawca=new CPrzedsiebiorstwo();  
      m_objWnioskodawcaKorespondencja=new CPodmiot();  
      m_objWnioskodawca.Inicjuj();  
      m_objWnioskodawcaKorespondencja.Inicjuj();  
    }  
  }  
}  
