/*
 * Entry point: builds the input path from the PATH_FILE setting and passes it to ProcessINCTF.
 */
using System;
using System.Configuration;

namespace ServicesINCTF
{
    static class Program
    {
        static void Main()
        {
            String PATH = ConfigurationManager.AppSettings["PATH_FILE"].ToString();
            PATH = PATH + "\\INCTF.001";
            ProcessINCTF.ReadFileINCTF(PATH);
            Console.WriteLine("DONE");
        }
    }
}
