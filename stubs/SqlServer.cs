// ZASTĘPSTWO: stand-in for SQL Server, an ADO.NET provider with only what OMSQLHelper.Classes.SQLHelper uses.
// Its tables live in a DataSet file named by the connection string ("Plik=<path>"); it answers the four
// statements that part 001 sends - select * from [table], [dbo].[OM_InsertDictElem], [dbo].[OM_UpdateDictElem],
// [dbo].[OM_DeleteDictElem] (OMSQLHelper/sql/OM_Slowniki.sql) - by really reading and changing those tables.
// Registered in a program's configuration (system.data/DbProviderFactories) under the invariant name
// "GWOP.SqlServerStandIn".
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;

namespace Stubs.SqlServer
{
    public sealed class SqlServerStandInFactory : DbProviderFactory
    {
        public static readonly SqlServerStandInFactory Instance = new SqlServerStandInFactory();

        public override DbConnection CreateConnection()
        {
            return new SqlServerStandInConnection();
        }

        public override DbDataAdapter CreateDataAdapter()
        {
            return new SqlServerStandInDataAdapter();
        }
    }

    public class SqlServerStandInDataAdapter : DbDataAdapter
    {
    }

    public class SqlServerStandInConnection : DbConnection
    {
        private string m_strConnectionString = "";
        private ConnectionState m_eStan = ConnectionState.Closed;

        public override string ConnectionString
        {
            get { return m_strConnectionString; }
            set { m_strConnectionString = value; }
        }

        internal string Plik
        {
            get
            {
                Match m = Regex.Match(m_strConnectionString, @"Plik\s*=\s*([^;]+)", RegexOptions.IgnoreCase);
                if (!m.Success)
                    throw new ArgumentException("Brak 'Plik=' w ciągu połączenia");
                return m.Groups[1].Value.Trim();
            }
        }

        public override string Database { get { return Path.GetFileNameWithoutExtension(Plik); } }
        public override string DataSource { get { return Plik; } }
        public override string ServerVersion { get { return "stand-in"; } }
        public override ConnectionState State { get { return m_eStan; } }

        /// <summary>
        /// Open in this stub only checks that the file exists and keeps nothing loaded. Each
        /// command rereads the whole file and, for procedures, rewrites it. A real SqlConnection
        /// connects to a server instead.
        /// </summary>
        public override void Open()
        {
            if (!File.Exists(Plik))
                throw new InvalidOperationException("Brak pliku bazy: " + Plik);
            m_eStan = ConnectionState.Open;
        }

        public override void Close()
        {
            m_eStan = ConnectionState.Closed;
        }

        /// <summary>
        /// This throws here, as does BeginDbTransaction, whereas SqlConnection supports both
        /// changing the database and transactions.
        /// </summary>
        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            throw new NotSupportedException();
        }

