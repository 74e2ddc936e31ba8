/*
 * Mirrors named counters between the SQLite count table and ASP.NET application state.
 * foundAdminCountToDb seeds the five names at 0 without overwriting existing rows.
 * getAllCountToApplication loads every row and caches the application object, so it must run
 * before the other methods. updateAllCountToDb writes the five values back.
 */
using System.Web;

public class countOperation
{
    static string[] names = { "allCount", "onlineCount", "maxOnlineCount", "systemRestartCount", "systemErrorCount" };
    static HttpApplicationState application;

    public static void foundAdminCountToDb()
    {
        foreach (string name in names)
            DB.run("insert or ignore into count values (@0, 0)", name);
    }

    public static void getAllCountToApplication()
    {
        application = HttpContext.Current.Application;
        foreach (System.Data.DataRow row in DB.run("select * from count").Rows)
            application[(string)row[0]] = (int)(long)row[1];
    }

    public static void updateAllCountToDb()
    {
        foreach (string name in names)
            DB.run("update count set value = @1 where name = @0", name, application[name]);
    }

    public static int getOneCountFromApplication(string name)
    {
        return (int)application[name];
    }

    public static void setOneCountToApplication(string name, int value)
    {
        application[name] = value;
    }

    public static void countAddOne(string name)
    {
        countAdd(name, 1);
    }

    public static void countSubOne(string name)
    {
        countAdd(name, -1);
    }

    static void countAdd(string name, int step)
    {
        // Locking makes the read-add-write atomic across concurrent requests.
        application.Lock();
        application[name] = (int)application[name] + step;
        application.UnLock();
    }
}
