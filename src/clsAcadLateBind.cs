/*
 * Starts or attaches to an AutoCAD application over COM without a compile-time reference, and
 * keeps the result in m_oAcadApp. GetAutoCAD and CreateAutoCAD take a release year and dispatch to
 * a per-year method. The Get methods attach to a running instance with Interaction.GetObject,
 * while the Create methods start a new one with Interaction.CreateObject, and both then set its
 * Visible property by reflection. Exceptions from the COM calls are mostly caught and turned into
 * a false return, and each successful assignment overwrites m_oAcadApp, so the most recent
 * assignment decides which instance the caller works with. The 2016 and 2015 attach paths retry
 * and report progress through the clsAcadLateBind_ClassMessage event, and the integer constants at
 * the end give late-bound calls named numeric values.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;

namespace BatchPlotDWG
{

    public partial class clsAcadLateBind
    {
        /// <summary>
        /// Late-bound application object shared by every Get and Create method. Each method assigns
        /// it before writing Visible, so a call that returns false can still leave a new object
        /// here when the assignment succeeded and a later step threw. A caption mismatch in the
        /// retry paths also returns false with the object kept.
        /// </summary>
        protected object m_oAcadApp;
        /// <summary>
        /// Active document object. ThisDrawing and oActiveDoc both return this same field, and
        /// neither has a setter, so it can only change from inside the class.
        /// </summary>
        protected object m_oActiveDoc;

        /// <summary>
        /// Carries one progress string. GetAutoCAD2016 and GetAutoCAD2015 raise it once per failed
        /// retry, with text of the form "Attempts to connect to AutoCAD: 3/10".
        /// </summary>
        public delegate void clsAcadLateBind_ClassMessageEventHandler(string strMessage);
        public event clsAcadLateBind_ClassMessageEventHandler clsAcadLateBind_ClassMessage;



        /// <summary>
        /// Creates an empty wrapper. m_oAcadApp stays null until a Get or Create method assigns it
        /// or a caller uses the oAcadApp setter.
        /// </summary>
        public clsAcadLateBind()
            : base()
        {
        }

        /// <summary>
        /// Lets a caller read the stored application object or supply one obtained elsewhere. The
        /// next successful Get or Create call replaces whatever was assigned here.
        /// </summary>
        public object oAcadApp
        {
            get
            {
                return m_oAcadApp;
            }
            set
            {
                m_oAcadApp = value;
            }
        }

        /// <summary>
        /// Returns the same field as oActiveDoc under a second name, so the two properties always
        /// yield the same object.
        /// </summary>
        public object ThisDrawing
        {
            get
            {
                return m_oActiveDoc;
            }
        }

        public object oActiveDoc
        {
            get
            {
                return m_oActiveDoc;
            }
        }


        /// <summary>
        /// Maps a release year to its attach method: 2016 down to 2009, plus 2006. Any other year,
        /// such as 2007 or 2017, returns false without touching m_oAcadApp. For example, 2014
        /// reaches GetAutoCAD2014, which looks for the ProgID AutoCAD.Application.19.1. AcVisiblity
        /// is passed through unchanged to the chosen method.
        /// </summary>
        public bool GetAutoCAD(int iYearVersion, [Optional, DefaultParameterValue(true)] ref bool AcVisiblity)
        {

            switch (iYearVersion)
            {
                case 2016:
                    return GetAutoCAD2016(ref AcVisiblity);

                case 2015:
                    return GetAutoCAD2015(ref AcVisiblity);

                case 2014:
                    return GetAutoCAD2014(ref AcVisiblity);

                case 2013:
                    return GetAutoCAD2013(ref AcVisiblity);

                case 2012:
                    return GetAutoCAD2012(ref AcVisiblity);

                case 2011:
                    return GetAutoCAD2011(ref AcVisiblity);

                case 2010:
                    return GetAutoCAD2010(ref AcVisiblity);

                case 2009:
                    return GetAutoCAD2009(ref AcVisiblity);

                case 2006:
                    return GetAutoCAD2006(ref AcVisiblity);

                default:
                    return false;
            }
        }


        /// <summary>
        /// Uses the same year table as GetAutoCAD but dispatches to the Create methods, which start
        /// a new instance instead of attaching to a running one. An unlisted year returns false and
        /// starts nothing.
        /// </summary>
        public bool CreateAutoCAD(int iYearVersion, [Optional, DefaultParameterValue(true)] ref bool AcVisiblity)
        {

            switch (iYearVersion)
            {
                case 2016:
                    return CreateAutoCAD2016(ref AcVisiblity);

                case 2015:
                    return CreateAutoCAD2015(ref AcVisiblity);

                case 2014:
                    return CreateAutoCAD2014(ref AcVisiblity);


                case 2013:
                    return CreateAutoCAD2013(ref AcVisiblity);

                case 2012:
                    return CreateAutoCAD2012(ref AcVisiblity);

                case 2011:
                    return CreateAutoCAD2011(ref AcVisiblity);

                case 2010:
                    return CreateAutoCAD2010(ref AcVisiblity);

                case 2009:
                    return CreateAutoCAD2009(ref AcVisiblity);

                case 2006:
                    return CreateAutoCAD2006(ref AcVisiblity);

                default:
                    return false;
            }
        }

        
        /// <summary>
        /// Starts a new instance under ProgID AutoCAD.Application.20.1 and sets Visible to
        /// AcVisiblity, then writes the same value again after a one-second pause. Any exception
        /// from the creation or from either write returns false. If creation succeeded before the
        /// failure, m_oAcadApp still holds the new instance.
        /// </summary>
        public bool CreateAutoCAD2016([Optional, DefaultParameterValue(true)] ref bool AcVisiblity)
        {
            bool functionReturnValue = false;

            try
            {
                m_oAcadApp = Interaction.CreateObject("AutoCAD.Application.20.1");
                m_oAcadApp.GetType().InvokeMember("Visible", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.SetProperty, null, m_oAcadApp, new object[]{AcVisiblity});
                // Thread.Sleep blocks the calling thread, so a caller on a UI thread gets no
                // message processing for this second.
                System.Threading.Thread.Sleep(1000);
                m_oAcadApp.GetType().InvokeMember("Visible", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.SetProperty, null, m_oAcadApp, new object[]{AcVisiblity});

                functionReturnValue = true;
            }
            catch (Exception ex)
            {
                functionReturnValue = false;

            }

            return functionReturnValue;
        }

        /// <summary>
        /// Same steps as CreateAutoCAD2016, including the one-second pause between the two Visible
        /// writes, but with ProgID AutoCAD.Application.20.
        /// </summary>
        public bool CreateAutoCAD2015([Optional, DefaultParameterValue(true)] ref bool AcVisiblity)
        {
            bool functionReturnValue = false;

            try
            {
                m_oAcadApp = Interaction.CreateObject("AutoCAD.Application.20");
                m_oAcadApp.GetType().InvokeMember("Visible", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.SetProperty, null, m_oAcadApp, new object[]{AcVisiblity});
                System.Threading.Thread.Sleep(1000);
                m_oAcadApp.GetType().InvokeMember("Visible", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.SetProperty, null, m_oAcadApp, new object[]{AcVisiblity});

                functionReturnValue = true;
            }
            catch (Exception ex)
            {
                functionReturnValue = false;

            }

            return functionReturnValue;
        }

        /// <summary>
        /// Same steps as CreateAutoCAD2016 but with ProgID AutoCAD.Application.19.1.
        /// </summary>
        public bool CreateAutoCAD2014([Optional, DefaultParameterValue(true)] ref bool AcVisiblity)
        {
            bool functionReturnValue = false;

            try
            {
                m_oAcadApp = Interaction.CreateObject("AutoCAD.Application.19.1");
                m_oAcadApp.GetType().InvokeMember("Visible", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.SetProperty, null, m_oAcadApp, new object[]{AcVisiblity});
                System.Threading.Thread.Sleep(1000);
                m_oAcadApp.GetType().InvokeMember("Visible", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.SetProperty, null, m_oAcadApp, new object[]{AcVisiblity});

                functionReturnValue = true;
            }
            catch (Exception ex)
            {
                functionReturnValue = false;

            }

            return functionReturnValue;
        }


        /// <summary>
        /// Attaches to a running 2015 instance in three stages: a process check, one attach under
        /// ProgID AutoCAD.Application.20, and then a fallback loop with a version-neutral ProgID
        /// followed by a caption test. It raises no progress event.
        /// </summary>
        private bool GetAutoCAD2015OLD([Optional, DefaultParameterValue(true)] ref bool AcVisiblity)
        {
            bool functionReturnValue = false;

            try
            {

                // When no process named acad exists, the method returns false without trying to
                // attach.
                if (IsProcessRunning("acad") > 0)
                {
                    m_oAcadApp = Interaction.GetObject(null, "AutoCAD.Application.20");
                    m_oAcadApp.GetType().InvokeMember("Visible", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.SetProperty, null, m_oAcadApp, new object[]{AcVisiblity});
                    functionReturnValue = true;
                    return functionReturnValue; //there is an instance
                }
                else
                {

                    functionReturnValue = false;
                    return functionReturnValue; //There is none
                }

            }
            catch (Exception ex)
            {

                //'check if the name caption contains the version string

                int attempts = 1;

                // Reached when an acad process exists but the versioned attach or the Visible
                // write threw. The retry uses the version-neutral ProgID AutoCAD.Application,
                // which can attach to a running instance of any release, so only the caption test
                // after the loop ties the result to 2015.
                do
                {
                    try
                    {

                        m_oAcadApp = Interaction.GetObject(null, "AutoCAD.Application");
                        m_oAcadApp.GetType().InvokeMember("Visible", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.SetProperty, null, m_oAcadApp, new object[]{AcVisiblity});
                        Base.clsLogToFile.WriteToErrorLog(Base.clsLogToFile.Title.LogMessage, "Attempts get AutoCAD: " + attempts.ToString(), "");

                        break;

                    }
                    catch (Exception exTryGet)
                    {
                        Base.clsLogToFile.WriteToErrorLog(Base.clsLogToFile.Title.Message, "Attempts get AutoCAD: " + attempts.ToString(), "");

                        // Failures back off linearly. After failed attempt n, for n from 1 to 9,
                        // the value passed to ResponsiveSleep is 1000 × n, which totals 45000 over
                        // nine waits, and the tenth failure returns false. Success breaks out of
                        // the loop, so the loop condition's bound of 60 is not reached.
                        if (attempts < 10)
                        {
                            int iMyResponsiveSleepInmSec = 1000 * attempts;
                            Base.clsUtil.ResponsiveSleep(ref iMyResponsiveSleepInmSec);
                        }
                        else
                        {

                            functionReturnValue = false;
                            return functionReturnValue;
                        }

                    }

                    attempts++;

                } while (attempts <= 60);

                //'if not of this version of AutoCAD
                Base.clsLogToFile.WriteToErrorLog(Base.clsLogToFile.Title.LogMessage, m_oAcadApp.GetType().InvokeMember("caption", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.GetProperty, null, m_oAcadApp, null).ToString().Contains("2015").ToString(), "");
                // A caption containing "2015" anywhere counts as a match. The caption is read
                // twice, once for the log line and once for this test. Neither read is inside a
                // try, so an exception from either one reaches the caller.
                if (m_oAcadApp.GetType().InvokeMember("caption", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.GetProperty, null, m_oAcadApp, null).ToString().Contains("2015"))
                {
                    functionReturnValue = true;
                    return functionReturnValue;

                }
                else
                {
                    functionReturnValue = false;
                    return functionReturnValue;
                }
            }

            return functionReturnValue;

        }
        //END FUNCTION GETAUTOCAD






        private bool GetAutoCAD2016([Optional, DefaultParameterValue(true)] ref bool AcVisiblity)
        {

            // Attaches to a running instance under ProgID AutoCAD.Application.20.1 and applies
            // AcVisiblity. With no acad process it returns false at once. If a process exists but
            // the first attach or the Visible write throws, it retries the same versioned ProgID
            // and raises clsAcadLateBind_ClassMessage after each failure.
            bool functionReturnValue = false;
            // Sets the retry bound and the denominator shown in progress messages. Because
            // attempts starts at 1 and is incremented before each try, the loop makes nine
            // attempts numbered 2 to 10. The messages therefore run from "2/10" to "10/10".
            int iMyMaxLoop = 10;

            try
            {

                if (IsProcessRunning("acad") > 0)
                {
                    //The process may acad, but, check this logic is true when executed
                    m_oAcadApp = Microsoft.VisualBasic.Interaction.GetObject(null, "AutoCAD.Application.20.1");
                    m_oAcadApp.GetType().InvokeMember("Visible", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.SetProperty, null, m_oAcadApp, new object[]{AcVisiblity});

                    functionReturnValue = true;
                    return functionReturnValue; //there is an instance
                }
                else
                {

                    functionReturnValue = false;
                    return functionReturnValue; //There is none
                }

            }
            catch (Exception ex)
            {

                //'check if the name caption contains the version string

                int attempts = 1;

                do
                {
                    // Because the counter is incremented before the try, the first retry is logged
                    // and reported as attempt 2.
                    attempts++;
                    try
                    {

                        m_oAcadApp = Microsoft.VisualBasic.Interaction.GetObject(null, "AutoCAD.Application.20.1");
                        m_oAcadApp.GetType().InvokeMember("Visible", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.SetProperty, null, m_oAcadApp, new object[]{AcVisiblity});
                        Base.clsLogToFile.WriteToErrorLog(Base.clsLogToFile.Title.LogMessage, "Attempts get AutoCAD: " + attempts.ToString(), "");

                        // A successful retry returns true straight away. The caption test below
                        // runs only after all nine retries have failed.
                        functionReturnValue = true;
                        return functionReturnValue;

                    }
                    catch (Exception exTryGet)
                    {
                        Base.clsLogToFile.WriteToErrorLog(Base.clsLogToFile.Title.Message, "Attempts get AutoCAD: " + attempts.ToString(), "");

                        // Copying the event to a local before the null test stops a concurrent
                        // unsubscribe from leaving the test passed but the invocation target gone.
                        clsAcadLateBind_ClassMessageEventHandler handler = clsAcadLateBind_ClassMessage;
                        if (handler != null)
                        {
                            handler("Attempts to connect to AutoCAD: " + attempts.ToString() + "/" + iMyMaxLoop.ToString());
                        }
                        //raise event
                        int iMyResponsiveSleepInmSec = 5000;
                        // Each failed retry passes 5000 to Base.clsUtil.ResponsiveSleep. Nine
                        // failures therefore spend nine waits of 5000, 45000 in total, before the
                        // loop ends.
                        Base.clsUtil.ResponsiveSleep(ref iMyResponsiveSleepInmSec);

                    }



                } while (attempts < iMyMaxLoop);

                //'if not of this version of AutoCAD

                if ((m_oAcadApp != null))
                {

                    // Reached after every retry failed, when m_oAcadApp holds whatever was last
                    // stored in it, possibly from an earlier call. A caption containing "2016"
                    // yields true. When the field is null, control falls through to the final
                    // return of false. The caption read is unguarded, so an exception from it
                    // reaches the caller.
                    if (m_oAcadApp.GetType().InvokeMember("caption", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.GetProperty, null, m_oAcadApp, null).ToString().Contains("2016"))
                    {
                        functionReturnValue = true;
                        return functionReturnValue;

                    }
                    else
                    {
                        functionReturnValue = false;
                        return functionReturnValue;
                    }
                }
            }

            return functionReturnValue;

        }
        //END FUNCTION GETAUTOCAD

        private bool GetAutoCAD2015([Optional, DefaultParameterValue(true)] ref bool AcVisiblity)
        {
            // Same flow as GetAutoCAD2016 but with ProgID AutoCAD.Application.20 and caption text
            // "2015". It also makes nine versioned retries of 5000 each and raises the progress
            // event after every failure.
            bool functionReturnValue = false;
            int iMyMaxLoop = 10;

            try
            {

                if (IsProcessRunning("acad") > 0)
                {
                    m_oAcadApp = Interaction.GetObject(null, "AutoCAD.Application.20");
                    m_oAcadApp.GetType().InvokeMember("Visible", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.SetProperty, null, m_oAcadApp, new object[]{AcVisiblity});

                    functionReturnValue = true;
                    return functionReturnValue; //there is an instance
                }
                else
                {

                    functionReturnValue = false;
                    return functionReturnValue; //There is none
                }

            }
            catch (Exception ex)
            {

                //'check if the name caption contains the version string

                int attempts = 1;

                do
                {
                    attempts++;
                    try
                    {

                        m_oAcadApp = Interaction.GetObject(null, "AutoCAD.Application.20");
                        m_oAcadApp.GetType().InvokeMember("Visible", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.SetProperty, null, m_oAcadApp, new object[]{AcVisiblity});
                        Base.clsLogToFile.WriteToErrorLog(Base.clsLogToFile.Title.LogMessage, "Attempts get AutoCAD: " + attempts.ToString(), "");

                        functionReturnValue = true;
                        return functionReturnValue;

                    }
                    catch (Exception exTryGet)
                    {
                        Base.clsLogToFile.WriteToErrorLog(Base.clsLogToFile.Title.Message, "Attempts get AutoCAD: " + attempts.ToString(), "");

                        clsAcadLateBind_ClassMessageEventHandler handler = clsAcadLateBind_ClassMessage;
                        if (handler != null)
                        {
                            handler("Attempts to connect to AutoCAD: " + attempts.ToString() + "/" + iMyMaxLoop.ToString());
                        }
                        //raise event
                        int iMyResponsiveSleepInmSec = 5000;
                        Base.clsUtil.ResponsiveSleep(ref iMyResponsiveSleepInmSec);

                    }



                } while (attempts < iMyMaxLoop);

                //'if not of this version of AutoCAD

                if ((m_oAcadApp != null))
                {

                    // Requires the caption to contain "2015". The null check above keeps this read
                    // from running when no object has ever been stored.
                    if (m_oAcadApp.GetType().InvokeMember("caption", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.GetProperty, null, m_oAcadApp, null).ToString().Contains("2015"))
                    {
                        functionReturnValue = true;
                        return functionReturnValue;

                    }
                    else
                    {
                        functionReturnValue = false;
                        return functionReturnValue;
                    }
                }
            }

            return functionReturnValue;

        }
        //END FUNCTION GETAUTOCAD




        private bool GetAutoCAD2014([Optional, DefaultParameterValue(true)] ref bool AcVisiblity)
        {
            // Same shape as GetAutoCAD2015OLD but with ProgID AutoCAD.Application.19.1 and caption
            // text "2014". It makes a process check and one versioned attach, then up to ten
            // version-neutral attaches with linearly growing waits, and raises no progress event.
            bool functionReturnValue = false;

            try
            {

                if (IsProcessRunning("acad") > 0)
                {
                    //The process may acad, but, check this logic is true when executed
                    m_oAcadApp = Interaction.GetObject(null, "AutoCAD.Application.19.1");
                    m_oAcadApp.GetType().InvokeMember("Visible", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.SetProperty, null, m_oAcadApp, new object[]{AcVisiblity});

                    functionReturnValue = true;
                    return functionReturnValue; //there is an instance
                }
                else
                {

                    functionReturnValue = false;
                    return functionReturnValue; //There is none
                }

            }
            catch (Exception ex)
            {

                //'check if the name caption contains the version string

                int attempts = 1;

                do
                {
                    try
                    {

                        // Uses the version-neutral ProgID, so the instance attached here may be
                        // any running release. Only the caption test after the loop decides
                        // whether it counts as 2014.
                        m_oAcadApp = Interaction.GetObject(null, "AutoCAD.Application");
                        m_oAcadApp.GetType().InvokeMember("Visible", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.SetProperty, null, m_oAcadApp, new object[]{AcVisiblity});
                        Base.clsLogToFile.WriteToErrorLog(Base.clsLogToFile.Title.LogMessage, "Attempts get AutoCAD: " + attempts.ToString(), "");

                        break;

                    }
                    catch (Exception exTryGet)
                    {
                        Base.clsLogToFile.WriteToErrorLog(Base.clsLogToFile.Title.Message, "Attempts get AutoCAD: " + attempts.ToString(), "");

                        // For example, the third failure passes 3000 to ResponsiveSleep, and the
                        // tenth failure returns false without waiting.
                        if (attempts < 10)
                        {
                            int iMyResponsiveSleepInmSec = 1000 * attempts;
                            Base.clsUtil.ResponsiveSleep(ref iMyResponsiveSleepInmSec);
                        }
                        else
                        {

                            functionReturnValue = false;
                            return functionReturnValue;
                        }

                    }

                    attempts++;

                } while (attempts <= 60);

                //'if not of this version of AutoCAD
                Base.clsLogToFile.WriteToErrorLog(Base.clsLogToFile.Title.LogMessage, m_oAcadApp.GetType().InvokeMember("caption", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.GetProperty, null, m_oAcadApp, null).ToString().Contains("2014").ToString(), "");
                // Sits outside any try, so an exception from reading the caption reaches the
                // caller instead of becoming false.
                if (m_oAcadApp.GetType().InvokeMember("caption", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.GetProperty, null, m_oAcadApp, null).ToString().Contains("2014"))
                {
                    functionReturnValue = true;
                    return functionReturnValue;

                }
                else
                {
                    functionReturnValue = false;
                    return functionReturnValue;
                }
            }

            return functionReturnValue;

        }
        //END FUNCTION



        private bool GetAutoCAD2013([Optional, DefaultParameterValue(true)] ref bool AcVisiblity)
        {
            // This method has no process check and no retry loop. It makes one versioned attempt
            // and then one generic attempt, and applies AcVisiblity after each.
            bool functionReturnValue = false;

            try
            {
                //The process may acad, but, check this logic is true when executed
                m_oAcadApp = Interaction.GetObject(null, "AutoCAD.Application.19");
                // If either the attach or this Visible write throws, control moves to the fallback
                // attach below.
                m_oAcadApp.GetType().InvokeMember("Visible", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.SetProperty, null, m_oAcadApp, new object[]{AcVisiblity});

                functionReturnValue = true;
                return functionReturnValue; //there is an instance
            }
            catch (Exception ex)
            {

                //'check if the name caption contains the version string
                try
                {

                    // The fallback ProgID can match any running release, so a successful attach
                    // here is followed by a caption test for "2013". A mismatch returns false but
                    // leaves the attached object in m_oAcadApp.
                    m_oAcadApp = Interaction.GetObject(null, "AutoCAD.Application");
                    m_oAcadApp.GetType().InvokeMember("Visible", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.SetProperty, null, m_oAcadApp, new object[]{AcVisiblity});


                }
                catch (Exception exTryGet)
                {
                    // Logs the message of ex, the exception from the first, versioned attempt, not
                    // exTryGet from this fallback.
                    Base.clsLogToFile.WriteToErrorLog(Base.clsLogToFile.Title.Message, ex.Message, "");

                    functionReturnValue = false;
                    return functionReturnValue;
                }

                //'if not of this version of AutoCAD
                if (m_oAcadApp.GetType().InvokeMember("caption", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.GetProperty, null, m_oAcadApp, null).ToString().Contains("2013"))
                {
                    functionReturnValue = true;
                    return functionReturnValue;

                }
                else
                {
                    functionReturnValue = false;
                    return functionReturnValue;
                }
            }

            return functionReturnValue;

        }
        //END FUNCTION


        public bool CreateAutoCAD2013([Optional, DefaultParameterValue(true)] ref bool AcVisiblity)
        {
            // Starts a new instance under ProgID AutoCAD.Application.19, with the same two Visible
            // writes around a one-second pause as CreateAutoCAD2016.
            bool functionReturnValue = false;

            try
            {
                m_oAcadApp = Interaction.CreateObject("AutoCAD.Application.19");
                m_oAcadApp.GetType().InvokeMember("Visible", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.SetProperty, null, m_oAcadApp, new object[]{AcVisiblity});
                System.Threading.Thread.Sleep(1000);
                m_oAcadApp.GetType().InvokeMember("Visible", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.SetProperty, null, m_oAcadApp, new object[]{AcVisiblity});

                functionReturnValue = true;
            }
            catch (Exception ex)
            {
                functionReturnValue = false;

            }

            return functionReturnValue;
        }


        /// <summary>
        /// Makes a single attach attempt under ProgID AutoCAD.Application.18.2, with no process
        /// check, retry or caption test, and any exception returns false. This method and the older
        /// Get methods are public, so callers can reach them without going through GetAutoCAD.
        /// </summary>
        public bool GetAutoCAD2012([Optional, DefaultParameterValue(true)] ref bool AcVisiblity)
        {
            bool functionReturnValue = false;

            try
            {
                //The process may acad, but, check this logic is true when executed
                m_oAcadApp = Interaction.GetObject(null, "AutoCAD.Application.18.2");
                m_oAcadApp.GetType().InvokeMember("Visible", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.SetProperty, null, m_oAcadApp, new object[]{AcVisiblity});

                functionReturnValue = true;
                return functionReturnValue; //there is an instance
            }
            catch (Exception ex)
            {

                functionReturnValue = false;
                return functionReturnValue;
            }

            return functionReturnValue;

        }

        /// <summary>
        /// Starts a new instance under ProgID AutoCAD.Application.18.2, with the same steps and
        /// one-second pause as CreateAutoCAD2016.
        /// </summary>
        public bool CreateAutoCAD2012([Optional, DefaultParameterValue(true)] ref bool AcVisiblity)
        {
            bool functionReturnValue = false;

            try
            {
                m_oAcadApp = Interaction.CreateObject("AutoCAD.Application.18.2");
                m_oAcadApp.GetType().InvokeMember("Visible", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.SetProperty, null, m_oAcadApp, new object[]{AcVisiblity});
                System.Threading.Thread.Sleep(1000);
                m_oAcadApp.GetType().InvokeMember("Visible", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.SetProperty, null, m_oAcadApp, new object[]{AcVisiblity});

                functionReturnValue = true;
            }
            catch (Exception ex)
            {
                functionReturnValue = false;

            }

            return functionReturnValue;
        }

        /// <summary>
        /// Makes a single attach attempt under ProgID AutoCAD.Application.18.1, the same shape as
        /// GetAutoCAD2012.
        /// </summary>
        public bool GetAutoCAD2011([Optional, DefaultParameterValue(true)] ref bool AcVisiblity)
        {
            bool functionReturnValue = false;

            try
            {
                //The process may acad, but, check this logic is true when executed
                m_oAcadApp = Interaction.GetObject(null, "AutoCAD.Application.18.1");
                m_oAcadApp.GetType().InvokeMember("Visible", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.SetProperty, null, m_oAcadApp, new object[]{AcVisiblity});

                functionReturnValue = true;
                return functionReturnValue; //there is an instance
            }
            catch (Exception ex)
            {

                functionReturnValue = false;
                return functionReturnValue;
            }

            return functionReturnValue;

        }

        /// <summary>
        /// Starts a new instance under ProgID AutoCAD.Application.18.1. The pause between the two
        /// Visible writes is 100 here, as in the 2010, 2009 and 2006 Create methods, instead of the
        /// 1000 used from 2012 up.
        /// </summary>
        public bool CreateAutoCAD2011([Optional, DefaultParameterValue(true)] ref bool AcVisiblity)
        {
            bool functionReturnValue = false;

            try
            {
                m_oAcadApp = Interaction.CreateObject("AutoCAD.Application.18.1");
                m_oAcadApp.GetType().InvokeMember("Visible", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.SetProperty, null, m_oAcadApp, new object[]{AcVisiblity});
                System.Threading.Thread.Sleep(100);
                m_oAcadApp.GetType().InvokeMember("Visible", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.SetProperty, null, m_oAcadApp, new object[]{AcVisiblity});

                functionReturnValue = true;
            }
            catch (Exception ex)
            {
                functionReturnValue = false;

            }

            return functionReturnValue;
        }

        /// <summary>
        /// Makes a single attach attempt under ProgID AutoCAD.Application.18; any exception,
        /// including one from the Visible write, returns false.
        /// </summary>
        public bool GetAutoCAD2010([Optional, DefaultParameterValue(true)] ref bool AcVisiblity)
        {
            bool functionReturnValue = false;

            try
            {
                //The process may acad, but, check this logic is true when executed
                m_oAcadApp = Interaction.GetObject(null, "AutoCAD.Application.18");
                m_oAcadApp.GetType().InvokeMember("Visible", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.SetProperty, null, m_oAcadApp, new object[]{AcVisiblity});

                functionReturnValue = true;
                return functionReturnValue; //there is an instance
            }
            catch (Exception ex)
            {

                functionReturnValue = false;
                return functionReturnValue;
            }

            return functionReturnValue;

        }

        /// <summary>
        /// Starts a new instance under ProgID AutoCAD.Application.18, with a 100 pause between the
        /// two Visible writes.
        /// </summary>
        public bool CreateAutoCAD2010([Optional, DefaultParameterValue(true)] ref bool AcVisiblity)
        {
            bool functionReturnValue = false;

            try
            {
                m_oAcadApp = Interaction.CreateObject("AutoCAD.Application.18");
                m_oAcadApp.GetType().InvokeMember("Visible", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.SetProperty, null, m_oAcadApp, new object[]{AcVisiblity});
                System.Threading.Thread.Sleep(100);
                m_oAcadApp.GetType().InvokeMember("Visible", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.SetProperty, null, m_oAcadApp, new object[]{AcVisiblity});

                functionReturnValue = true;
            }
            catch (Exception ex)
            {
                functionReturnValue = false;

            }

            return functionReturnValue;
        }





        /// <summary>
        /// Makes a single attach attempt under ProgID AutoCAD.Application.17.2. Both the try and
        /// the catch return, so the method needs no final return.
        /// </summary>
        public bool GetAutoCAD2009([Optional, DefaultParameterValue(true)] ref bool AcVisiblity)
        {
            bool functionReturnValue = false;

            try
            {
                m_oAcadApp = Interaction.GetObject(null, "AutoCAD.Application.17.2");
                m_oAcadApp.GetType().InvokeMember("Visible", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.SetProperty, null, m_oAcadApp, new object[]{AcVisiblity});

                functionReturnValue = true;
                return functionReturnValue; //there is an instance
            }
            catch (Exception ex)
            {

                functionReturnValue = false;
                return functionReturnValue;
            }

        }

        /// <summary>
        /// Starts a new instance under ProgID AutoCAD.Application.17.2, with a 100 pause between
        /// the two Visible writes.
        /// </summary>
        public bool CreateAutoCAD2009([Optional, DefaultParameterValue(true)] ref bool AcVisiblity)
        {
            bool functionReturnValue = false;

            try
            {
                m_oAcadApp = Interaction.CreateObject("AutoCAD.Application.17.2");
                m_oAcadApp.GetType().InvokeMember("Visible", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.SetProperty, null, m_oAcadApp, new object[]{AcVisiblity});
                System.Threading.Thread.Sleep(100);
                m_oAcadApp.GetType().InvokeMember("Visible", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.SetProperty, null, m_oAcadApp, new object[]{AcVisiblity});

                functionReturnValue = true;
            }
            catch (Exception ex)
            {
                functionReturnValue = false;

            }

            return functionReturnValue;
        }

        /// <summary>
        /// Makes a single attach attempt under ProgID AutoCAD.Application.16.2. As in
        /// GetAutoCAD2009, both branches return.
        /// </summary>
        public bool GetAutoCAD2006([Optional, DefaultParameterValue(true)] ref bool AcVisiblity)
        {
            bool functionReturnValue = false;

            try
            {
                m_oAcadApp = Interaction.GetObject(null, "AutoCAD.Application.16.2");
                m_oAcadApp.GetType().InvokeMember("Visible", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.SetProperty, null, m_oAcadApp, new object[]{AcVisiblity});

                functionReturnValue = true;
                return functionReturnValue; //there is an instance
            }
            catch (Exception ex)
            {

                functionReturnValue = false;
                return functionReturnValue;
            }

        }

        /// <summary>
        /// Starts a new instance under ProgID AutoCAD.Application.16.2, with a 100 pause between
        /// the two Visible writes.
        /// </summary>
        public bool CreateAutoCAD2006([Optional, DefaultParameterValue(true)] ref bool AcVisiblity)
        {
            bool functionReturnValue = false;

            try
            {
                m_oAcadApp = Interaction.CreateObject("AutoCAD.Application.16.2");
                m_oAcadApp.GetType().InvokeMember("Visible", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.SetProperty, null, m_oAcadApp, new object[]{AcVisiblity});
                System.Threading.Thread.Sleep(100);
                m_oAcadApp.GetType().InvokeMember("Visible", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.SetProperty, null, m_oAcadApp, new object[]{AcVisiblity});

                functionReturnValue = true;
            }
            catch (Exception ex)
            {
                functionReturnValue = false;

            }

            return functionReturnValue;
        }


        /// <summary>
        /// Returns how many running processes have the given name, so that the Get methods try
        /// GetObject only when one is running.
        /// </summary>
        private int IsProcessRunning(string strProcessName)
        {
            // GetProcessesByName matches the process name without its .exe extension, so "acad"
            // counts acad.exe instances. Only the 2016, 2015, 2015OLD and 2014 attach methods
            // consult this count, and any value above zero lets them go on to GetObject.
            return System.Diagnostics.Process.GetProcessesByName(strProcessName).Length;
        }





        //CONSTANTS**********************************************
        public const int acActiveViewport = 0;
        /// <summary>
        /// Late-bound calls take these viewport scope values as plain ints.
        /// </summary>
        public const int acAllViewports = 1;

        /// <summary>
        /// Selects the space, with 0 for paper space and 1 for model space. The value 0 also
        /// appears in acActiveViewport and acDisplay, so the parameter receiving it decides its
        /// meaning.
        /// </summary>
        public const int acPaperSpace = 0;
        public const int acModelSpace = 1;

        //CONSTANTS  ZOOMMETHOD
        public const int acDisplay = 0;
        /// <summary>
        /// Zoom method values run from 0 to 4 in the order declared.
        /// </summary>
        public const int acExtents = 1;
        public const int acLimits = 2;
        public const int acView = 3;
        public const int acWindow = 4;

        //  sets the model or layout tab to be activated
        public const int acLayout = 5; // LayoutNumber 

        //FOR SELECTING ALL
        const int acSelectionSetAll = 5;
        /// <summary>
        /// These selection set values and all constants below have no access modifier, so they are
        /// private to the class, unlike the public ones above.
        /// </summary>
        const int acSelectionSetWindow = 0;

        //FOR INSERT.....TO MATCH
        const int acInsertUnitsAngstroms = 11;
        /// <summary>
        /// Insert unit codes cover every value from 0 for unitless to 20 for parsecs, with each of
        /// the 21 codes used exactly once.
        /// </summary>
        const int acInsertUnitsAstronomicalUnits = 18;
        const int acInsertUnitsCentimeters = 5;
        const int acInsertUnitsDecameters = 15;
        const int acInsertUnitsDecimeters = 14;
        const int acInsertUnitsFeet = 2;
        const int acInsertUnitsGigameters = 17;
        const int acInsertUnitsHectometers = 16;
        const int acInsertUnitsInches = 1;
        const int acInsertUnitsKilometers = 7;
        const int acInsertUnitsLightYears = 19;
        const int acInsertUnitsMeters = 6;
        const int acInsertUnitsMicroinches = 8;
        const int acInsertUnitsMicrons = 13;
        const int acInsertUnitsMiles = 3;
        const int acInsertUnitsMillimeters = 4;
        const int acInsertUnitsMils = 9;
        const int acInsertUnitsNanometers = 12;
        const int acInsertUnitsParsecs = 20;
        const int acInsertUnitsUnitless = 0;
        const int acInsertUnitsYards = 10;


        const int acByBlock = 0;
        const int acByLayer = 256;

        //Predefined color
        //7 = white 
        const int acWhite = 7;


    }
}
