using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using BravaTor;

namespace QuabeNor
{
/// <summary>
/// CZalacznikiLista - Lista załączników.
/// </summary>
///
//2010-10-01 powstanie podstawowej klasy dla 
//					listy załączników.
//-----------------------------------------------------------------
//-----------------------------------------------------------------
[System.Xml.Serialization.XmlRoot(ElementName="CZalacznikiLista", IsNullable=false)]
public class CZalacznikiLista
{
   //-----------------------------------------------------------------
   //Właściwości:
	private List<QuabeNor.Pozycje.CZalacznik> m_listCZalacznik;
	private bool m_bNieDotyczy;

    //-----------------------------------------------------------------
	//dostęp do obiektu listy dla serializacji:
	//wymagana by działać, metoda dostępu bezparamatrowa.
	//Jeżeli użyto <new> jako <public List<CZalacznik> Zalaczniki {}> =
	//	new List<CZalacznik>() - to wyrzuca bład w metodzie <Serialize> = wyrzuca Wyjątek, bez opisu.

	[XmlIgnore()]
	public System.Collections.Generic.List<QuabeNor.Pozycje.CZalacznik> Zalaczniki
	{
		get
	    {
			if(this.m_listCZalacznik == null)
			{
				m_listCZalacznik = new List<QuabeNor.Pozycje.CZalacznik>();
			}//if(this.m_listCZalacznik == null)

			return m_listCZalacznik;
		}
		set
	    {
			m_listCZalacznik = value;
		}
    }//public System.Collections.Generic.List<CZalacznik> Zalaczniki

	/// <summary>
	/// Właściwość służąca przesyłaniu listy załączników.
	/// Jeśli jakiś załącznik nie wypełni się to funkcją Serialize.
	/// to znaczy, że nie ma on konstruktora obowiązkowego.
	/// </summary>
	[XmlElement("ZALACZNIK")]
	public QuabeNor.Pozycje.CZalacznik[] Zalaczniki_2XML
	{
		get
		{
			// A fresh copy on every read; writing into the returned array does not touch the list.
			QuabeNor.Pozycje.CZalacznik[] parreturn = new QuabeNor.Pozycje.CZalacznik[Zalaczniki.Count];
			Zalaczniki.CopyTo(parreturn);
			return parreturn;
		}
		set
		{
			// A null array keeps the existing attachments.
			if( value == null)
			{
				return;
			}//if(value == null)

			QuabeNor.Pozycje.CZalacznik[] parzalaczniki = (QuabeNor.Pozycje.CZalacznik[])value;

			// Replace, not append, so that assigning the same array twice does not duplicate
			// items.
			Zalaczniki.Clear();
			foreach(QuabeNor.Pozycje.CZalacznik it in parzalaczniki)
			{
				Zalaczniki.Add(it);
			}//foreach(CZalacznik it in parzalaczniki)
		}
	}//public CZalacznik[] Zalaczniki_2XML


	/// <summary>
	/// Właściwość służąca przesyłaniu flagi 'NIE_DOTYCZY'.
	/// Jeśli ta flaga jest brana pod uwagę.
	/// to znaczy, że nie przesyła się listy załączników. Nie ma ich.
	/// </summary>
	[XmlElement("NIE_DOTYCZY")]
	public bool NIE_DOTYCZY
	{
		get { return m_bNieDotyczy; }
		set { m_bNieDotyczy = value; }
	}

	[XmlIgnore()]
	public bool NOT_NIE_DOTYCZY
	{
		// Read-only inverse of NIE_DOTYCZY. It is ignored by XmlSerializer, so only NIE_DOTYCZY is
		// written out.
		get { return m_bNieDotyczy == false;}
	}//public bool NOT_NIE_DOTYCZY


	/// <summary>
	/// Dodaje załącznik do istniejącej lsity.
	/// W przypadku wniosków, które nie wypełniły wszystkich załączników.
	/// Teoretycznie nie powinno dojść do sytuacji, gdy <LP> jest niepoprawnie ustawiony!
	/// </summary>
	public void Dodaj()
	{
		QuabeNor.Pozycje.CZalacznik oZalacznik = new QuabeNor.Pozycje.CZalacznik();
		string strLP = this.DajLP();

		oZalacznik.LP = strLP;
		// Marks the item as added here; DajLP counts such items and never takes its base LP from
		// them.
		oZalacznik.FLAGA_CUSTOM = true;

		this.Zalaczniki.Add(oZalacznik);
	}//public void Dodaj


	/// <summary>
	/// Builds the next LP from the last non-custom item's LP plus the count of custom items plus
	/// one. For example, last standard LP "5." with one custom item already present gives "5.2".
	/// With no standard items it gives "1".
	/// </summary>
	private string DajLP()
	{
		string strLP = "";
		int iCount = 1;
		foreach(QuabeNor.Pozycje.CZalacznik oZalacznik in this.Zalaczniki)
		{
			if(oZalacznik.FLAGA_CUSTOM == true)
			{
				iCount = iCount + 1;
			}
			else
			{
				strLP = oZalacznik.LP;
			}//if(oZalacznik.FLAGA_CUSTOM == true)
		}//foreach(CZalacznik oZalacznik in this.Zalaczniki)

		return String.Format("{0}{1}", strLP, iCount);
	}//private string DajLP()

	/// <summary>
	/// Each attachment can add up to two errors to lista. An empty list adds nothing.
	/// </summary>
	internal void Sprawdz(ref List<CError> lista, ref List<CError> ostrzezenia, ref Type zalacznikForm, string p)
	{
		string strErrorDescription = "";
		foreach(QuabeNor.Pozycje.CZalacznik oZalacznik in this.Zalaczniki)
		{
			if(oZalacznik.NAZWA == "")
			{
				// Row numbers are 1-based.
				strErrorDescription = String.Format("Brak opisu załącznika: wiersz {0}", this.Zalaczniki.IndexOf(oZalacznik) + 1);
				lista.Add(new CError(p, strErrorDescription, "ZAŁACZNIKI: " + strErrorDescription, zalacznikForm));
			}//if(oZalacznik.NAZWA == "")

			// The value 2 is reported as no flag being checked.
			if(oZalacznik.FLAGA == 2)
			{
				strErrorDescription = String.Format("Nie zaznaczono zadnej flagi: wiersz {0}"
					, this.Zalaczniki.IndexOf(oZalacznik) + 1);
				lista.Add(new CError(p, strErrorDescription, "ZAŁACZNIKI: " + strErrorDescription, zalacznikForm));
			}//if(oZalacznik.FLAGA == 2)
		}
	}//internal void Sprawdz(ref List<CError> lista, ref List<CError> ostrzezenia, ref Type zalacznikForm, string p)
}//public class CZalacznikiLista{}
}
