using System;
using System.Collections.Generic;
using System.Diagnostics;
using BatchPlotDWG;
using Xunit;

namespace AcadLateBind.Tests
{
    public class clsAcadLateBindTests
    {
        [Fact]
        public void UnlistedYearReturnsFalseAndKeepsTheHandedInObject()
        {
            clsAcadLateBind acad = new clsAcadLateBind();
            object oHandedIn = new object();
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
            Assert.Empty(messages);
            Assert.True(stopwatch.Elapsed < TimeSpan.FromSeconds(5));
        }
    }
}
