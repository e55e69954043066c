/*
 * Terminates every running process whose executable path contains the full path of
 * WorkingDirectory. Do runs this as one installer step after reporting progress at StartPercent,
 * and Undo does nothing.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Permissions;
using System.IO;

namespace InstInterface.InstallerActions
{
    public class KillProcessesAction : InstallerAction
    {
        private string workingDirectory;

        public override string Name
        {
            get { return "KillProcessesAction"; }
        }
        public string WorkingDirectory { get { return workingDirectory; } set { workingDirectory = value; } }

        public override bool Do()
        {
            try
            {
                Processor.ReportProgress("Закрываем остальные процессы", StartPercent);
                Process[] processes = Process.GetProcesses();
                foreach (Process process in processes)
                {
                    try
                    {
                        // Reading MainModule can throw for processes whose modules cannot be
                        // inspected, such as protected or already exited ones; the empty catch
                        // below skips each such process so the loop goes on.
                        if (process.MainModule.FileName.Contains(Path.GetFullPath(WorkingDirectory)))
                        {
                            Logger.Write("Процесс " + process.ProcessName);
                            process.Kill();
                        }
                    }
                    catch (Exception) {}
                }
                return true;
            }
            catch (Exception e)
            {
                // Reached only when ReportProgress or GetProcesses throws, since per-process
                // errors are swallowed above; the step then reports the error and fails.
                Logger.Write("Ошибка при выполнении действия " + Name + ": " + e.Message, Logger.MessageStatus.Error);
                Processor.InstallProcessError("Ошибка при убивании процессов " + e.Message);
                return false;
            }
        }

        public override void Undo()
        {
        }
    }
}
