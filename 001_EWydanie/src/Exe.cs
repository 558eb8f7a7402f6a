/*
 * Starts the program by installing a process-wide handler that reports unhandled exceptions,
 * setting up Windows Forms rendering, refusing to start a second copy and then running the main
 * window with the first command-line argument. It also offers a helper that blocks the caller
 * inside a nested dispatcher frame until queued work of higher than background priority has been
 * processed. The static constructor creates the callback that ends that frame before any call to
 * the helper can use it.
 */
namespace EWydanie
{
    using System;
    using System.Diagnostics;
    using System.Linq;
    using System.Security.Permissions;
    using System.Windows;
    using System.Windows.Threading;
    using MyInfoDialog;
    using TekstyProject;
    using Bledy = TekstyProject.Bledy;

    internal abstract class Exe
    {
        private static DispatcherOperationCallback endFrameOperation;

        [STAThread]
        [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.ControlAppDomain)]
        private static void Main(string[] args)
        {
            // Registered first, so that failures during the rest of startup are also reported.
            AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);

            string parametr = null;
            if (args.Length != 0)
            {
                // Appending to null yields just args[0]; any later arguments are ignored, and with
                // no arguments the window receives null.
                parametr += args[0];
            }

            Process[] procesy = Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName);
            // The list includes this process itself, so more than one entry means another process
            // with the same name is already running.
            if (procesy != null && procesy.Any() && procesy.Count() > 1)
            {
                System.Windows.Forms.MessageBox.Show(
                    "Program " + EWydanieUstawienia.Ustawienia.NazwaProgramu + " jest już uruchomiony.");
                return;
            }

            System.Windows.Forms.Application.Run(new OknoGlowne(parametr));
        }

        /// <summary>
        /// Runs as the background-priority operation; clearing Continue makes the matching
        /// PushFrame call return.
        /// </summary>
        private static object EndFrame(object frame)
        {
            (frame as DispatcherFrame).Continue = false;
            return null;
        }

        public static void CzekajNaWykonanieOperacji()
        {
            DispatcherFrame frame = new DispatcherFrame();

            DispatcherOperation dispatcherOperation = Dispatcher.CurrentDispatcher.BeginInvoke(
                DispatcherPriority.Background, endFrameOperation, frame);
            

            // Blocks here while the dispatcher keeps processing messages, until EndFrame runs for
            // this frame.
            Dispatcher.PushFrame(frame);

            // If the frame ended before the callback ran, the queued operation is removed so it no
            // longer runs later.
            if (dispatcherOperation.Status != DispatcherOperationStatus.Completed)
            {
                dispatcherOperation.Abort();
            }
        }

        private static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Exception error = (Exception)e.ExceptionObject;
            // Only shows the error message; the exception is not marked as handled here.
            MyError.Pokaz(
                Bledy.Inne.BladAplikacji,
                error.Message,
                MyInfoDialog.Teksty.NapisyOk.ZamknijOkno);
        }

        static Exe()
        {
            endFrameOperation = new DispatcherOperationCallback(EndFrame);
            
        }
    }
}
