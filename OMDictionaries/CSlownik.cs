/*
 * Keeps a named dictionary of name, id and string entries and moves it between an XML file, a
 * DataTable and a database. The entries live in three stores that nothing keeps in step. The first
 * is an ArrayList filled by XML deserialisation and by DodajDoListy. The second is a DataTable
 * read lazily from the file named in NazwaPliku. The third is an edit list built from that
 * DataTable on first read. The name indexer and ELEM search only the ArrayList, while ZapiszDoBazy
 * writes only the edit list, so changes made through one store are not seen by the others.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using System.Data;
using OMSQLHelper.Classes;

namespace OMDictionaries
{

	/// <summary>
	/// POJEDYNCZY ELEMENT SŁOWNIKA
	/// </summary>
	public class CSlownikElement
	{
		/// <summary>
		/// Back reference set by DodajDoListy; left out of XML because serialising it would lead
		/// back to the owning dictionary again.
		/// </summary>
		[XmlIgnore]
		public CSlownik PARENT;
		[XmlIgnore]
		public String NAZWA
		{
			get
			{
				return Nazwa;
			}
			set
			{
				Nazwa = value;
			}
		}
		[XmlIgnore]
		public String WARTOSC_2
		{
			get
			{
				return WartoscS;
			}
			set
			{
				WartoscS = value;
			}
		}
		[XmlAttribute("name")]
		public string Nazwa = "";
		/// <summary>
		/// Database id of the element; 0 marks an element not yet inserted, which ZapiszDoBazy
		/// relies on.
		/// </summary>
		[XmlAttribute("value")]
		public int Wartosc; //idElementu
		[XmlAttribute("valuestr")]
		public string WartoscS = "";

		public CSlownikElement() { }
		public CSlownikElement(string _Name, int _Value, string _ValueS)
		{
			Nazwa = _Name;
			Wartosc = _Value;
			WartoscS = _ValueS;
		}

	}

    /// <summary>
    /// OBIEKT ŁUDZĄCO PODOBNY DO TABELI W BAZIE DANYCH
    /// - do DataGridView
    /// - każdy element (wiersz) ma nazwę, wartość ( idElementu ), wartość2 (dla równoległej tabeli)
    /// </summary>
    [XmlRoot(ElementName = "Slownik", IsNullable = false)]
	public class CSlownik
	{
		#region | Constructors & Field & Properties |
        [XmlAttribute("nazwa")]
		public string NazwaSlownika = "";
        [XmlIgnore]
		public string NazwaPliku = "";
		/// <summary>
		/// Backing store for ELEMS, the name indexer and ELEM; stays null until XML loading or
		/// DodajDoListy fills it.
		/// </summary>
		private ArrayList m_aElementy;
		/// <summary>
		/// Either set directly or loaded from NazwaPliku on the first read of DataTable.
		/// </summary>
		private DataTable m_dtElementy;

		public CSlownik()
		{
		}

		public void Dispose()
		{
		}

		public CSlownik(string nazwa, string plik)
		{
			NazwaPliku = plik;
			NazwaSlownika = nazwa;
		}
		#endregion

		#region | Public methods |

        /// <summary>
        /// Tabela elementów; gdy nie została ustawiona, wczytywana z pliku słownika
        /// </summary>
		[XmlIgnore]
		public DataTable DataTable
		{
			get
			{
				// Loaded only once, so a later change to the file is not picked up unless
				// DataTable is set back to null; the element table holds one row per element node
				// with its name, value and valuestr attributes as columns.
				if (m_dtElementy == null)
				{
					DataSet ds = WczytajSlownikDoDS(NazwaPliku);
					m_dtElementy = ds.Tables["element"];
				}
				return m_dtElementy;
			}
			set
			{
				m_dtElementy = value;
			}
		}
        
        /// <summary>
        /// XML typu [1..N] ELEMENT
        /// </summary>
		[XmlElement("element")]
		public CSlownikElement[] ELEMS
		{
			get
			{
				// Returns a copy, so changes to the returned array do not reach the stored list;
				// an empty array when nothing was loaded.
				if (m_aElementy == null) return new CSlownikElement[0];
				CSlownikElement[] pozycje = new CSlownikElement[m_aElementy.Count];
				m_aElementy.CopyTo(pozycje);
				return pozycje;
			}
			set
			{
				// A null value keeps the current entries; otherwise they are replaced and each new
				// one gets PARENT set through DodajDoListy.
				if (value == null) return;
				CSlownikElement[] pozycje = value;
				if (m_aElementy == null)
				{
					m_aElementy = new ArrayList();
				}
				m_aElementy.Clear();
				foreach (CSlownikElement pozycja in pozycje)
				{
					DodajDoListy(pozycja);
				}
			}
		}

        /// <summary>
        /// Lista słownikowa nazw 
        /// </summary>
		[XmlIgnore]
		public List<CSlownikElement> ListaDoEdycji
		{
			get
			{
				// Rebuilt from DataTable whenever the list is empty, so clearing it or setting an
				// empty list reloads the rows on the next read, which may trigger the file load;
				// Convert.ToInt32 throws if a value cell is not a number.
				if (m_lListaElementów.Count == 0)
				{
					foreach (DataRow oRow in DataTable.Rows)
					{
						CSlownikElement tElement = new CSlownikElement();
						tElement.NAZWA =  oRow["name"].ToString();
						tElement.Wartosc = Convert.ToInt32 ( oRow[ "value" ] );
						tElement.WARTOSC_2 = oRow[ "valuestr" ].ToString();
						m_lListaElementów.Add( tElement );
					}

				}
				return m_lListaElementów;
			}
			set
			{
				m_lListaElementów = value;
			}
		}
        /// <summary>
        /// Słownik wierszy danych
        /// </summary>
		private List<CSlownikElement> m_lListaElementów = new List<CSlownikElement>();

        /// <summary>
        /// Dodaje rekord do listy
        /// </summary>
		public void DodajDoListy(CSlownikElement pozycja)
		{
			if (m_aElementy == null) m_aElementy = new ArrayList();
			pozycja.PARENT = this;
			m_aElementy.Add(pozycja);
		}
        /// <summary>
        /// Indexer w obiekcie (słowniku wierszy)
        /// </summary>
		public string this[string Nazwa]
		{
			get
			{
				// Searches only the ArrayList, which must already exist, and returns the string
				// value of the first matching name, not its id.
				foreach (CSlownikElement pozycja in m_aElementy)
				{
					if (pozycja.NAZWA == Nazwa)
					{
						return pozycja.WARTOSC_2;
					}
				}
				throw (new Exception("Brak elementu w słowniku"));
			}
		}
        /// <summary>
        /// Jak wyżej z wyborem na dodanie
        /// </summary>
		public CSlownikElement ELEM(string klucz, bool dodaj)
		{
			CSlownikElement element;
			if (m_aElementy != null)
			{
				foreach (CSlownikElement pozycja in m_aElementy)
				{
					if (pozycja.NAZWA == klucz)
					{
						return pozycja;
					}
				}
			}
			// A new element gets id 0 and an empty string value, so it counts as not yet inserted.
			if (dodaj)
			{
				element = new CSlownikElement(klucz, 0, "");
				DodajDoListy(element);
				return element;
			}
			else
			{
				return null;
			}
		}

		#endregion

		#region | Serialization |
        /// <summary>
        /// Zapisanie do XML
        /// </summary>
		public void ZapiszDoXML(String FileName)
		{
			// NazwaPliku, PARENT and the table and edit list are ignored, so the file holds only
			// the dictionary name and the elements from ELEMS.
			System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(CSlownik));
			TextWriter textWriter = new StreamWriter(FileName);
			serializer.Serialize(textWriter, this);
			textWriter.Close();
		}
        /// <summary>
        /// Odczytanie z XML
        /// </summary>
		public static CSlownik OtworzZXML(String FileName)
		{
			CSlownik workspace = new CSlownik();
			System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(CSlownik));
			TextReader textReader = new StreamReader(FileName);
			workspace = (CSlownik)serializer.Deserialize(textReader);
			textReader.Close();
			// Set here because NazwaPliku is not serialised, and the lazy DataTable load reads
			// this path.
			workspace.NazwaPliku = FileName;
			return workspace;
		}
        /// <summary>
        /// Wczytanie pliku słownika do DataSet
        /// </summary>
		public static DataSet WczytajSlownikDoDS(string strFilename)
		{
			DataSet ds = new DataSet();
			System.IO.FileStream fs = new System.IO.FileStream(strFilename, System.IO.FileMode.Open, System.IO.FileAccess.Read);
			ds.ReadXml(fs);
			fs.Close();
			return ds;
		}
		
		#endregion

		#region | Zapis do bazy danych Slowniki |
        /// <summary>
        /// Zapis do bazy
        /// </summary>
		public void ZapiszDoBazy(SQL m_oSql)
		{
			// Only the edit list is written; elements added through ELEM or DodajDoListy are not
			// saved unless they are also in it.
			if (m_lListaElementów.Count != 0)
			{
				foreach (CSlownikElement o in m_lListaElementów)
				{
					// Id 0 inserts the element and stores the id returned in the first cell of the
					// result, so a second call updates it instead of inserting again.
					if (o.Wartosc == 0) // idElementu
					{
						string query = string.Format(" [dbo].[OM_InsertDictElem] '{0}' , '{1}' , '{2}' ", Esc(NazwaSlownika), Esc(o.NAZWA), Esc(o.WARTOSC_2));
						DataSet ds = m_oSql.SQLOper.ProvideDataSet(query);
						o.Wartosc = Convert.ToInt32(ds.Tables[0].Rows[0][0]);
					}
					else
					{
						// The update procedure takes the id as its first argument, placed through
						// index {3}.
						string query = string.Format(" [dbo].[OM_UpdateDictElem] '{3}' , '{0}' , '{1}' , '{2}' ", Esc(NazwaSlownika), Esc(o.NAZWA), Esc(o.WARTOSC_2), o.Wartosc);
						m_oSql.SQLOper.ExecuteQuery(query);
					}
				}
			}
		}

        /// <summary>
        /// Usunięcie wielu elementów słownika
        /// </summary>
		public void Usun(SQL m_oSql, List<CSlownikElement> list)
		{
			foreach (CSlownikElement o in list)
			{
				// Deletes by id and dictionary name in the database only; the element stays in the
				// in-memory lists.
				string query = string.Format(" [dbo].[OM_DeleteDictElem] '{1}' , '{0}' ", o.Wartosc, Esc(NazwaSlownika));
				m_oSql.SQLOper.ExecuteQuery(query);
			}
		}

		private static string Esc(string wartosc)
		{
			// Doubles single quotes, so the value a'b reaches the procedure as 'a''b' inside its
			// quoted argument.
			return wartosc == null ? null : wartosc.Replace("'", "''");
		}
		
		#endregion

	}
}
