// Stand-in for AutoCAD's automation server, which cannot run here (no Windows, no COM).
// Interaction.CreateObject finds these classes by their ProgId in the program's folder. They hold
// only the members that clsAcadLateBind calls: a settable Visible and a readable caption that
// names the release's year.
using System.Runtime.InteropServices;

namespace AutoCAD
{

    public class AcadApplicationBase
    {
        private readonly string m_strCaption;

        protected AcadApplicationBase(int iYearVersion)
        {
            m_strCaption = "AutoCAD " + iYearVersion.ToString();
        }

        public bool Visible { get; set; }

        public string caption
        {
            get
            {
                return m_strCaption;
            }
        }
    }

    [ProgId("AutoCAD.Application.20.1")] public class AcadApplication2016 : AcadApplicationBase { public AcadApplication2016() : base(2016) { } }
    [ProgId("AutoCAD.Application.20")] public class AcadApplication2015 : AcadApplicationBase { public AcadApplication2015() : base(2015) { } }
    [ProgId("AutoCAD.Application.19.1")] public class AcadApplication2014 : AcadApplicationBase { public AcadApplication2014() : base(2014) { } }
    [ProgId("AutoCAD.Application.19")] public class AcadApplication2013 : AcadApplicationBase { public AcadApplication2013() : base(2013) { } }
    [ProgId("AutoCAD.Application.18.2")] public class AcadApplication2012 : AcadApplicationBase { public AcadApplication2012() : base(2012) { } }
    [ProgId("AutoCAD.Application.18.1")] public class AcadApplication2011 : AcadApplicationBase { public AcadApplication2011() : base(2011) { } }
    [ProgId("AutoCAD.Application.18")] public class AcadApplication2010 : AcadApplicationBase { public AcadApplication2010() : base(2010) { } }
    [ProgId("AutoCAD.Application.17.2")] public class AcadApplication2009 : AcadApplicationBase { public AcadApplication2009() : base(2009) { } }
    [ProgId("AutoCAD.Application.16.2")] public class AcadApplication2006 : AcadApplicationBase { public AcadApplication2006() : base(2006) { } }

    // The version-independent ProgID stands for the newest release listed here.
    [ProgId("AutoCAD.Application")] public class AcadApplication : AcadApplication2016 { }
}
