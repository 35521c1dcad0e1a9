using System;
using System.Threading;
using System.Windows.Forms;
using System.IO;

namespace FluoMiniSuit
{
    /// <summary>
    /// Entry point. Every unhandled exception is routed to a handler that writes ErrorFile.txt and
    /// shows a dialog.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // This must run before any window is created; WinForms throws
            // InvalidOperationException if it is called later.
            Application.SetCompatibleTextRenderingDefault(false);

            // Add the event handler for handling UI thread exceptions to the event.
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);

            // Set the unhandled exception mode to force all Windows Forms errors to go through our handler.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);

             

            // Add the event handler for handling non-UI thread exceptions to the event.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(
                CurrentDomain_UnhandledException);

          
            // The handlers and the CatchException mode above must be set before Run creates the
            // first form.
            Application.Run(new FormMainScreen());
        }

        /// <summary>
        /// Handles exceptions on the UI thread. Only Abort exits; Retry and Ignore return to the
        /// message loop and the app keeps running.
        /// </summary>
        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs t)
        {
            DialogResult result = DialogResult.Cancel;
            // gets path to save the errorfile in
            Ini ini =new Ini(Environment.CurrentDirectory + "\\settings.ini");
            // settings.ini is looked up in the current directory, which can differ from the
            // executable's folder. If the file is missing, errors go to C:\Data.
            string path = "";
            if (!File.Exists(ini.path))
            {
                path = "C:\\Data";              
            }
            else
            {
                path = ini.IniReadValue("Data", "DefaultLocation");
            }
            // If writing the file or showing the dialog throws, a plain box is shown and the
            // finally block always exits.
            try
            {
                // writes the exveption to a file
                File.WriteAllText(path + "\\ErrorFile.txt",t.Exception.Message + "\n\n" 
                    +  t.Exception.StackTrace);
                // shows the error in a messagebox
                result = ShowThreadExceptionDialog("Application Error", t.Exception, false);

            }
            catch
            {
                try
                {
                    MessageBox.Show("Fatal Error", "Fatal Error",
                        MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Stop);
                }
                finally
                {
                    Application.Exit();
                }
            }

            // Exits the program when the user clicks Abort.
            if (result == DialogResult.Abort)
                Application.Exit();
        }

        /// <summary>
        /// Handles exceptions from non-UI threads. Exit is requested after the dialog whatever the
        /// user clicks.
        /// </summary>
        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Exception exception = (Exception)e.ExceptionObject;
            // gets path to save the errorfile in
            Ini ini = new Ini(Environment.CurrentDirectory + "\\settings.ini");
            string path = "";
            if (!File.Exists(ini.path))
            {
                path = "C:\\Data";
            }
            else
            {
                path = ini.IniReadValue("Data", "DefaultLocation");
            }
            DialogResult result = DialogResult.Cancel;
            try
            {
                // writes the exveption to a file
                File.WriteAllText(path + "\\ErrorFile.txt", exception.Message + "\n\n"
                    +  exception.StackTrace);
                // shows the error in a messagebox
                result = ShowThreadExceptionDialog("Application Error", exception, true);
                // With the flag set to true the dialog only offers OK, so the Abort check below
                // matters only on the fallback path.
                Application.Exit();
            }
            catch 
            {
                try
                {
                    MessageBox.Show("Fatal Error", "Fatal Error",
                        MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Stop);
                }
                finally
                {
                    Application.Exit();
                }
            }

            // Exits the program when the user clicks Abort.
            if (result == DialogResult.Abort)
                Application.Exit();
        }

        // Displays the exception dialog box.
        private static System.Windows.Forms.DialogResult ShowThreadExceptionDialog(
            string title, Exception e, bool okOnly)
        {
            // gets path to save the errorfile in
            Ini ini = new Ini(Environment.CurrentDirectory + "\\settings.ini");
            string path = "";
            if (!File.Exists(ini.path))
            {
                path = "C:\\Data";
            }
            else
            {
                path = ini.IniReadValue("Data", "DefaultLocation");
            }

            string errorMsg = "An application error occurred.\n\n";
            // Only the folder is reported; the file name is always ErrorFile.txt inside it.
            errorMsg = errorMsg + e.Message + "\n\nError details have been saved at " +
                path + "\nPlease contact the adminstrator with these details if the problem persists.";
            // true gives an OK-only box; false gives Abort/Retry/Ignore, whose result the
            // UI-thread handler checks for Abort.
            if (okOnly)
            {
                return MessageBox.Show(errorMsg, title, MessageBoxButtons.OK,
                MessageBoxIcon.Stop);
            }
            else
            {
                return MessageBox.Show(errorMsg, title, MessageBoxButtons.AbortRetryIgnore,
                MessageBoxIcon.Stop);
            }
        }
    }
}
