/*
 * Runs parameterized SQL on one shared SQLite connection to App_Data/back.db. run opens the
 * connection on demand, and compareSetTimeOut closes it once it has sat unused for more than
 * timeOut (20) minutes. Both lock the connection, so a query and a close never overlap.
 */
using System;
using System.Data;
using Mono.Data.Sqlite;

public class DB
{
    static int timeOut = 20;
    static SqliteConnection connection = new SqliteConnection("Data Source=" + System.Web.HttpRuntime.AppDomainAppPath + "App_Data/back.db");
    static DateTime lastUse;

    public static DataTable run(string sql, params object[] values)
    {
        lock (connection)
        {
            if (connection.State == ConnectionState.Closed)
                connection.Open();
            lastUse = DateTime.Now;
            var command = new SqliteCommand(sql, connection);
            // Binds values by position: run(sql, "a", 5) sets @0 to "a" and @1 to 5.
            for (int i = 0; i < values.Length; i++)
                command.Parameters.AddWithValue("@" + i, values[i]);
            var table = new DataTable();
            table.Load(command.ExecuteReader());
            return table;
        }
    }

    public static void compareSetTimeOut()
    {
        lock (connection)
            if ((DateTime.Now - lastUse).TotalMinutes > timeOut)
                connection.Close();
    }
}
