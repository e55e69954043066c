/*
 * Extracts a zip archive into a target directory as one installer step, and reverses that step in
 * Undo. Do reads the archive twice: the first pass only counts file entries so progress can be
 * scaled between StartPercent and EndPercent, and the second pass creates directories and files,
 * recording in PathList each item it created. When NeedRegister is set and a Product exists, the
 * recorded paths are also written as values under a "Files" subkey of the product's current-user
 * registry key. Undo removes those registry values when extraction had finished, then deletes the
 * recorded files and then the recorded directories, deepest first. PathList is the state Do and
 * Undo share.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using ICSharpCode.SharpZipLib.Zip;
using System.Collections.Generic;
using Microsoft.Win32;

namespace InstInterface.InstallerActions
{
  public class ExtractFilesAction: InstallerAction
  {
    /// <summary>
    /// Last progress value reported by Do; Undo starts its own progress from this value.
    /// </summary>
    private int lastpercent;
    /// <summary>
    /// Set only once both passes finish with no error or abort, so Undo tries the registry cleanup
    /// only after that point.
    /// </summary>
    private bool doCleanUp;
    /// <summary>
    /// Holds only items this action created; directories that already existed are never added, so
    /// Undo leaves them alone.
    /// </summary>
    private readonly List<FileSystemInfo> pathList = new List<FileSystemInfo>();
    private string archivePath;
    private string targetDir;
    private bool needRegister;
    /// <summary>
    /// When true, the archive's folder structure is dropped and every file lands directly in
    /// TargetDir under its base name.
    /// </summary>
    private bool filesOnly = false;

    public override string Name { get { return "ExtractFilesAction"; } }

    public string ArchivePath {
      get {
        return archivePath;
      }
      set {
        archivePath = value;
      }
    }

    public string TargetDir {
      get {
        return targetDir;
      }
      set {
        targetDir = value;
      }
    }

    public List<FileSystemInfo> PathList {
      get {
        return pathList;
      }
    }

    public bool NeedRegister {
      set {
        needRegister = value;
      }
      get {
        return needRegister;
      }
    }
    
    public bool FilesOnly {
      get { return filesOnly; }    
      set { filesOnly = value; }    
    }
    
    private bool Aborted {
      // Without a Processor there is no way to abort, so this is then false.
      get { return Processor != null && Processor.IsAbortedByUser; }
    }

    /// <summary>
    /// Resolves an entry name under TargetDir and throws if the resolved path leaves it, e.g.
    /// TargetDir C:\App with entry "..\x.dll" resolves to C:\x.dll and is rejected. The second test
    /// lets through a name that resolves to TargetDir itself, such as "./". The throw is caught in
    /// Do, which then returns false.
    /// </summary>
    private string GetEntryPath(string entryName)
    {
      string path = TargetDir + @"\" + entryName;
      string baseDir = Path.GetFullPath(TargetDir).TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
      string fullPath = Path.GetFullPath(path);
      if (!fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase)
          && !string.Equals(fullPath.TrimEnd('\\', '/') + Path.DirectorySeparatorChar, baseDir, StringComparison.OrdinalIgnoreCase))
        throw new InvalidDataException("Недопустимый путь в архиве: " + entryName);
      return path;
    }
    
    public override bool Do()
    {
      FileStream fs = null;
      ZipInputStream zis;
      
      int fileCount = 0;
      int currentFile;

      PathList.Clear();
      if (!Directory.Exists(TargetDir)) {
        Directory.CreateDirectory(TargetDir);
        PathList.Add(new DirectoryInfo(TargetDir));
      }

      // When the culture reports OEM code page 1, entry names are decoded with code page 437
      // instead.
      if (Thread.CurrentThread.CurrentCulture.TextInfo.OEMCodePage == 1)
        ZipConstants.DefaultCodePage = 437;

      fs = File.Open(ArchivePath, FileMode.Open);
      zis = new ZipInputStream(fs);
      try {
        ZipEntry entry;
        List<ZipEntry> entries = new List<ZipEntry>();
        while ((entry = zis.GetNextEntry()) != null) {
          entries.Add(entry);
          if (entry.IsFile) {
            fileCount++;
          }
          if (Aborted)
            return false;
        }
      } catch(Exception ex) {
        Logger.Write(Name + ": " + ex.Message, Logger.MessageStatus.Error);
        if (Processor != null)
          Processor.InstallProcessError("Ошибка установки: ");
        return false;
      }
      finally {
        zis.Close();
        fs.Close();
        fs.Dispose();
      }

      // Checked again because an abort raised while the first pass was ending still stops Do
      // before any file is written.
      if (Aborted)
        return false;

      currentFile = 0;
      fs = File.Open(ArchivePath, FileMode.Open);
      zis = new ZipInputStream(fs);
      try {
        ZipEntry entry;
        while ((entry = zis.GetNextEntry()) != null) {
          string fileName;
          if (!FilesOnly)
          {
            // A directory entry is created and recorded only if the directory is not already
            // there.
            fileName = GetEntryPath(entry.Name);
            if (entry.IsDirectory && !Directory.Exists(fileName))
            {
              Directory.CreateDirectory(fileName);
              PathList.Add(new DirectoryInfo(fileName));
            }
          }
          else
          {
            fileName = TargetDir + @"\" + Path.GetFileName(entry.Name);
          }
          if (entry.IsFile)//Для созданного файла ведется статистута
          {
            // Turns forward slashes into backslashes and drops "." segments, e.g. "sub/./a.txt"
            // becomes "sub\a.txt".
            fileName = fileName.Replace("/", @"\").Replace(@"\.\", @"\");
            // E.g. StartPercent 10, EndPercent 50, 4 files, currentFile 1 gives 10 + 0.25 * 40 =
            // 20. fileCount is at least 1 here, since this point is reached only for a file entry.
            lastpercent = (int)(StartPercent + (double)currentFile / (double)fileCount * (EndPercent - StartPercent));
            if (Processor != null) 
                Processor.ReportProgress("Установка " + Path.GetFileName(fileName), lastpercent);
            var fi = new FileInfo(fileName);
            string fileDirName = Path.GetDirectoryName(fileName);
            // Covers archives without directory entries. Only the innermost directory is recorded,
            // even if CreateDirectory also makes missing parents.
            if (!Directory.Exists(fileDirName)) {
              Directory.CreateDirectory(fileDirName);
              PathList.Add(new DirectoryInfo(fileDirName));
            }
            using (FileStream streamWriter = fi.Create()) {
              // The buffer is sized to the entry's declared length, and the loop still reads until
              // the stream returns 0. An entry of declared length 0 gets an empty buffer, so
              // nothing is written and the file is created empty. An entry whose sizes follow its
              // data (a streamed zip) has no declared length yet and is read in 4 KB parts.
              var data = new Byte[entry.Size >= 0 ? entry.Size : 4096];
              int size;
              while ((size = zis.Read(data, 0, data.Length)) > 0) {
                streamWriter.Write(data, 0, size);
              }
              streamWriter.Close();
            }
            // Recorded only after its content has been fully written.
            PathList.Add(fi);
            currentFile++;
            if (Aborted)
              return false;
          }
        }
      } catch(Exception ex) {
        Logger.Write(Name + ": " + ex.Message, Logger.MessageStatus.Error);
        if (Processor != null)
          Processor.InstallProcessError("Ошибка установки: ");
        return false;
      }
      finally {
        zis.Close();
        fs.Close();
        fs.Dispose();
      }
      if (Aborted)
        return false;

      doCleanUp = true;
      if (Processor != null)
        Processor.ReportProgress("Распаковка файлов...", EndPercent);

      if (NeedRegister && Product != null) {
        try {
          if (Processor != null)
                Processor.ReportProgress("Запись в системный реестр...", EndPercent);
          // The product key must already exist; OpenSubKey returns null otherwise, and the
          // resulting exception takes the error path below.
          using (RegistryKey baseKey = Registry.CurrentUser.OpenSubKey(@"Software\" + Product.ProductDescription.Manufacturer + @"\" + Product.ProductDescription.Name, true)) {
            if (PathList != null) {
              using (RegistryKey subKey = baseKey.CreateSubKey("Files")) {
                foreach (FileSystemInfo fi in PathList) {
                  // The value name is the item's full path, and its data marks it as a directory
                  // ("D") or a file ("F").
                  subKey.SetValue(fi.FullName, ((fi is DirectoryInfo) ? "D" : "F"));
                }
              }
            }
          }
        } catch(Exception ex) {
          Logger.Write(Name + ": " + ex.Message, Logger.MessageStatus.Error);
          if (Processor != null)
            Processor.InstallProcessError("Ошибка регистрации продукта: " + ex.Message);
          return false;
        }
        if (Processor != null)
          Processor.ReportProgress("Регистрация ПО выполнена.", EndPercent);
      }
      return true;
    }
    
    public override void Undo()
    {
      if (doCleanUp) {
        try {
          using(RegistryKey baseKey = Registry.CurrentUser.OpenSubKey(@"Software\" + Product.ProductDescription.Manufacturer + @"\" + Product.ProductDescription.Name + @"\" + @"Files", true)) {
            foreach (FileSystemInfo fsi in PathList) {
              baseKey.DeleteValue(fsi.FullName, false);
            }
          }
        } catch(Exception ex) {
          Logger.Write(Name + ": " + ex.Message, Logger.MessageStatus.Error);
        }
        Processor.ReportProgress("Удаление файлов...", StartPercent);
      }

      if (PathList != null && PathList.Count != 0) {

        // Undo's progress runs downward, from the last value Do reached toward StartPercent.
        EndPercent = lastpercent;

        var fileList = new List<FileInfo>(PathList.FindAll(delegate(FileSystemInfo e) {
            return e is FileInfo;
        }).Cast<FileInfo>());

        var dirList = new List<DirectoryInfo>(PathList.FindAll(delegate(FileSystemInfo e) {
            return e is DirectoryInfo;
        }).Cast<DirectoryInfo>());

        int i;

        for (i = 0; i < fileList.Count; i++) {
          try {
            File.Delete(fileList[i].FullName);
          } catch(Exception ex) {
            Logger.Write(Name + ": " + ex.Message, Logger.MessageStatus.Error);
          }
          // E.g. StartPercent 10, EndPercent 50 and 5 files: i = 0 reports 50, i = 4 reports 10. A
          // single file reports StartPercent directly.
          lastpercent = fileList.Count > 1
            ? (int)(StartPercent + (double)((EndPercent - StartPercent) * (fileList.Count - 1 - i)) / (double)(fileList.Count - 1))
            : StartPercent;
          Processor.ReportProgress(string.Format("Файл {0} удален.", Path.GetFileName(fileList[i].Name)), lastpercent);
        }

        // Sorts by number of path segments, most first, so C:\App\a\b is removed before C:\App and
        // each child goes before its parent.
        dirList.Sort(delegate(DirectoryInfo e, DirectoryInfo f) {
          return f.FullName.Split(new string[] {
            @"\", "/"
          }, StringSplitOptions.RemoveEmptyEntries).Length
            - e.FullName.Split(new string[] {
            @"\", "/"
          }, StringSplitOptions.RemoveEmptyEntries).Length;
        });
        for (i = 0; i < dirList.Count; i++) {
          try {
            // Non-recursive, so a directory that still holds anything is not removed; the error is
            // logged and the loop goes on.
            Directory.Delete(dirList[i].FullName);
          } catch(Exception ex) {
            Logger.Write(Name + ": " + ex.Message, Logger.MessageStatus.Error);
          }
        }
      }
    }
  }
}
