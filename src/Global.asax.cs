/*
 * Ties ASP.NET application and session events to the countOperation counters and to systemRecord
 * log entries. Startup logs, loads counters and zeroes the online count. Session start and end
 * adjust the online, peak and total counts. Shutdown writes the counters back.
 */
using System;
using System.Diagnostics;
using System.Web;
using System.Web.Caching;
using System.Web.Profile;
using System.Web.SessionState;
namespace ASP
{
    public class global_asax : System.Web.HttpApplication
    {
        // Fields
        private static bool __initialized;

        // Methods
        [DebuggerNonUserCode]
        public global_asax()
        {
            if (!global_asax.__initialized)
            {
                global_asax.__initialized = true;
            }
        }
        private void Application_End(object sender, EventArgs e)
        {
            saveErrorMessage.writeFile("应用程序关闭", "来自GLOBAL.ASAX");
            countOperation.updateAllCountToDb();
            systemRecord.insertOneRecord("系统关闭");
        }

        private void Application_Error(object sender, EventArgs e)
        {
            countOperation.countAddOne("systemErrorCount");
            systemRecord.insertOneRecord("系统出错");
        }

        private void Application_Start(object sender, EventArgs e)
        {
            systemRecord.insertOneRecord("系统启动");
            countOperation.foundAdminCountToDb();
            countOperation.getAllCountToApplication();
            countOperation.countAddOne("systemRestartCount");
            // Zeroed after loading because no session exists yet at startup.
            countOperation.setOneCountToApplication("onlineCount", 0);
        }

        private void Session_End(object sender, EventArgs e)
        {
            countOperation.countSubOne("onlineCount");
            // Counters are written back at every session end, not only in Application_End.
            countOperation.updateAllCountToDb();
            DB.compareSetTimeOut();
        }

        private void Session_Start(object sender, EventArgs e)
        {
            countOperation.countAddOne("onlineCount");
            // The online count rises by one per session, so one step keeps the peak current: a
            // peak of 5 and an online count of 6 make the peak 6.
            if (countOperation.getOneCountFromApplication("maxOnlineCount") < countOperation.getOneCountFromApplication("onlineCount"))
            {
                countOperation.countAddOne("maxOnlineCount");
            }
            countOperation.countAddOne("allCount");
            DB.compareSetTimeOut();
        }

        // Properties
        protected DefaultProfile Profile
        {
            get
            {
                return (DefaultProfile)base.Context.Profile;
            }
        }
    }
}
