using System;

namespace ServicesINCTF
{
    /// <summary>
    /// Logger instance used by the classes. Each message is appended to LogFile.txt through
    /// Library.writeErrorLog.
    /// </summary>
    class LogFiles
    {
        public void WriteLog(String Message)
        {
            Library.writeErrorLog(Message);
        }
    }
}
