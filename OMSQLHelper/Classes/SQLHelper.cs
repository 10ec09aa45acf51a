/*
 * Gives other code ADO.NET access to one database whose provider and connection string come from
 * the program's connectionStrings section. The constructor resolves both once. After that, each
 * ProvideDataSet or ExecuteQuery call opens its own connection, runs the SQL text and disposes
 * that connection before returning. SQL only carries a SQLHelper for code that needs one.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;

namespace OMSQLHelper.Classes
{
    /// <summary>
    /// Dostęp do bazy przez ADO.NET; połączenie i dostawca z konfiguracji programu (connectionStrings)
    /// </summary>
    public class SQLHelper
    {
        public static string NAZWA_POLACZENIA = "GWOP";

        private DbProviderFactory m_objFactory;
        private string m_strConnectionString;

        public SQLHelper()
        {
            ConnectionStringSettings ustawienia = ConfigurationManager.ConnectionStrings[NAZWA_POLACZENIA];
            if (ustawienia == null)
            {
                throw new Exception(String.Format("Brak połączenia '{0}' w konfiguracji programu", NAZWA_POLACZENIA));
            }
            // GetFactory throws when ProviderName names no registered provider, so a bad
            // configuration fails here rather than at the first query.
            m_objFactory = DbProviderFactories.GetFactory(ustawienia.ProviderName);
            m_strConnectionString = ustawienia.ConnectionString;
        }

        private DbConnection DajPolaczenie()
        {
            DbConnection conn = m_objFactory.CreateConnection();
            conn.ConnectionString = m_strConnectionString;
            conn.Open();
            return conn;
        }

        public DataSet ProvideDataSet(string sql)
        {
            using (DbConnection conn = DajPolaczenie())
            {
                DbCommand cmd = conn.CreateCommand();
                // The text is sent unchanged, with no parameters, so any values must already be
                // written into it as literals.
                cmd.CommandText = sql;
                DbDataAdapter adapter = m_objFactory.CreateDataAdapter();
                adapter.SelectCommand = cmd;
                DataSet ds = new DataSet();
                // Fill puts each result set in its own table, named Table, Table1 and so on. The
                // connection is already open, so Fill leaves it open and the using block closes
                // it.
                adapter.Fill(ds);
                return ds;
            }
        }

        public int ExecuteQuery(string sql)
        {
            using (DbConnection conn = DajPolaczenie())
            {
                DbCommand cmd = conn.CreateCommand();
                cmd.CommandText = sql;
                return cmd.ExecuteNonQuery();
            }
        }
    }

    public class SQL
    {
        public SQLHelper SQLOper;

        public SQL(SQLHelper oper)
        {
            SQLOper = oper;
        }
    }
}
