/*
 * Copies an installer's file set from SourceDir into TargetDir, can record what it placed under
 * the current user's registry, and can remove it again. Do creates the listed folders first, then
 * copies the listed files, then the renamed files. Each folder it creates and each file it places
 * is added to pathList, with progress reported between StartPercent and EndPercent. Undo reads the
 * same pathList. It clears the registry values if Do finished copying, deletes the recorded files,
 * then deletes the recorded folders deepest first, with progress running backwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;
using System.Linq;

namespace InstInterface.InstallerActions
{
    public class CopyFilesAction : InstallerAction
    {
        private const string regKeyPathPrefix = @"Software\";
        /// <summary>
        /// Last reported percentage, shared by Do and Undo, so Undo's backward progress starts from
        /// wherever Do stopped.
        /// </summary>
        int currentProgress = 0;
        /// <summary>
        /// Set only once every copy in Do has succeeded; Undo uses it to decide whether registry
        /// values were written and need removing.
        /// </summary>
        bool successfullyCopied;

        public override string Name
        {
            get
            {
                return "Копирование файлов";
            }
        }

        public string SourceDir { get; set; }
        public List<FileSystemInfo> RelativePathList { get; set; }
        public List<FileSystemInfo> RelativeMissList { get; set; }
        public List<FileWithRename> WithRenameList { get; set; }
        public string TargetDir { get; set; }

        public bool NeedRegister { get; set; }

        /// <summary>
        /// Folders are added only if this action created them and files only if it copied them, so
        /// Undo leaves pre-existing folders alone.
        /// </summary>
        readonly List<FileSystemInfo> pathList = new List<FileSystemInfo>();

        public List<FileSystemInfo> PathList { get { return pathList; } }

        public override bool Do()
        {
            successfullyCopied = false;

            try
            {
                Processor.ReportProgress("Начало копирования файлов.", this.StartPercent);
                int currentFileIndex = 0;
                if (!Directory.Exists(TargetDir))
                {
                    Directory.CreateDirectory(TargetDir);
                    pathList.Add(new DirectoryInfo(TargetDir));
                }

                foreach (FileSystemInfo fi in RelativePathList)
                {
                    if (!(fi is DirectoryInfo))
                        continue;

                    // The DirectoryInfo is turned into a string, which gives its relative path, so a
                    // nested folder keeps its place under TargetDir.
                    string newDir = TargetDir + "\\" + fi;
                    if (Directory.Exists(newDir))
                        continue;

                    #region Создание папки
                    Directory.CreateDirectory(newDir);
                    // Position among all entries scaled into the action's range; with Start 10,
                    // End 50, 4 entries and index 2 this gives 10 + 0.5 * 40 = 30.
                    currentProgress = (int)(StartPercent + ((double)currentFileIndex / (double)RelativePathList.Count) * (EndPercent - StartPercent));
                    Processor.ReportProgress
                    (
                        "Создание папки: " + newDir.Replace("/", "\\").Replace("\\\\", "\\"),
                        this.currentProgress
                    );
                    pathList.Add(new DirectoryInfo(newDir));
                    currentFileIndex++;
                    #endregion
                }

                // Files are handled in a second pass so every target folder already exists before
                // any copy into it.
                foreach (FileSystemInfo fi in RelativePathList)
                {
                    if (!(fi is FileInfo))
                        continue;

                    string sourceNew = SourceDir + "\\" + fi;
                    string newFile = TargetDir + "\\" + fi;

                    #region Копирование файлов
                    // A missing source is skipped only when the miss list has an entry with the
                    // same Name, which compares file names without folders. A missing source not
                    // in that list makes File.Copy throw and aborts the whole action.
                    if (!File.Exists(sourceNew) && RelativeMissList.Find(exf => exf.Name == fi.Name) != null)
                        continue;

                    // Overwrites an existing target, so a rerun replaces earlier copies instead of
                    // failing.
                    File.Copy(sourceNew, newFile, true);
                    #endregion

                    this.currentProgress = (int)(StartPercent + ((double)currentFileIndex / (double)RelativePathList.Count) * (EndPercent - StartPercent));

                    #region Вывод сообщения о копировании
                    Processor.ReportProgress
                    (
                        "Копирование файла: " +
                        fi.Name.Replace("/", "\\").Replace("\\\\", "\\"),
                        currentProgress
                    );
                    #endregion

                    // Recorded only after the copy succeeds, so Undo never deletes a file this
                    // action did not place.
                    pathList.Add(new FileInfo(TargetDir + "\\" + fi));
                    currentFileIndex++;
                }

                // Renamed files keep their source relative path but land directly under TargetDir
                // as NewName, and the recorded path is the renamed target.
                if (WithRenameList != null)
                    foreach (FileWithRename item in WithRenameList)
                    {
                        if (!(item.FileInfo is FileInfo))
                            continue;

                        string sourceNew = SourceDir + "\\" + item.FileInfo;
                        string destinationFile = TargetDir + "\\" + item.NewName;

                        #region Копирование файлов
                        if (!File.Exists(sourceNew) && RelativeMissList.Find(exf => exf.Name == item.FileInfo.Name) != null)
                            continue;

                        File.Copy(sourceNew, destinationFile, true);
                        #endregion

                        // Renamed copies have no per-item scale; each simply reports the end of
                        // the range.
                        currentProgress = EndPercent;

                        this.Processor.ReportProgress("Копирование файла: " +
                            item.FileInfo.Name.Replace("/", "\\").Replace("\\\\", "\\"), currentProgress);

                        pathList.Add(new FileInfo(destinationFile));
                    }
            }
            catch (Exception ex)
            {
                // Any exception in the folder or file passes lands here. Whatever was already
                // recorded stays in pathList for Undo to remove.
                Logger.Write("Ошибка копирования файлов. " + this.Name + ": " + ex.Message, Logger.MessageStatus.Error);
                Processor.InstallProcessError("Ошибка копирования файлов.");
                return false;
            }

            successfullyCopied = true;

            Processor.ReportProgress("Копирование файлов завершено.", this.EndPercent);

            // Registration runs only after copying succeeded. Each recorded full path becomes a
            // value name under the product's "path" subkey, marked "d" for a folder or "f" for a
            // file.
            if (NeedRegister)
            {
                try
                {
                    Processor.ReportProgress("Регистрация установленных файлов.", this.EndPercent);
                    using (RegistryKey key = Registry.CurrentUser.OpenSubKey(regKeyPathPrefix + Product.ProductDescription.Manufacturer +
                        "\\" + Product.ProductDescription.Name, true))
                    {
                        if (PathList != null)
                        {
                            using (RegistryKey keyPath = key.CreateSubKey("path"))
                                foreach (FileSystemInfo fsInfo in PathList)
                                    keyPath.SetValue(fsInfo.FullName, (fsInfo is DirectoryInfo) ? "d" : "f");
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Write("Ошибка регистрации установленных файлов. " + this.Name + ": " + ex.Message, Logger.MessageStatus.Error);
                    Processor.InstallProcessError("Ошибка регистрации установленных файлов. " + ex.Message);
                    return false;
                }
                Processor.ReportProgress("Регистрация установленных файлов завершена.", this.EndPercent);
            }

            return true;
        }

        /// <summary>
        /// Reverses Do using its recorded paths. Individual delete failures are logged and skipped,
        /// so cleanup continues past them.
        /// </summary>
        public override void Undo()
        {
            if (successfullyCopied)
            {
                try
                {
                    using (RegistryKey key =
                        Registry.CurrentUser.OpenSubKey
                        (
                            regKeyPathPrefix + Product.ProductDescription.Manufacturer +
                            "\\" + Product.ProductDescription.Name + "\\path",
                            true
                        )
                    )
                    {
                        // The false argument makes a value that is already absent count as no
                        // error.
                        foreach (FileSystemInfo fsInfo in PathList)
                            key.DeleteValue(fsInfo.FullName, false);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Write("Ошибка удаления информации о файлах. " + this.Name + ": " + ex.Message, Logger.MessageStatus.Error);
                }
                Processor.ReportProgress("Удаление информации о файлах завершено.", this.StartPercent);
            }

            // Nothing was created or copied, so there is nothing to delete or report.
            if (pathList.Count == 0)
                return;

            // Pins the top of the backward progress range to the last value Do reported, so
            // deletion progress never jumps upward.
            EndPercent = currentProgress;

            List<FileInfo> filesInfo;
            List<DirectoryInfo> dirsInfo;

            #region Сохранение уже установленных файлов
            filesInfo = new List<FileInfo>
                (pathList.FindAll((FileSystemInfo e) => e is FileInfo).Cast<FileInfo>());

            dirsInfo = new List<DirectoryInfo>
                (pathList.FindAll((FileSystemInfo e) => e is DirectoryInfo).Cast<DirectoryInfo>());
            #endregion

            for (int i = 0; i < filesInfo.Count; i++)
            {
                try
                {
                    File.Delete(filesInfo[i].FullName);
                }
                catch (Exception ex)
                {
                    Logger.Write("Ошибка удаления файла. " + this.Name + ": " + ex.Message, Logger.MessageStatus.Error);
                }
                // Progress runs backwards from EndPercent down to StartPercent as files are
                // deleted. With Start 10, End 50 and 5 files, i=0 gives 50 and i=4 gives 10. A single
                // file reports StartPercent directly, which avoids dividing by zero.
                currentProgress = filesInfo.Count > 1
                    ? (int)(StartPercent + ((double)((EndPercent - StartPercent) * (filesInfo.Count - 1 - i)) / (double)(filesInfo.Count - 1)))
                    : StartPercent;
                Processor.ReportProgress("Удаление файлов: " + Path.GetFileName(filesInfo[i].FullName), this.currentProgress);
            }

            // Sorts by path segment count, largest first, so C:\App\a\b (4 segments) is removed
            // before C:\App\a (3). Children must go first because the non-recursive delete below
            // fails on a folder that still has contents.
            dirsInfo.Sort((e, f) => (f.FullName.Split((new[] { "\\", "/", "//", "\\\\" }), StringSplitOptions.RemoveEmptyEntries)).Length -
                (e.FullName.Split((new[] { "\\", "/", "//", "\\\\" }), StringSplitOptions.RemoveEmptyEntries)).Length);

            for (int i = 0; i < dirsInfo.Count; i++)
            {
                try
                {
                    // Fails if the folder still holds files this action did not place; the error
                    // is logged and the folder stays.
                    Directory.Delete(dirsInfo[i].FullName);
                }
                catch (Exception ex)
                {
                    Logger.Write("Ошибка удаления файла. " + this.Name + ": " + ex.Message, Logger.MessageStatus.Error);
                }
            }

            Processor.ReportProgress("Удаление файлов завершено.", this.StartPercent);
        }

        /// <summary>
        /// Pairs a source entry, relative to SourceDir, with the file name it gets under TargetDir.
        /// </summary>
        public class FileWithRename
        {
            public FileSystemInfo FileInfo { get; set; }
            public string NewName { get; set; }
        }
    }
}