        protected override DbCommand CreateDbCommand()
        {
            SqlServerStandInCommand cmd = new SqlServerStandInCommand();
            cmd.Connection = this;
            return cmd;
        }
    }

    public class SqlServerStandInCommand : DbCommand
    {
        private static readonly Regex SELECT = new Regex(@"^\s*select\s+\*\s+from\s+\[((?:[^\]]|\]\])*)\]\s*$", RegexOptions.IgnoreCase);
        private static readonly Regex PROCEDURA = new Regex(@"^\s*\[dbo\]\.\[(OM_InsertDictElem|OM_UpdateDictElem|OM_DeleteDictElem)\]\s*(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex NAPIS = new Regex(@"\G\s*'((?:[^']|'')*)'\s*(,|$)");

        private string m_strCommandText = "";
        private DbConnection m_objConnection;

        public override string CommandText
        {
            get { return m_strCommandText; }
            set { m_strCommandText = value; }
        }

        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public override bool DesignTimeVisible { get; set; }

        protected override DbConnection DbConnection
        {
            get { return m_objConnection; }
            set { m_objConnection = value; }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            // Parameters are not supported in this stub, unlike SqlCommand, so values can only
            // arrive as literals in CommandText.
            get { throw new NotSupportedException(); }
        }

        protected override DbTransaction DbTransaction { get; set; }

        public override void Cancel()
        {
        }

        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter()
        {
            throw new NotSupportedException();
        }

        public override object ExecuteScalar()
        {
            DataTable wynik = Wykonaj();
            return wynik != null && wynik.Rows.Count > 0 ? wynik.Rows[0][0] : null;
        }

        public override int ExecuteNonQuery()
        {
            Wykonaj();
            // Always returns 1, unlike SqlCommand, which returns the number of rows affected.
            return 1;
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            DataTable wynik = Wykonaj();
            return (wynik ?? new DataTable()).CreateDataReader();
        }

        /// <summary>
        /// Wykonuje polecenie na tabelach z pliku; zwraca wynik zapytania lub null
        /// </summary>
        private DataTable Wykonaj()
        {
            string plik = ((SqlServerStandInConnection)m_objConnection).Plik;
            DataSet baza = new DataSet();
            baza.ReadXml(plik, XmlReadMode.ReadSchema);

            Match select = SELECT.Match(m_strCommandText);
            if (select.Success)
            {
                return DajTabele(baza, select.Groups[1].Value.Replace("]]", "]")).Copy();
            }

            Match procedura = PROCEDURA.Match(m_strCommandText);
            if (!procedura.Success)
                throw new NotSupportedException("Zastępstwo SQL Server nie obsługuje polecenia: " + m_strCommandText);
            List<string> arg = DajArgumenty(procedura.Groups[2].Value);
            DataTable wynik = null;
            switch (procedura.Groups[1].Value.ToUpperInvariant())
            {
                case "OM_INSERTDICTELEM":
                    wynik = Dodaj(DajTabele(baza, arg[0]), arg[1], arg[2]);
                    break;
                case "OM_UPDATEDICTELEM":
                    DataRow zmieniany = DajWiersz(DajTabele(baza, arg[1]), arg[0]);
                    zmieniany["name"] = arg[2];
                    zmieniany["valuestr"] = arg[3];
                    break;
                case "OM_DELETEDICTELEM":
                    DajWiersz(DajTabele(baza, arg[0]), arg[1]).Delete();
                    break;
            }
            baza.AcceptChanges();
            baza.WriteXml(plik, XmlWriteMode.WriteSchema);
            return wynik;
        }

        private static DataTable Dodaj(DataTable tabela, string name, string valuestr)
        {
            int id = 1;
            foreach (DataRow row in tabela.Rows)
                id = Math.Max(id, Convert.ToInt32(row["value"]) + 1);
            DataRow nowy = tabela.NewRow();
            nowy["value"] = id;
            nowy["name"] = name;
            nowy["valuestr"] = valuestr;
            tabela.Rows.Add(nowy);

            DataTable wynik = new DataTable();
            wynik.Columns.Add("id", typeof(int));
            wynik.Rows.Add(id);
            return wynik;
        }

        private static DataTable DajTabele(DataSet baza, string nazwa)
        {
            DataTable tabela = baza.Tables[nazwa];
            if (tabela == null)
                throw new InvalidOperationException("Invalid object name '" + nazwa + "'.");
            return tabela;
        }

        private static DataRow DajWiersz(DataTable tabela, string id)
        {
            foreach (DataRow row in tabela.Rows)
            {
                if (Convert.ToString(row["value"]) == id.Trim())
                    return row;
            }
            throw new InvalidOperationException("Brak elementu " + id + " w tabeli " + tabela.TableName);
        }

        private static List<string> DajArgumenty(string tekst)
        {
            List<string> arg = new List<string>();
            int pozycja = 0;
            tekst = tekst.Trim();
            while (pozycja < tekst.Length)
            {
                Match m = NAPIS.Match(tekst, pozycja);
                if (!m.Success)
                    throw new NotSupportedException("Błędne argumenty procedury: " + tekst);
                arg.Add(m.Groups[1].Value.Replace("''", "'"));
                pozycja = m.Index + m.Length;
            }
            return arg;
        }
    }
}
