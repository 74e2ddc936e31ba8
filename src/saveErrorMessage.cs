/*
 * Appends one line to App_Data/errorMessage.txt: the current time, then the message, then the
 * source.
 */
using System;
using System.Web;

public class saveErrorMessage
{
    public static void writeFile(string message, string source)
    {
        System.IO.File.AppendAllText(HttpRuntime.AppDomainAppPath + "App_Data/errorMessage.txt", DateTime.Now + " " + message + " " + source + "\n");
    }
}
