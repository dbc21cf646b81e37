using System;
using System.IO;

namespace Base
{

    public class clsLogToFile
    {
        /// <summary>
        /// The kind of entry: callers write LogMessage for what went through or was found (an
        /// attach, a caption check), and Message for a failed attempt.
        /// </summary>
        public enum Title
        {
            LogMessage,
            Message
        }

        /// <summary>
        /// Appends one entry per call to ErrorLog.txt in the program's own folder: the date and
        /// time, the title, the message, and the extra detail (such as a stack trace) that callers
        /// may pass as the third argument.
        /// </summary>
        public static void WriteToErrorLog(Title eTitle, string strMessage, string strDetail)
        {
            File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ErrorLog.txt"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\t" + eTitle.ToString() + "\t" + strMessage + "\t" + strDetail + Environment.NewLine);
        }
    }
}
