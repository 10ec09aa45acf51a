/*
 * Holds dictionaries in a Hashtable keyed by dictionary name. At construction it is filled from
 * every XML file in the Slowniki folder under the current directory, and later from database
 * tables or name and file pairs.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using System.IO;
using System.Data;
using OMSQLHelper.Classes;

namespace OMDictionaries
{
	public class CSlowniki
	{

        public void DodajSlownik( string table_name , SQLHelper oSQL )
        {
            
            // Reads the whole table; setting DataTable means no file is ever loaded for this
            // dictionary.
            DataSet dsDictionary = oSQL.ProvideDataSet(" select * from " + QuoteIdentifier(table_name));
            
            CSlownik dict = new CSlownik();
            dict.NazwaSlownika = table_name;
            dict.DataTable = dsDictionary.Tables[0];
            DodajSlownik(dict);
        }

		private static string QuoteIdentifier(string nazwa)
		{
			// Example: a]b becomes [a]]b], and null gives [].
			return "[" + (nazwa ?? "").Replace("]", "]]") + "]";
		}

		private Hashtable m_htSlowniki;

		public Hashtable Slowniki
		{
			get
			{
				return m_htSlowniki;
			}
			set
			{
				m_htSlowniki = value;
			}
		}

		public CSlowniki()
		{
			m_htSlowniki = new Hashtable();

			DirectoryInfo Dir = new DirectoryInfo("Slowniki");
			FileInfo[] Files = Dir.GetFiles("*.xml");
			foreach (FileInfo Tmp in Files)
			{
				string FPath = Tmp.FullName;
				CSlownik Slownik = CSlownik.OtworzZXML(FPath);
				Slownik.NazwaPliku = FPath;
				DodajSlownik(Slownik);
			}
		}

		public CSlownik DajSlownik(string nazwa)
		{
			// Returns null for an unknown name.
			return (CSlownik)m_htSlowniki[nazwa];
		}

		public DataTable this[string NazwaSlownika]
		{
			get
			{
				// Any failure, whether a missing key or a failed file load, is reported as a
				// missing dictionary.
				try
				{
					return ((CSlownik)m_htSlowniki[NazwaSlownika]).DataTable;
				}
				catch (Exception)
				{
					throw (new Exception(String.Format("Brak słownika o nazwie '{0}'", NazwaSlownika)));
				}
			}
		}

		public void DodajSlownik(string Nazwa, string Plik)
		{
			CSlownik CS = new CSlownik(Nazwa, Plik);
			m_htSlowniki.Add(Nazwa, CS);
		}


		public void DodajSlownik(CSlownik slownik)
		{
			// Add throws on a duplicate name, so two files with the same nazwa attribute stop the
			// constructor.
			m_htSlowniki.Add(slownik.NazwaSlownika, slownik);
		}

	}


}
