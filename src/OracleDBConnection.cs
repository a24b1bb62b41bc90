/*
 * Opens and closes Oracle connections for the service. OpenConnection reads a connection string
 * from app settings under the key the caller names, passes it through EnCode.DeCodeToString with
 * the class key, then opens it. A null return signals failure. The caller owns the open connection
 * and closes it through CloseConnection.
 */
using System;
using System.Configuration;
using System.Data.OracleClient;
using RALBETOR;

namespace ServicesINCTF
{
    internal class OracleDBConnection
    {
        private static string _key = "<connection-string-key>";
        private static LogFiles _logger = new LogFiles();

        public static OracleConnection OpenConnection(string DBName)
        {
            // These two steps run outside the try, so a missing setting or a decoding error throws
            // to the caller instead of being logged.
            String ConnectionString = ConfigurationManager.AppSettings[DBName].ToString();
            ConnectionString = EnCode.DeCodeToString(ConnectionString, _key);
            try
            {
                var oconnect = new OracleConnection(ConnectionString);
                oconnect.Open();
                return oconnect;
            }
            catch (Exception ex)
            {
                _logger.WriteLog("error connect: " + ex.Message);
                // Callers must check for null before using the result.
                return null;
            }
        }

        public static bool CloseConnection(OracleConnection sqlConnect)
        {
            try
            {
                sqlConnect.Close();
                return true;
            }
            catch
            {
                // Any failure, including a null argument, is reported as false rather than thrown.
                return false;
            }
        }
    }
}
