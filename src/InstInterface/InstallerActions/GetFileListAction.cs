/*
 * Reads back, at uninstall time, what the install recorded under HKCU for this product. Do takes
 * the install folder from the product key and builds PathList from the value names of its Files
 * subkey, marking each as a folder or a file by its data. The list is created once and only ever
 * appended to, so actions that hold a reference to it see the entries once Do has run. Undo does
 * nothing, because Do changes nothing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;

namespace InstInterface.InstallerActions
{
    /// <summary>
    /// Reads back what the install registered: the file list written by ExtractFilesAction
    /// ("D" folder, "F" file) and the install folder written by RegisterProductAction.
    /// </summary>
    public class GetFileListAction : InstallerAction
    {
        private readonly List<FileSystemInfo> pathList = new List<FileSystemInfo>();

        public override string Name
        {
            get { return "GetFileListAction"; }
        }

        /// <summary>
        /// Filled by Do, never replaced, so an action given this list sees the files.
        /// </summary>
        public List<FileSystemInfo> PathList
        {
            get { return pathList; }
        }

        public string InstallDir { get; private set; }

        public override bool Do()
        {
            try
            {
                // A missing product key only leaves InstallDir null; it doesn't fail the action.
                using (RegistryKey productKey = Registry.CurrentUser.OpenSubKey(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(3190) + Product.ProductDescription.Manufacturer + @"\" + Product.ProductDescription.Name))
                {
                    if (productKey != null)
                        InstallDir = productKey.GetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(6704)) as string;
                }

                // A missing Files key makes OpenSubKey return null, so GetValueNames throws and Do
                // fails with the "list not found" error.
                using (RegistryKey filesKey = Registry.CurrentUser.OpenSubKey(@"Software\" + Product.ProductDescription.Manufacturer + @"\" + Product.ProductDescription.Name + @"\Files"))
                {
                    // The list is never cleared, so a second call to Do appends every entry again.
                    foreach (string path in filesKey.GetValueNames())
                    {
                        // The value name is the path. Data "D" marks a folder and any other data a
                        // file, so a value named C:\P\App with data "D" becomes a DirectoryInfo.
                        pathList.Add("D".Equals(filesKey.GetValue(path)) ? (FileSystemInfo)new DirectoryInfo(path) : new FileInfo(path));
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write(Name + ": " + ex.Message, Logger.MessageStatus.Error);
                // Processor may be null here, so every report is guarded.
                if (Processor != null)
                    Processor.InstallProcessError("Не найден список файлов продукта: " + ex.Message);
                return false;
            }

            if (Processor != null)
                Processor.ReportProgress("Найдено файлов продукта: " + pathList.Count, StartPercent);
            return true;
        }

        public override void Undo()
        {
        }
    }
}
