using System.Diagnostics;
using System.Windows.Forms;

namespace Base
{

    public class clsUtil
    {
        /// <summary>
        /// Waits the given milliseconds in short slices, handling the program's pending window
        /// messages between them so that it stays responsive. The value is left as it is.
        /// </summary>
        public static void ResponsiveSleep(ref int iMilliSecondsToSleep)
        {
            Stopwatch oStopwatch = Stopwatch.StartNew();

            while (oStopwatch.ElapsedMilliseconds < iMilliSecondsToSleep)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }
    }
}
