/*
 * Entry point for a Windows Forms helper that first validates its license and then acts on
 * command-line switches. Main sets up visual styles, asks LicenseManager to validate the Program
 * type through the provider named in the attribute, and hands the raw arguments to Run. Run hooks
 * global exception handlers that write to InstInterface.Logger and records the process id. It then
 * handles -GetServerKey, which activates hardware and reloads licenses for a product name, and
 * -ShowLogFile, which opens a file from the "log files" folder. Both switches share the
 * prefix-matching and value-parsing helpers below.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using System.ComponentModel;
using System.Runtime.CompilerServices;
namespace LicenseHelper
{
    [LicenseProvider(typeof(X8UD6mCvLWaKLGF7WhM.WpjClvCbsQjFtFFSIlb))]
    static class Program
    {
        /// <summary>
        /// Главная точка входа для приложения.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // If the provider grants no license, Validate throws LicenseException, so Run is never
            // reached.
            LicenseManager.Validate(typeof(Program));
            // The first element is the executable path, and the prefix searches scan it along with
            // the real switches.
            Run(Environment.GetCommandLineArgs().ToList());
        }

        /// <summary>
        /// Работа программы после проверки лицензии: журнал и ключи командной строки.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void Run(List<String> args)
        {
            // The handlers are registered first so that failures in the switch handling below
            // still reach the log.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(OnUnhandledException);
            Application.ThreadException += new ThreadExceptionEventHandler(OnThreadException);

            // The id is stored before the first Write so the start message and the end message in
            // the finally block quote the same process.
            InstInterface.Logger.ProcessId = Process.GetCurrentProcess().Id;
            InstInterface.Logger.Write("Запущен процесс " + InstInterface.Logger.ProcessId);

            try
            {
                InstInterface.Logger.Write("Вызов с конмандной строки " + String.Join(" ", args.ToArray()));

                // The two switches are checked one after the other, so one call can carry both. A
                // failure here returns early and skips -ShowLogFile, though the finally block
                // still logs the end.
                if (HasArgument(args, "-GetServerKey"))
                {
                    String productName = null;
                    // A switch with a missing or empty value ends the run without any action.
                    if (!TryGetArgumentValue(args, "-GetServerKey", out productName))
                        return;

                    // Quotes are stripped in two passes, single then double, and underscores
                    // become spaces, so a product name can be passed without spaces on the command
                    // line, e.g. -GetServerKey:'AB_CD' gives "AB CD".
                    productName = productName.Trim(new char[] { '\'' }).Trim(new char[] { '\"' }).Replace('_', ' ');
                    
                    // A false result stops processing, so -ShowLogFile is not handled in the same
                    // call.
                    bool res = HelperActions.ActivateHardwareAndReloadLicenses(productName);
                    if(!res)
                        return;
                }

                if (HasArgument(args, "-ShowLogFile"))
                {
                    String logFile = null;
                    if (!TryGetArgumentValue(args, "-ShowLogFile", out logFile))
                        return;
                    
                    // The value is a path relative to the folder, e.g. -ShowLogFile:setup.log
                    // opens StartupPath\log files\setup.log.
                    logFile = Application.StartupPath + "\\log files\\" + logFile;
                    // Errors from Process.Start, such as having no program associated with the
                    // file type, are swallowed so they do not end the run.
                    try
                    {
                        if (System.IO.File.Exists(logFile))
                            Process.Start(logFile);
                    }
                    catch { }
                }

            }
            finally
            {
                InstInterface.Logger.Write("Окончание процесса " + InstInterface.Logger.ProcessId);
            }
        }


        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        static bool HasArgument(IEnumerable<String> arguments, String prefix)
        {
            List<String> list = arguments.ToList();
            // Matching uses a case-sensitive StartsWith, so any argument that begins with the
            // prefix counts as present.
            String found = list.Find(item => item.StartsWith(prefix));
            return found != null;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        static bool TryGetArgumentValue(IEnumerable<String> arguments, String prefix, out String value)
        {
            value = "";
            List<String> list = arguments.ToList();
            String found = list.Find(item => item.StartsWith(prefix));
            if (found == null)
                return false;
            try
            {
                // The value is everything after the first colon with double quotes trimmed, e.g.
                // -ShowLogFile:"a.log" gives a.log.
                value = found.Substring(found.IndexOf(':') + 1).Trim(new char[] { '\"' });
                // An empty value is thrown and caught below so that it reports false, the same as
                // a parse failure.
                if (String.IsNullOrEmpty(value))
                    throw new Exception();
            }
            catch
            {
                return false;
            }
            return true;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        static bool TryGetArgumentList(IEnumerable<String> arguments, String prefix, out List<String> values)
        {
            values = new List<String>();
            List<String> list = arguments.ToList();
            String found = list.Find(item => item.StartsWith(prefix));
            if (found == null)
                return false;
            try
            {
                // Only the text between the first and second colon is used; an argument with no
                // colon throws here and returns false.
                String field = found.Split(new char[] { ':' })[1];
                String unquoted = field.Trim(new char[] { '\"' });
                // Items are separated by "~;~" and empty pieces are dropped, e.g. "a~;~~;~b" gives
                // [a, b]. A list left empty counts as a failure.
                values = unquoted.Split(new string[] { "~;~" }, StringSplitOptions.RemoveEmptyEntries).ToList();
                if (values.Count == 0)
                    throw new Exception();
            }
            catch
            {
                return false;
            }

            return true;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        static void OnThreadException(object sender, ThreadExceptionEventArgs args)
        {
            WriteLog("Unexpected exception");
            WriteLog(((Exception)GetThreadException(args)).Message);
            WriteLog(GetStackTrace(GetThreadException(args)));
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        static void OnUnhandledException(object sender, UnhandledExceptionEventArgs args)
        {
            WriteLog("Unexpected exception");
            // ExceptionObject need not be an Exception, so its ToString is logged first, and the
            // message and stack trace are logged only after the type check.
            InstInterface.Logger.Write(GetExceptionObject(args).ToString());
            Exception ex = GetExceptionObject(args) as Exception;
            if (ex != null)
            {
                WriteLog(GetMessage(ex));
                WriteLog(GetStackTrace(ex));
            }
        }
        /// <summary>
        /// These helpers take and return object and cast inside, so a caller that passes the wrong
        /// type gets an InvalidCastException.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void WriteLog(object text)
        {
            InstInterface.Logger.Write((String)text);
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object GetThreadException(object args)
        {
            return ((ThreadExceptionEventArgs)args).Exception;
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object GetStackTrace(object exception)
        {
            return ((Exception)exception).StackTrace;
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object GetExceptionObject(object args)
        {
            return ((UnhandledExceptionEventArgs)args).ExceptionObject;
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object GetMessage(object exception)
        {
            return ((Exception)exception).Message;
        }
    }
}
