using System;
using System.IO;

namespace ServicesINCTF
{
    /// <summary>
    /// Static helper for the plain error log. Each call appends one timestamped line to LogFile.txt
    /// in the application base folder.
    /// </summary>
    class Library
    {
        public static void writeErrorLog(String Message)
        {
            // Any failure to open or write the log is swallowed, so logging never stops the batch
            // job.
            try
            {
                // The true argument appends to the file, creating it if it is absent. The using
                // block flushes and closes the file, also when writing throws.
                using (StreamWriter sw = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + "\\LogFile.txt", true))
                {
                    sw.WriteLine(DateTime.Now.ToString() + ": " + Message);
                }
            }
            catch
            {

            }
        }
    }
}
