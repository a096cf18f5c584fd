/*
 * Starts the Windows Forms application, sets up log4net, and sends unhandled UI-thread exceptions
 * to a handler that logs them and shows a message box.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using log4net.Config;

namespace ExplorerPlus
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // This is registered before Application.Run so that exceptions thrown on the UI thread
            // during the message loop reach this handler instead of the default error dialog.
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);

            XmlConfigurator.Configure();

            Application.Run(new ExplorerPlus());
        }

        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            LogError(sender, e.Exception);

            MessageBox.Show("An unexpected error ocurred, the error information has been logged to:\n" + AppDomain.CurrentDomain.BaseDirectory + "errors.log" + "\n" + "If this error continues to appear, then please contact us at http://support.example/ and send us the log file to trace and fix this error.", "Error");
        }

        public static void LogError(object sender, Exception e)
        {
            // The logger is named after the sender's full type name, and a null sender falls back
            // to a logger named LogManager.
            if (sender != null)
                log4net.LogManager.GetLogger(sender.GetType().FullName).Error(e.Message, e);
            else
                log4net.LogManager.GetLogger("LogManager").Error(e.Message, e);
        }
    }
}
