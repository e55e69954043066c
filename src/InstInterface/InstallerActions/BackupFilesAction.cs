/*
 * Backs up a list of files and directories into a backup folder and keeps a record of each source
 * and backup pair, so that Undo can put the files back. Do walks SourcePathList in order and
 * mirrors each path under BackupDirectory. It logs and skips entries that are missing or fail to
 * copy, and reports progress between StartPercent and EndPercent. Any other exception stops the
 * step and reports an install error. Undo replays the recorded pairs from the same instance,
 * recreating directories and moving backed-up files back to their source paths.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace InstInterface.InstallerActions
{
    /// <summary>
    /// Резервное копирование файлов
    /// </summary>
    public class BackupFilesAction : InstallerAction
    {
        #region Поля

        /// <summary>
        /// Список резервных копий
        /// </summary>
        private readonly List<FileCopyHistory> _fileCopyHistory = new List<FileCopyHistory>();

        /// <summary>
        /// Список резервных копий
        /// </summary>
        private readonly List<FileSystemInfo> _backupPathList = new List<FileSystemInfo>();

        #endregion

        #region Свойства
        public override string Name { get { return "Резервное копирование"; } }

        /// <summary>
        /// Путь к папке с резервными копиями
        /// </summary>
        public string BackupDirectory { get; set; }

        /// <summary>
        /// Список файлов на резервное копирование
        /// </summary>
        public List<FileSystemInfo> SourcePathList { get; set; }

        /// <summary>
        /// Список резервных копий
        /// </summary>
        public List<FileSystemInfo> BackupPathList { get { return _backupPathList; } }

        #endregion

        #region Методы

        /// <summary>
        /// Действие
        /// </summary>
        public override bool Do()
        {
            Processor.ReportProgress(Name, StartPercent);

            try
            {
                for (var i = 0; i < SourcePathList.Count; i++)
                {
                    // The branch depends only on the runtime type: any entry that is not a
                    // DirectoryInfo is handled as a file.
                    if (SourcePathList[i] is DirectoryInfo)
                    {
                        if (!Directory.Exists(SourcePathList[i].FullName))
                        {
                            // A missing directory is only a warning, and it gets no history entry,
                            // so Undo ignores it.
                            Logger.WriteW(String.Format("{0}. {1} {2}", Name, "Не существует директории", SourcePathList[i].FullName));
                            continue;
                        }

                        // The first two characters of the full path are dropped and the rest is
                        // appended to BackupDirectory with no separator added, so C:\App\Data with
                        // BackupDirectory D:\Bk gives D:\Bk\App\Data.
                        var backuppath = BackupDirectory + (SourcePathList[i].FullName).Remove(0, 2);

                        if (!Directory.Exists(backuppath))
                            Directory.CreateDirectory(backuppath);

                        // Only the mirror directory is created here and no contents are copied;
                        // the record lets Undo recreate the source directory.
                        _fileCopyHistory.Add(new FileCopyHistory {SourcePath = new DirectoryInfo(SourcePathList[i].FullName), BackupPath = new DirectoryInfo(backuppath)});
                        _backupPathList.Add(new DirectoryInfo(backuppath));

                    }
                    else
                    {
                        var sourcepath = SourcePathList[i].FullName;
                        var backuppath = BackupDirectory + (SourcePathList[i].FullName).Remove(0, 2);

                        var bkdir = Path.GetDirectoryName(backuppath);

                        if (!Directory.Exists(bkdir))
                            Directory.CreateDirectory(bkdir);

                        try
                        {
                            // The overwrite flag lets a backup left at the same path from an
                            // earlier run be replaced instead of failing.
                            File.Copy(sourcepath, backuppath, true);
                        }
                        catch (Exception e)
                        {
                            // A failed copy is skipped without a history entry, so Undo will not
                            // try to restore that file.
                            Logger.WriteW(string.Format("{0}. {1}", Name, e.Message));
                            continue;
                        }

                        _fileCopyHistory.Add(new FileCopyHistory{ SourcePath = new FileInfo(sourcepath), BackupPath = new FileInfo(backuppath) });
                        _backupPathList.Add(new FileInfo(backuppath));

                        // Progress is reported only for copied files. With StartPercent 10,
                        // EndPercent 50, five entries and i = 2, the value is 10 + 40 * 2 / 4 =
                        // 30. Math.Max keeps a single entry from dividing by zero.
                        Processor.ReportProgress("Копирование файла " + Path.GetFileName(SourcePathList[i].Name), (int)(StartPercent + (double)((EndPercent - StartPercent) * i) / Math.Max(SourcePathList.Count - 1, 1)));
                    }
                }
            }
            catch (Exception e)
            {
                // Any error outside a single file copy, such as a null SourcePathList or a failed
                // CreateDirectory, ends Do. Entries recorded before it stay in the history for
                // Undo.
                Logger.Write(Name + ". " + "Ошибка: " + e.Message, Logger.MessageStatus.Error);
                Processor.InstallProcessError("Ошибка при выполении действия. " + e.Message);
                return false;
            }

            Processor.ReportProgress(Name, EndPercent);
            return true;
        }

        /// <summary>
        /// Отмена действия
        /// </summary>
        public override void Undo()
        {
            // Progress runs backwards, from EndPercent down to StartPercent.
            Processor.ReportProgress(Name, EndPercent);

            try
            {
                foreach (var history in _fileCopyHistory)
                {
                    if(history.BackupPath is DirectoryInfo)
                    {
                        // For directories, only a missing source directory is recreated; nothing
                        // is copied back into it.
                        if (!history.SourcePath.Exists)
                            Directory.CreateDirectory(history.SourcePath.FullName);
                    }
                    else
                    {
                        var dirpath = Path.GetDirectoryName(history.SourcePath.FullName);

                        if (!Directory.Exists(dirpath))
                            Directory.CreateDirectory(dirpath);

                        // The file is moved, not copied, so the backup copy is used up. A file that
                        // the install left at the source path is replaced, as File.Move does not
                        // overwrite.
                        if (File.Exists(history.SourcePath.FullName))
                            File.Delete(history.SourcePath.FullName);
                        File.Move(history.BackupPath.FullName, history.SourcePath.FullName);
                    }
                }
            }
            catch (Exception e)
            {
                // The first failure stops the remaining restores. It is only logged, not passed to
                // Processor, and the final StartPercent progress report is skipped.
                Logger.Write(Name + ". " + "Ошибка: " + e.Message, Logger.MessageStatus.Error);
                return;
            }

            Processor.ReportProgress(Name, StartPercent);
        }
        
        #endregion

        /// <summary>
        /// Сведения о резервной копии
        /// </summary>
        public class FileCopyHistory
        {
            /// <summary>
            /// Исходный путь
            /// </summary>
            public FileSystemInfo SourcePath { get; set; }

            /// <summary>
            /// Путь к резервной копии
            /// </summary>
            public FileSystemInfo BackupPath { get; set; }
        }
    }
}
