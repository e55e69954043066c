/*
 * Builds an uninstaller inside the product's folder while the product is installed. It copies a
 * set of assemblies from the running program's folder into that folder. It then writes an
 * AppSettings.xml that makes the host run this product's instruction in uninstall mode. Every path
 * it writes is recorded, so Undo can delete exactly those files on rollback. Progress is reported
 * at StartPercent and EndPercent through the shared Processor.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;

namespace InstInterface.InstallerActions
{
    /// <summary>
    /// Puts the uninstaller into the product's folder (InstallPath\Name\): the installer host, this
    /// library with what it needs, and the product's own instruction library UninstallDllName,
    /// with AppSettings.xml set to uninstall the product. Undo deletes the copied files.
    /// </summary>
    public class CreateUninstallerAction : InstallerAction
    {
        /// <summary>
        /// Holds only the paths that were actually copied or written, in order. Entries stay here
        /// after a failed Do, so Undo still removes the files written before the failure.
        /// </summary>
        private readonly List<string> createdFiles = new List<string>();

        public override string Name
        {
            get { return "CreateUninstallerAction"; }
        }

        public string UninstallDllName { get; set; }

        public override bool Do()
        {
            try
            {
                Processor.ReportProgress("Создание программы удаления...", StartPercent);
                string hostDir = AppDomain.CurrentDomain.BaseDirectory;
                // File.Copy doesn't create folders, so this folder must already exist or the first
                // copy throws and the action fails.
                string targetDir = Path.Combine(Processor.InstallPath, Product.ProductDescription.Name);

                // The list holds the product's library, the assembly containing InstallerAction,
                // each assembly that one references (by simple name plus ".dll"), and the host
                // executable. References that aren't present beside the program are dropped by the
                // existence check below.
                var files = new List<string> { UninstallDllName, Path.GetFileName(typeof(InstallerAction).Assembly.Location) };
                foreach (AssemblyName reference in typeof(InstallerAction).Assembly.GetReferencedAssemblies())
                    files.Add(reference.Name + ".dll");
                // GetEntryAssembly can be null when the code is entered from unmanaged code, and
                // then the host executable isn't copied.
                Assembly host = Assembly.GetEntryAssembly();
                if (host != null)
                    files.Add(Path.GetFileName(host.Location));

                foreach (string file in files)
                {
                    // A null or empty UninstallDllName, or a file that isn't present, is skipped
                    // without an error.
                    if (string.IsNullOrEmpty(file) || !File.Exists(Path.Combine(hostDir, file)))
                        continue;
                    string source = Path.Combine(hostDir, file);
                    // Overwrite is on, so installing again replaces copies left from an earlier
                    // install.
                    File.Copy(source, Path.Combine(targetDir, file), true);
                    createdFiles.Add(Path.Combine(targetDir, file));
                }

                var settings = new XmlDocument();
                // Program.Run reads these two values as Uninstall and DefaultSelected, so the
                // copied host finds this product and selects uninstall.
                settings.LoadXml("<Config><Uninstall>True</Uninstall><DefaultSelected/></Config>");
                // Setting InnerText escapes XML characters, so a product name such as "A&B" can't
                // break the document.
                settings.DocumentElement["DefaultSelected"].InnerText = Product.ProductDescription.Name;
                string settingsPath = Path.Combine(targetDir, "AppSettings.xml");
                settings.Save(settingsPath);
                createdFiles.Add(settingsPath);
            }
            catch (Exception ex)
            {
                // The error goes both to the log and to the processor. Undo can still remove the
                // files already listed in createdFiles.
                Logger.Write(Name + ": " + ex.Message, Logger.MessageStatus.Error);
                Processor.InstallProcessError("Ошибка создания программы удаления: " + ex.Message);
                return false;
            }

            Processor.ReportProgress("Программа удаления создана.", EndPercent);
            return true;
        }

        public override void Undo()
        {
            // Each delete is tried on its own. A failure is logged as a warning and the remaining
            // files are still attempted.
            foreach (string file in createdFiles)
            {
                try
                {
                    File.Delete(file);
                }
                catch (Exception ex)
                {
                    Logger.Write(Name + ": " + ex.Message, Logger.MessageStatus.Warning);
                }
            }
        }
    }
}
