/*
 * Deletes a caller-supplied mix of files and directories as one installer step, reporting progress
 * through Processor between StartPercent and EndPercent. Do splits PathList by type and deletes
 * every file first, then deletes directories ordered by the segment count of their full names. A
 * failed deletion is logged as a warning and skipped, and Do then returns true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using InstInterface;

namespace InstInterface.InstallerActions
{
    /// <summary>
    /// The action for removing files
    /// </summary>
    public class RemoveFilesAction : InstallerAction
    {
        /// <summary>
        /// Current progress of the action
        /// </summary>
        private int progress;

        /// <summary>
        /// Name of the action
        /// </summary>
        public override string Name
        {
            get { return je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(8944); }
        }

        /// <summary>
        /// List of file system items to remove (both files and folders)
        /// </summary>
        public List<FileSystemInfo> PathList { get; set; }

        /// <summary>
        /// <seealso cref="InstallerAction"/>
        /// <see cref="InstallerAction"/>
        /// </summary>
        public override bool Do()
        {
            // An absent or empty list counts as success, and no progress is reported in that case.
            if (PathList == null || PathList.Count == 0) return true;
            progress = StartPercent;

            // Both filters ignore any entry that is neither a FileInfo nor a DirectoryInfo.
            List<FileInfo> files = new List<FileInfo>(PathList.FindAll(
                delegate(FileSystemInfo e) { return e is FileInfo; }).Cast<FileInfo>());

            List<DirectoryInfo> dirs = new List<DirectoryInfo>(PathList.FindAll(
                delegate(FileSystemInfo e) { return e is DirectoryInfo; }).Cast<DirectoryInfo>());

            for (int i = 0; i < files.Count; i++)
            {
                try
                {
                    File.Delete(files[i].FullName);
                }
                catch (Exception ex)
                {
                    Logger.Write(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(1922) + Name + je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(1960) + ex.Message, Logger.MessageStatus.Warning);
                }
                // Progress is spread linearly across the files. With StartPercent 10, EndPercent
                // 50 and 5 files, i = 0, 2 and 4 give 10, 30 and 50. A single file divides by 1
                // and stays at StartPercent.
                progress = (int)(StartPercent + ((double)((EndPercent - StartPercent) * i) / (double)(files.Count > 1 ? files.Count - 1 : 1)));
                Processor.ReportProgress(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(8978) + Path.GetFileName(files[i].Name), progress);
            }

            // Sorts in descending order by the number of non-empty pieces each full name splits
            // into on the four separator strings, because f is counted first. Names with more
            // pieces are deleted earlier.
            dirs.Sort(delegate(DirectoryInfo e, DirectoryInfo f)
            {
                int first = f.FullName.Split(new string[] { je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(880), je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(3022), je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(3554), je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(3028) }, StringSplitOptions.RemoveEmptyEntries).Length;
                int second = e.FullName.Split(new string[] { je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(880), je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(3022), je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(3554), je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(3028) }, StringSplitOptions.RemoveEmptyEntries).Length;
                return first - second;
            }
            );

            for (int j = 0; j < dirs.Count; j++)
            {
                try
                {
                    // Without the recursive flag, Directory.Delete throws for a non-empty
                    // directory, so the order above matters. Such failures are logged and the loop
                    // goes on.
                    Directory.Delete(dirs[j].FullName);
                }
                catch (Exception ex)
                {
                    Logger.Write(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(1922) + Name + je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(1960) + ex.Message, Logger.MessageStatus.Warning);
                }
            }

            // Directory deletion reports no per-item progress, so this call jumps straight to
            // EndPercent.
            Processor.ReportProgress(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(9014), EndPercent);
            return true;
        }

        /// <summary>
        /// <seealso cref="InstallerAction"/>
        /// <see cref="InstallerAction"/>
        /// </summary>
        public override void Undo()
        {

        }
    }
}
