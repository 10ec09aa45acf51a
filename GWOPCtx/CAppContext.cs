/*
 * Holds the shared state of a Windows Forms application: a dictionary store created in the
 * constructor, one current object for each of several application types, a Hashtable created on
 * first read, and a main form reference. Each Inicjuj method replaces one application object with
 * a new one, fills it from entries looked up in Slowniki, and clears its MODYFIKOWANO flag. Those
 * methods rely on Slowniki being set, which the constructor does.
 */
using System;
using System.Collections;
using System.Windows.Forms;


namespace GWOPCtx
{
	public class CAppContext
	{
    #region Zmienne składowe

    private OMDictionaries.CSlowniki m_objSlowniki = null;

    #endregion

    #region Właściwości

    public OMDictionaries.CSlowniki Slowniki
    {
        get { return m_objSlowniki; }
        set { m_objSlowniki = value; }
    }

    private VelvoTra.CWniosek m_objWniosek = null;

    public VelvoTra.CWniosek Wniosek
    {
        get { return m_objWniosek; }
        set { m_objWniosek = value; }
    }
    
    private QuabeNor.CWniosekAplT m_objWniosekaplT = null;

    public QuabeNor.CWniosekAplT WniosekAplT
    {
        get { return m_objWniosekaplT; }
        set { m_objWniosekaplT = value; }
    }
    
    #endregion

    #region Metody

    /// <summary>
    /// Creates the object, runs its own Inicjuj, then fills both attachment collections from
    /// dictionary entries before clearing the flag, so the fill steps cannot leave it marked as
    /// changed.
    /// </summary>
    public void InicjujWniosekAplT()
    {
        this.WniosekAplT = new QuabeNor.CWniosekAplT();
        this.WniosekAplT.Inicjuj();

        this.WniosekAplT.InicjujZalaczniki(Slowniki["lista_zalacznikow_przedsiebiorstwa"],
            this.WniosekAplT.OZalacznikiPrzedsiebiorstwa);
        this.WniosekAplT.InicjujZalaczniki(Slowniki["lista_zalacznikow_pozostale.xml"],
            this.WniosekAplT.OZalacznikiPozostale);
        //wazne by dopiero potem zmieniac flage na false
        this.WniosekAplT.MODYFIKOWANO = false;
    }
    
    #endregion




    public CAppContext()
	{
      
      // Created here so the Inicjuj methods find a dictionary store; the public setter can still
      // replace it, including with null.
      this.m_objSlowniki = new OMDictionaries.CSlowniki();   
	}
        
    private Hashtable _htFormsDialogs = null;

    public Hashtable htFormsDialogs
    {
        get 
        { 
            // Assigning null through the setter makes the next read create a new, empty table.
            if(_htFormsDialogs == null)
            {
                _htFormsDialogs = new Hashtable();
            }
            return _htFormsDialogs; 
        }
        set { _htFormsDialogs = value; }
    }
    
    public Type otwarteOkno = null;

    Form frmMain;

    public System.Windows.Forms.Form MainFormReference
    {
        get { return frmMain; }
        set { frmMain = value; }
    }


    /// <summary>
    /// Every Inicjuj step runs on the new object before the flag is cleared, so a freshly built
    /// application reads as unmodified.
    /// </summary>
    public void InicjujWniosek()
    {
        Wniosek = new VelvoTra.CWniosek();
        Wniosek.InicjujPostepFinansowy();
        Wniosek.InicjujZrodlaFinansowania();
        Wniosek.InicjujRozliczenieKwoty();
        Wniosek.InicjujZestawienieDokumentow();
        Wniosek.InicjujInstytucjeZrodlaFinansowania();
        //wazne by dopiero potem zmieniac flage na false
        this.Wniosek.MODYFIKOWANO = false;    
    }
    
    private GwopTObj.CWnopT m_objWnopT = null;

    public GwopTObj.CWnopT WnopT
    {
        get { return m_objWnopT; }
        set { m_objWnopT = value; }
    }
    

    /// <summary>
    /// Unlike the other initialisers, MODYFIKOWANO is cleared before the attachment load rather
    /// than after it.
    /// </summary>
    public void InicjujWniosekPlT()
    {
        this.WnopT = GwopTObj.CWnopT.Inicjuj(Slowniki.DajSlownik("zadania_szablon_postep_finansowy"),
            Slowniki.DajSlownik("zadania_szablon_postep_finansowy_prior9"));
        this.WnopT.MODYFIKOWANO = false;
        this.WnopT.InicjujZalaczniki(Slowniki["GWOPTzalaczniki.xml"]);
    }

    private GWPIGObj.CWniosek m_objWniosekIG = null;

    public GWPIGObj.CWniosek WniosekIG
    {
        get { return m_objWniosekIG; }
        set { m_objWniosekIG = value; }
    }

    /// <summary>
    /// Takes the same two template dictionaries as InicjujWniosekPlT, passed to a static factory
    /// instead of a constructor.
    /// </summary>
    public void InicjujWniosekIG()
    {
        this.WniosekIG = GWPIGObj.CWniosek.Inicjuj(Slowniki.DajSlownik("zadania_szablon_postep_finansowy"),
            Slowniki.DajSlownik("zadania_szablon_postep_finansowy_prior9"));
        this.WniosekIG.MODYFIKOWANO = false;
    }
    
}
}
