/*
 * Exercises installer actions one at a time and joined in a CompositeAction, along with the
 * registry, file and list helpers they use. Each test instance gets its own folder under the temp
 * path. The constructor creates it and Dispose deletes it with everything inside, so tests share
 * no files. Write builds fixture files inside that folder, and Zip builds single-entry archives in
 * memory for licence content. The composite tests call Do and then Undo on the same object, so the
 * rollback checks see exactly what the preceding run left behind.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using InstHost;
using InstInterface;
using InstInterface.InstallerActions;
using InstInterface.Requirements;
using Microsoft.Win32;
using Xunit;

namespace Tests.InstInterface
{
    /// <summary>
    /// The actions an instruction can list besides the simple install, and the helpers they rest on.
    /// </summary>
    public class ActionTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own GUID-named folder
        /// and parallel runs do not meet each other's files.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "acttest-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The one processor handed to every action that takes one; the console output the rollback
        /// writes goes through Console.Out.
        /// </summary>
        private readonly ConsoleProcessor processor = new ConsoleProcessor();

        public ActionTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Creates the parent folders first, so nested relative paths such as src/sub/deep/f.txt
        /// work. It overwrites any existing file and returns the full path.
        /// </summary>
        private string Write(string relative, string text)
        {
            string path = Path.Combine(dir, relative);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// Returns a one-entry zip holding the UTF-8 text under the given entry name.
        /// </summary>
        private static byte[] Zip(string name, string text)
        {
            var memory = new MemoryStream();
            using (var zip = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(memory))
            {
                zip.PutNextEntry(new ICSharpCode.SharpZipLib.Zip.ZipEntry(name));
                byte[] data = Encoding.UTF8.GetBytes(text);
                zip.Write(data, 0, data.Length);
            }
            // Disposing the ZipOutputStream finishes the archive and closes the MemoryStream.
            // ToArray still works on a closed MemoryStream, which is why it is read only after the
            // using block.
            return memory.ToArray();
        }

        [Fact]
        public void CompositeStepsRunInOrderAndUndoInReverse()
        {
            // conf is replaced by a copy from src, while kept is changed in place by the custom
            // step. Both are backed up first, so rollback has to restore each of them in a
            // different way.
            string conf = Write("app/conf.txt", "old");
            string kept = Write("app/kept.txt", "old");
            Write("src/conf.txt", "new");
            Write("src/sub/deep/f.txt", "nested");
            string saved = Path.Combine(dir, "app", "saved.bin");
            int customRuns = 0;
            // Child start percents are given inside the composite's own 0 to 100 range. Each
            // child's end comes from the next child's start, as the scaling test shows.
            var composite = new CompositeAction { Processor = processor, StartPercent = 0, EndPercent = 100 };
            // List order is run order. DebugErrorAction runs last, so every earlier step has taken
            // effect before Do fails.
            composite.Actions.AddRange(new InstallerAction[]
            {
                new BackupFilesAction { StartPercent = 0, BackupDirectory = Path.Combine(dir, "backup"), SourcePathList = new List<FileSystemInfo> { new FileInfo(conf), new FileInfo(kept) } },
                new CopyFilesAction { StartPercent = 20, SourceDir = Path.Combine(dir, "src"), TargetDir = Path.Combine(dir, "app"), RelativePathList = new List<FileSystemInfo> { new FileInfo("conf.txt") }, RelativeMissList = new List<FileSystemInfo>() },
                new CopyFilesAction { StartPercent = 30, SourceDir = Path.Combine(dir, "src"), TargetDir = Path.Combine(dir, "app"), RelativePathList = new List<FileSystemInfo> { new DirectoryInfo("sub"), new DirectoryInfo("sub/deep"), new FileInfo("sub/deep/f.txt") }, RelativeMissList = new List<FileSystemInfo>() },
                new SaveFileAction { StartPercent = 40, SavePath = saved, FileContent = new byte[] { 7 } },
                new CustomAction { StartPercent = 50, CustomName = "custom", DoFunc = () => { File.WriteAllText(kept, "new"); return ++customRuns > 0; } },
                new KillProcessesAction { StartPercent = 60, WorkingDirectory = dir },
                new DebugErrorAction { StartPercent = 90 }
            });

            // Do reports the last step's failure, yet the effects of all earlier steps are still
            // in place until Undo runs.
            Assert.False(composite.Do());
            Assert.Equal("new", File.ReadAllText(conf));
            Assert.Equal("nested", File.ReadAllText(Path.Combine(dir, "app", "sub", "deep", "f.txt")));
            Assert.Equal(new byte[] { 7 }, File.ReadAllBytes(saved));
            // The custom function ran exactly once, so the composite did not retry it.
            Assert.Equal(1, customRuns);

            // Undo prints progress to Console. The writer is swapped for a StringWriter and
            // restored in finally, so a throwing Undo cannot leave stdout redirected for other
            // tests.
            var output = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(output);
            try { composite.Undo(); }
            finally { Console.SetOut(console); }

            // Every percent the rollback reports stays within 0-100, also for the one copied file.
            Assert.Contains("Удаление файлов: conf.txt", output.ToString());
            // Captures the number in every line that starts like "[ 42%]". The optional minus sign
            // lets a negative value be parsed, so it fails the range check instead of going
            // unmatched.
            Assert.All(Regex.Matches(output.ToString(), @"^\[\s*(-?\d+)%\]", RegexOptions.Multiline).Cast<Match>(),
                match => Assert.InRange(int.Parse(match.Groups[1].Value), 0, 100));
            // The copy is removed before the backup moves back, so the old file returns; a file the
            // install overwrote in place is replaced by its backup.
            Assert.Equal("old", File.ReadAllText(conf));
            // kept was overwritten in place by the custom step rather than copied, so only the
            // backup can bring back its old text.
            Assert.Equal("old", File.ReadAllText(kept));
            // The folders the nested copy created are removed too, not just the file inside them.
            Assert.False(Directory.Exists(Path.Combine(dir, "app", "sub")));
            // The file the save step created is deleted on rollback.
            Assert.False(File.Exists(saved));
        }

        [Fact]
        public void CompositeScalesChildRangesIntoItsOwn()
        {
            // The children declare only start percents, 0 and 50; the composite works out their
            // real ranges.
            var first = new CustomAction { StartPercent = 0, DoFunc = () => true };
            var second = new CustomAction { StartPercent = 50, DoFunc = () => true };
            var composite = new CompositeAction { Processor = processor, StartPercent = 20, EndPercent = 60 };
            composite.Actions.AddRange(new[] { first, second });

            Assert.True(composite.Do());
            // The composite's range is 20 to 60, a width of 40. A child start p maps to 20 +
            // p*40/100, so 0 becomes 20 and 50 becomes 40. The first child ends where the second
            // starts (40), and the last child ends at the composite's end (60).
            Assert.Equal(new[] { 20, 40, 40, 60 }, new[] { first.StartPercent, first.EndPercent, second.StartPercent, second.EndPercent });
        }

        [Fact]
        public void SetLicensesSavesTheArchiveIntoTheFolderAndExtractsIt()
        {
            // The save folder is given with a trailing separator, as a folder path for the action.
            string folder = Path.Combine(dir, "LastDownloadedLicenses") + Path.DirectorySeparatorChar;
            // The licence content is a zip built by Zip, so the action must both save and extract
            // it to produce product.lic.
            var action = new SetLicensesAction { CustomSaveDir = folder, Licenses = new List<ILicense> { new License { Content = Zip("product.lic", "licence") } } };

            Assert.True(action.Do());
            Assert.Equal("licence", File.ReadAllText(Path.Combine(folder, "product.lic")));
        }

        [Fact]
        public void XmlImportCopiesNodeAndAttributeOfTheProfileFile()
        {
            // This profile folder lies under the real profiles folder rather than the test folder,
            // so it is removed in finally.
            string profile = Path.Combine(CyneRex.CommandCenter.PlugIn.GetProfilesDir(), Guid.NewGuid().ToString("N"));
            string target = Path.Combine(profile, "settings.xml");
            Directory.CreateDirectory(profile);
            try
            {
                File.WriteAllText(target, "<s><color>red</color><win w=\"1\" /></s>");
                // The source file mirrors the target's full path beneath a backup folder inside
                // the test folder.
                string source = Write("backup" + target, "<s><color>blue</color><win w=\"2\" /></s>");
                // ConfigSearch is the {profiledir} placeholder followed by the target's path
                // relative to the profiles folder. This is what ties this import entry to the
                // target file.
                var conf = new XmlImportSettingsAction.XmlImportConf { ConfigSearch = "{profiledir}" + target.Substring(CyneRex.CommandCenter.PlugIn.GetProfilesDir().Length) };
                // The first search copies the whole color node; the second copies only the w
                // attribute of /s/win.
                conf.ParamsList.Add(new XmlImportSettingsAction.ParamSearch("/s/color"));
                conf.ParamsList.Add(new XmlImportSettingsAction.ParamSearch("/s/win", "w"));
                var action = new XmlImportSettingsAction { SourceFiles = new List<FileSystemInfo> { new FileInfo(source) }, TargetFiles = new List<FileSystemInfo> { new FileInfo(target) } };
                action.ImportList.Add(conf);

                Assert.True(action.Do());
                string result = File.ReadAllText(target);
                // Both values from the source now appear in the target, replacing red and 1.
                Assert.Contains("<color>blue</color>", result);
                Assert.Contains("w=\"2\"", result);
            }
            finally
            {
                Directory.Delete(profile, true);
            }
        }

        [Fact]
        public void RegisterDllCopiesTheLibraryThenReportsTheFailedRegistration()
        {
            // ProgramFiles(x86) is pointed at the test folder so the library's destination lands
            // there. The old value is put back in finally, and setting it back to null removes the
            // variable.
            string before = Environment.GetEnvironmentVariable("ProgramFiles(x86)");
            Environment.SetEnvironmentVariable("ProgramFiles(x86)", dir);
            try
            {
                Write("lib/x.dll", "dll");
                var action = new RegisterDllAction { Processor = processor, LibDirectory = Path.Combine(dir, "lib") + Path.DirectorySeparatorChar, LibName = "x.dll" };
                // Without the ES3 folder the copy fails and is reported.
                Assert.False(action.Do());
                // With the ES3 folder present the copy succeeds, as the file check shows, but Do
                // still returns false, now for the registration step.
                Directory.CreateDirectory(Path.Combine(dir, "ES3"));

                Assert.False(action.Do());
                Assert.True(File.Exists(Path.Combine(dir, "ES3", "x.dll")));
            }
            finally
            {
                Environment.SetEnvironmentVariable("ProgramFiles(x86)", before);
            }
        }

        [Fact]
        public void RequirementsReportAvailabilityAndName()
        {
            var os = new MinOSVersionRequirement { Version = MinOSVersionRequirement.OSNamesEnum.WindowsXP, ServicePack = 2 };
            var bitGuard = new BitGuardWarningRequirement();
            // Define fills in Name and the availability flags, so it is called before any of them
            // is read.
            os.Define();
            bitGuard.Define();

            // The name joins the type name with the version and service pack in brackets.
            Assert.Equal("MinOSVersionRequirement (NT5.1sp2)", os.Name);
            Assert.True(os.IsAvailable);
            Assert.True(bitGuard.IsAvailable);
            Assert.False(bitGuard.IsWarning);
        }

        [Fact]
        public void RegistryDumpRestoresValuesKindsAndSubKeys()
        {
            // A GUID-named key under the current user, so runs do not share registry state.
            string path = @"Software\InstTest" + Guid.NewGuid().ToString("N");
            RegistryUtilities.RegKeyDump dump;
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(path))
            {
                key.SetValue("text", "a");
                key.SetValue("number", 5, RegistryValueKind.DWord);
                key.SetValue("expand", "%PATH%\\x", RegistryValueKind.ExpandString);
                key.CreateSubKey("child").SetValue("inner", "b");
                // The dump is taken while the key is still open. The whole tree is then deleted,
                // so the restore starts from nothing.
                dump = RegistryUtilities.DumpKey(key);
            }
            Registry.CurrentUser.DeleteSubKeyTree(path);

            // RestoreKey returns an open key, which is closed at once so the key can be reopened
            // and later deleted.
            RegistryUtilities.RestoreKey(dump).Close();

            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(path))
            {
                Assert.Equal("a", key.GetValue("text"));
                Assert.Equal(RegistryValueKind.DWord, key.GetValueKind("number"));
                // Reading with DoNotExpandEnvironmentNames returns the stored text unexpanded, so
                // the test sees the %PATH% reference itself rather than its expansion.
                Assert.Equal("%PATH%\\x", key.GetValue("expand", null, RegistryValueOptions.DoNotExpandEnvironmentNames));
                Assert.Equal("b", key.OpenSubKey("child").GetValue("inner"));
            }
            // Cleanup at the end; a failed assert above leaves the key behind.
            Registry.CurrentUser.DeleteSubKeyTree(path);
        }

        [Fact]
        public void UtilsCopyFiltersAndDetectsEncoding()
        {
            Write("src/a.txt", "a");
            Write("src/b.dll", "b");
            Write("src/skip/c.txt", "c");
            // Three prefix bytes followed by one letter, expected to be detected as UTF-8.
            File.WriteAllBytes(Path.Combine(dir, "bom.txt"), new byte[] { 239, 187, 191, 65 });

            // Copies with the ".txt" extension filter and "skip" as the excluded name.
            Utils.Copy(Path.Combine(dir, "src"), Path.Combine(dir, "out"), ".txt", "skip");

            // Only a.txt arrives. b.dll fails the extension filter, and the skip folder is not
            // created at all.
            Assert.Equal(new[] { "a.txt" }, Array.ConvertAll(Directory.GetFileSystemEntries(Path.Combine(dir, "out")), Path.GetFileName));
            Assert.Equal(Encoding.UTF8, Utils.DetectEncodingUtf8OrAnsi(Path.Combine(dir, "bom.txt")));
            // A plain one-letter file with no prefix falls back to Encoding.Default.
            Assert.Equal(Encoding.Default, Utils.DetectEncodingUtf8OrAnsi(Path.Combine(dir, "src", "a.txt")));
            // SplitToList drops the empty piece between the two separators.
            Assert.Equal(new List<string> { "a", "b" }, "a;;b".SplitToList(";"));
            // Compare depends on order: the same items in a different order do not match.
            Assert.False(new List<int> { 1, 2 }.Compare(new List<int> { 2, 1 }));
        }
    }
}
