/*
 * Command-line driver for clsAcadLateBind: it forwards the class's messages to the console, then
 * calls CreateAutoCAD or GetAutoCAD for the given year and visibility. It prints the result and
 * the obtained object's type name, and the exit code is 0 only on success.
 */
using System;
using BatchPlotDWG;

namespace Example
{
    // Usage: Example.exe get|create YEAR [hidden]
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("usage: Example.exe get|create YEAR [hidden]");
                return 1;
            }

            clsAcadLateBind acad = new clsAcadLateBind();
            acad.clsAcadLateBind_ClassMessage += Console.WriteLine;
            // int.Parse throws on a non-numeric year such as "abc".
            int iYearVersion = int.Parse(args[1]);
            // Only an exact third argument "hidden" gives false; "get 2016 Hidden" stays visible.
            bool AcVisiblity = !(args.Length > 2 && args[2] == "hidden");

            // Any first argument other than "create", even a typo, takes the get path.
            bool bResult = args[0] == "create" ? acad.CreateAutoCAD(iYearVersion, ref AcVisiblity) : acad.GetAutoCAD(iYearVersion, ref AcVisiblity);
            Console.WriteLine(bResult + " " + (acad.oAcadApp == null ? "none" : acad.oAcadApp.GetType().Name));
            return bResult ? 0 : 1;
        }
    }
}
