/*
 * Starts the Windows Forms application as a single instance, guarded by a system-wide named mutex,
 * after filling any empty path settings with the form's defaults. The first command-line argument
 * is passed to the form only if it names an existing file. Any unhandled exception shows a
 * localized error box and then exits the application.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Globalization;

namespace PlanCreator
{
    static class Program
    {
        /// <summary>
        /// A named mutex is visible to other processes, so a second copy of the program finds it
        /// already owned.
        /// </summary>
        static Mutex mutex = new Mutex(false, "NORNELIN BELVORA - PlanCreator");
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] arg)
        {
            // Waits 10 ms for ownership; on failure another instance holds it, so this one shows a
            // message and returns before the try block and never calls ReleaseMutex.
            if (!mutex.WaitOne(10, false))
            {
                MessageBox.Show("Aplikace je již spuštěna!");
                return;
            }
            try
            {
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

                // Empty settings fall back to the MainForm defaults before the form is created.
                if (PlanCreator.Properties.Settings.Default.BasePath == string.Empty)
                    PlanCreator.Properties.Settings.Default.BasePath = MainForm.DEF_PATH_BP;
                if(PlanCreator.Properties.Settings.Default.PlanPath == string.Empty)
                    PlanCreator.Properties.Settings.Default.PlanPath = MainForm.DEF_PATH_PLAN;

                if (arg.Length > 0 && File.Exists(arg[0]))
                    Application.Run(new MainForm(arg[0]));
                else
                    Application.Run(new MainForm(null));
            }            
            finally
            {
                // Releases ownership once the message loop ends, even when it ends with an
                // exception.
                mutex.ReleaseMutex();
            }
        }

        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                // A non-Exception object would make this cast throw inside the try, and the
                // finally block still exits the application.
                Exception err = (Exception)e.ExceptionObject;
                string errFileMess = PlanCreator.Properties.Resources.FErrMess;
                string errFile = PlanCreator.Properties.Resources.FErr;
                // Culture names are matched by substring, so cs-CZ picks the _CS resources and
                // ru-RU the _RU ones; any other culture keeps the defaults.
                if (CultureInfo.CurrentCulture.Name.Contains("cs"))
                {
                    errFileMess = PlanCreator.Properties.Resources.FErrMess_CS;
                    errFile = PlanCreator.Properties.Resources.FErr_CS;
                }
                else if (CultureInfo.CurrentCulture.Name.Contains("ru"))
                {
                    errFileMess = PlanCreator.Properties.Resources.FErrMess_RU;
                    errFile = PlanCreator.Properties.Resources.FErr_RU;
                }
                MessageBox.Show(errFileMess + "\n\nMessage: " + err.Message + "\nStackTrace: " + err.StackTrace, errFile,
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            finally
            {
                // Exit runs from finally, so the application closes even if building or showing
                // the message fails.
                Application.Exit();
            }
        }
    }
}
