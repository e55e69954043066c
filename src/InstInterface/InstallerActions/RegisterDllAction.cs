/*
 * Copies a library from LibDirectory into the ES3 folder under the 32-bit Program Files, and into
 * the ES2 folder when that exists, then registers each copy silently with regsvr32. Do runs ES3
 * first and stops if it fails. Register removes matching old files, copies with overwrite, starts
 * regsvr32 and waits about ten seconds, killing it on timeout. Each failure is reported through
 * Processor.InstallProcessError and Logger and returns false.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Security.Permissions;
using System.Threading;
using System.IO;

namespace InstInterface.InstallerActions
{
    public class RegisterDllAction : InstallerAction
    {
        private string libName;
        private string libDirectory;
        public override string Name { get { return "RegisterDllAction"; } }
        public string LibName { get { return libName; } set { libName = value; } }
        public string LibDirectory { get { return libDirectory; } set { libDirectory = value; } }

        public override bool Do()
        {
            string es3Path = null;
            string es2Path = null;
            // ES3 (x86)
            es3Path = Environment.GetEnvironmentVariable("ProgramFiles(x86)") + "\\ES3\\";
            // ES2 (x86)
            es2Path = Environment.GetEnvironmentVariable("ProgramFiles(x86)") + "\\ES2\\";
            if (!Register(es3Path, LibDirectory, LibName))
            {
                return false;
            }
            // ES2 is optional, so a missing folder counts as success rather than an error.
            if (!Directory.Exists(es2Path))
            {
                return true;
            }
            return Register(es2Path, LibDirectory, LibName);
        }

        private bool Register(string targetDirectory, string libDirectory, string libName)
        {
            var files = new List<string>();
            // libName is used as a search pattern, so a wildcard in it would match and delete
            // several files. A missing target folder then fails the copy below, which reports it.
            if (Directory.Exists(targetDirectory))
                files.AddRange(Directory.GetFiles(targetDirectory, libName, SearchOption.TopDirectoryOnly));
            foreach (string file in files)
            {
                try
                {
                    File.Delete(file);
                }
                catch
                {
                }
            }

            try
            {
                // Paths are joined by plain concatenation, so LibDirectory must end with a
                // separator; overwrite is set in case a delete above failed and the old file is
                // still there.
                File.Copy(libDirectory + libName, targetDirectory + libName, true);
            }
            catch (Exception ex)
            {
                Processor.InstallProcessError("Ошибка при копировании библиотеки");
                Logger.WriteE("Ошибка при копировании библиотеки: " + ex.Message);
                return false;
            }

            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.WindowStyle = ProcessWindowStyle.Hidden;
            startInfo.FileName = "regsvr32.exe";
            startInfo.UseShellExecute = false;
            // /s stops regsvr32 from showing message boxes, so its outcome is read only from the
            // exit code below; the path is quoted because Program Files contains spaces.
            startInfo.Arguments = "/s \"" + targetDirectory + libName + "\"";

            Process process = null;
            try
            {
                process = Process.Start(startInfo);
                if (process == null)
                {
                    throw new Exception("Не удалось запустить процесс регистрации");
                }
            }
            catch (Exception ex)
            {
                Processor.InstallProcessError("Ошибка при регистрации библиотеки");
                Logger.WriteE("Ошибка при запуске регистрации библиотеки: " + ex.Message);
                return false;
            }

            // The process handle is released on every way out below.
            using (process)
            {
                // Polls once a second for up to ten checks; for example, a run that exits after
                // 2.5 s is seen as exited on the third check.
                int tries = 0;
                while (tries < 10)
                {
                    Thread.Sleep(1000);
                    if (process.HasExited)
                    {
                        break;
                    }
                    tries++;
                }

                if (!process.HasExited)
                {
                    try
                    {
                        // Kill can throw if the process exits between the check and the call; that
                        // is ignored because the timeout is reported either way.
                        process.Kill();
                    }
                    catch
                    {
                    }
                    Processor.InstallProcessError("Превышено время ожидания регистрации библиотеки");
                    Logger.WriteE("Ошибка при регистрации библиотеки");
                    return false;
                }

                // With /s, a nonzero exit code is how regsvr32 signals a failed registration.
                if (process.ExitCode != 0)
                {
                    Processor.InstallProcessError("Ошибка при регистрации библиотеки");
                    Logger.WriteE("Регистрация библиотеки завершилась с кодом " + process.ExitCode);
                    return false;
                }
                return true;
            }
        }

        public override void Undo()
        {
        }
    }
}
