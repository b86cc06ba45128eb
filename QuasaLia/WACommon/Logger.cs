/*
 * Appends each exception, stamped with the local time, to error.log in App_Data.
 */
using System;
using System.IO;

namespace QuasaLia.WACommon.Log
{
    public static class Logger
    {
        public static void WriteErrorLog(Exception ex)
        {
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data");
            // Does nothing if the folder already exists, so the append never finds it missing.
            Directory.CreateDirectory(dir);
            File.AppendAllText(Path.Combine(dir, "error.log"), DateTime.Now + " " + ex + Environment.NewLine);
        }
    }
}
