/*
 * xUnit checks of clsAcadLateBind. They cover an unlisted year, an attach with no acad process,
 * the retry loop while an acad process runs, and which class CreateAutoCAD builds for each year.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using AutoCAD;
using BatchPlotDWG;
using Xunit;

namespace AcadLateBind.Tests
{
    // One class, so that no test runs while the retry test has stubs/acad running.
    public class clsAcadLateBindTests
    {
        [Fact]
        public void UnlistedYearReturnsFalseAndKeepsTheHandedInObject()
        {
            clsAcadLateBind acad = new clsAcadLateBind();
            object oHandedIn = new object();
            // A non-null object is set first so the test can show that a failed lookup leaves it
            // in place.
            acad.oAcadApp = oHandedIn;
            bool visible = true;

            Assert.False(acad.GetAutoCAD(1999, ref visible));
            Assert.False(acad.CreateAutoCAD(1999, ref visible));
            Assert.Same(oHandedIn, acad.oAcadApp);
        }

        [Fact]
        public void GetAutoCADWithNoAcadRunningReturnsFalseAtOnce()
        {
            clsAcadLateBind acad = new clsAcadLateBind();
            List<string> messages = new List<string>();
            acad.clsAcadLateBind_ClassMessage += messages.Add;
            bool visible = true;
            Stopwatch stopwatch = Stopwatch.StartNew();

            Assert.False(acad.GetAutoCAD(2016, ref visible));
            // No progress messages are expected, unlike the retry test where an acad process
            // exists.
            Assert.Empty(messages);
            // The five-second bound separates this case from the retry path, which takes at least
            // 45 seconds.
            Assert.True(stopwatch.Elapsed < TimeSpan.FromSeconds(5));
        }

        [Fact]
        public void GetAutoCADRetriesWhileAcadRuns()
        {
            string strLog = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ErrorLog.txt");
            // Deleting the log keeps lines from earlier runs from satisfying the checks below.
            File.Delete(strLog);
            // The path climbs four folders from the test output folder to the repository's stubs
            // folder.
            string strAcad = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/acad"));
            Process acadProcess = Process.Start(new ProcessStartInfo(strAcad, "120") { UseShellExecute = false });
            try
            {
                // Waits up to ten seconds for a process named acad to appear, so that GetAutoCAD
                // sees it running.
                Assert.True(System.Threading.SpinWait.SpinUntil(() => Process.GetProcessesByName("acad").Length > 0, TimeSpan.FromSeconds(10)));
                clsAcadLateBind acad = new clsAcadLateBind();
                List<string> messages = new List<string>();
                acad.clsAcadLateBind_ClassMessage += messages.Add;
                bool visible = true;
                Stopwatch stopwatch = Stopwatch.StartNew();

                Assert.False(acad.GetAutoCAD(2016, ref visible));
                Assert.True(stopwatch.Elapsed >= TimeSpan.FromSeconds(45));
                // Range(2, 9) yields 2 to 10, so nine messages "2/10" through "10/10" are expected
                // and the first attempt reports nothing.
                Assert.Equal(Enumerable.Range(2, 9).Select(i => "Attempts to connect to AutoCAD: " + i + "/10"), messages);
                string[] logLines = File.ReadAllLines(strLog);
                foreach (int i in Enumerable.Range(2, 9))
                {
                    // The trailing tab stops a number from matching the start of a longer one.
                    Assert.Contains(logLines, line => line.Contains("\tMessage\tAttempts get AutoCAD: " + i + "\t"));
                }
            }
            finally
            {
                // Runs even when an assertion fails, so no acad process outlives this test;
                // WaitForExit makes sure it is gone before the next test starts.
                acadProcess.Kill();
                acadProcess.WaitForExit();
            }
        }

        [Fact]
        public void CreateAutoCADCreatesTheStandInOfEachListedYear()
        {
            Dictionary<int, Type> expected = new Dictionary<int, Type>
            {
                { 2016, typeof(AcadApplication2016) },
                { 2015, typeof(AcadApplication2015) },
                { 2014, typeof(AcadApplication2014) },
                { 2013, typeof(AcadApplication2013) },
                { 2012, typeof(AcadApplication2012) },
                { 2011, typeof(AcadApplication2011) },
                { 2010, typeof(AcadApplication2010) },
                { 2009, typeof(AcadApplication2009) },
                { 2006, typeof(AcadApplication2006) },
            };
            foreach (KeyValuePair<int, Type> pair in expected)
            {
                // A fresh instance per year keeps the previous iteration's object from passing the
                // check.
                clsAcadLateBind acad = new clsAcadLateBind();
                bool visible = true;

                // The result is false here: the late-bound Visible call needs COM (see README).
                acad.CreateAutoCAD(pair.Key, ref visible);
                // IsType needs the exact class, so for 2016 an AcadApplication object, though
                // derived from AcadApplication2016, would fail.
                Assert.IsType(pair.Value, acad.oAcadApp);
            }
        }
    }
}
