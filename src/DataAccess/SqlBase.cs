/*
 * Opens a SQLite connection per call, first ensuring every table the program uses exists, then
 * runs Dapper queries or commands on it.
 */
using System.Collections.Generic;
using System.Linq;
using Dapper;
using Microsoft.Data.Sqlite;

namespace DataAccess
{
    public class SqlBase
    {
        /// <summary>
        /// Static, so one assignment redirects every SqlBase subclass to another database file.
        /// </summary>
        public static string connectionString = "Data Source=mtg.db";

        private SqliteConnection open()
        {
            SqliteConnection con = new SqliteConnection(connectionString);
            // Runs on every open, so the first call of any kind creates the schema; IF NOT EXISTS
            // leaves existing tables unchanged.
            con.Execute("CREATE TABLE IF NOT EXISTS Place(id INTEGER PRIMARY KEY, category, name, address, x REAL, y REAL);"
                + "CREATE TABLE IF NOT EXISTS Rank(user, category, id, point, PRIMARY KEY(user, category, id));"
                + "CREATE TABLE IF NOT EXISTS Comment(user, category, id, comment, rank);"
                + "CREATE TABLE IF NOT EXISTS Users(name PRIMARY KEY, pass);"
                + "CREATE TABLE IF NOT EXISTS Groups(name PRIMARY KEY, pass);"
                + "CREATE TABLE IF NOT EXISTS GroupMember(groupName, userName);");
            return con;
        }
        protected List<T> query<T>(string sql, object param)
        {
            return open().Query<T>(sql, param).ToList();
        }
        protected int execute(string sql, object param)
        {
            return open().Execute(sql, param);
        }
    }
}
