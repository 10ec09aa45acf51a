using System;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace QuabeNor
{
/// <summary>
/// CPodmiotLista - Lista podmiotów, dla SEKCJA A - Informacja o wszystkich partnerach
/// </summary>
///
/// 2010-10-01 powstanie podstawowej klasy dla 
/// 					listy informacji o podmiotach.
/// 2011-01-15 Rozbicie listy Wszystkich podmiotów na teoretycznie tylko 4 listy.
/// 		1) 	Wnioskodawca
/// 		2) 	Partner Pośredni
/// 		2.B 	Innowator - w tym przypadku brak surowego opisu czy powinien tu być ten podmiot.
/// 		3) 	Partner Sektora Nauki - w tym przypadku brak surowego opisu czy powinien tu być ten podmiot.
/// 		4) 	Partner Sektora Przedsiębiorstw
/// Obecnie ProjektGWIZ obsługuje Listę Partnerów kompletnie wszystkich.
//-----------------------------------------------------------------
//-----------------------------------------------------------------
[System.Xml.Serialization.XmlRoot(ElementName="SekcjaA_Podmiot_Lista", IsNullable=false)]
public class CPodmiotLista 
{
   //-----------------------------------------------------------------
   //Właściwości:
	private List<CPodmiot> m_listCPodmiot;

    //-----------------------------------------------------------------
	//dostęp do obiektu listy dla serializacji:
	//wymagana by działać, metoda dostępu bezparamatrowa.
	//Jeżeli użyto <new> jako <public List<CPodmiot> SekcjaA_ListaPodmiotow {}> =
	//	new List<CPodmiot>() - to wyrzuca bład w metodzie <Serialize> = wyrzuca Wyjątek, bez opisu.

	[XmlIgnore()]
	public System.Collections.Generic.List<CPodmiot> SekcjaA_ListaPodmiotow
	{
		get
		{
			// Created on first read, so this getter never returns null even after null was
			// assigned through the setter.
			if(this.m_listCPodmiot == null)
			{
				m_listCPodmiot = new List<CPodmiot>();
			}//if(this.m_listCPodmiot == null)

			return this.m_listCPodmiot;
		}
		set
		{
			this.m_listCPodmiot = value;
		}
	}//public System.Collections.Generic.List<CPodmiot> SekcjaA_ListaPodmiotow

	/// <summary>
	/// Właściwość służąca przesyłaniu listy podmiotów.
	/// Jeśli jakiś podmiot nie wypełni się to funkcją Serialize.
	/// to znaczy, że nie ma on konstruktora obowiązkowego.
	/// </summary>
	[XmlElement("PODMIOT")]
	public CPodmiot[] SekcjaA_ListaPodmiotow2XML
	{
		get
		{
			// Returns a new array on every read, so changing its elements' slots does not change
			// the list. An empty list gives an empty array, not null.
			CPodmiot[] parreturn = new CPodmiot[SekcjaA_ListaPodmiotow.Count];
			SekcjaA_ListaPodmiotow.CopyTo(parreturn);
			return parreturn;
		}
		set
		{
			// A null array leaves the current list as it is rather than emptying it.
			if( value == null)
			{
				return;
			}//if(value == null)

			CPodmiot[] parpodmioty = (CPodmiot[])value;
			// Clear first so that assigning an array replaces the list contents instead of
			// appending to them.
			SekcjaA_ListaPodmiotow.Clear();
			foreach(CPodmiot it in parpodmioty)
			{
				SekcjaA_ListaPodmiotow.Add(it);
			}//foreach(CPodmiot it in parpodmioty)
		}
	}//public CPodmiot[] SekcjaA_ListaPodmiotow2XML
}//public class CPodmiotLista{}
}
