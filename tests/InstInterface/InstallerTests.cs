/*
 * Runs whole install, uninstall, update and failed-install flows through Program.Run against a
 * per-test folder and the current user's registry. The constructor prepares the registry keys and
 * desktop folder the flows expect. Dispose removes the maker's keys under both registry paths, the
 * desktop shortcut and the folder, so every test starts from the same state. Host is the single
 * entry point for full runs: it saves AppSettings to XML and loads them back before running.
 * FailingProduct adds a failing last step to the example product to drive rollback.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ExampleProduct;
using InstHost;
using InstInterface;
using InstInterface.InstallerActions;
using Microsoft.Win32;
using Xunit;
using H = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ;

namespace Tests.InstInterface
{
    /// <summary>
    /// The example product installed, updated, uninstalled and rolled back the way InstHost joins them.
    /// </summary>
    public class InstallerTests : IDisposable
    {
        private const string Maker = "ExampleMaker", Product = "ExampleProduct";
        private readonly string root = Path.Combine(Path.GetTempPath(), "insttest-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The product's own folder inside the per-test root, which the install creates.
        /// </summary>
        private string ProductDir => Path.Combine(root, Product);
        /// <summary>
        /// The desktop shortcut the install creates and Dispose deletes.
        /// </summary>
        private string Shortcut => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), Product + ".lnk");

        public InstallerTests()
        {
            // The machine's own state on Windows: the two parent keys every user has, the desktop,
            // and the product key under its plain name (RegisterProductAction writes it under a
            // hidden name that only meets the plain one on Windows).
            Registry.CurrentUser.CreateSubKey(H.lHMSPqtidu(8214)).Close();
            Registry.CurrentUser.CreateSubKey(H.lHMSPqtidu(8410)).Close();
            Registry.CurrentUser.CreateSubKey(@"Software\" + Maker + @"\" + Product).Close();
            Directory.CreateDirectory(Path.GetDirectoryName(Shortcut));
            Directory.CreateDirectory(root);
        }

        public void Dispose()
        {
            // The false argument means a missing key does not throw, so Dispose also works after a
            // test that never installed.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\" + Maker, false);
            Registry.CurrentUser.DeleteSubKeyTree(H.lHMSPqtidu(3190) + Maker, false);
            File.Delete(Shortcut);
            Directory.Delete(root, true);
        }

        /// <summary>
        /// Settings are saved to a file and loaded into a fresh object, so the run sees only what
        /// survives that round trip. The product argument becomes DefaultSelected.
        /// </summary>
        private bool Host(bool uninstall, string product = Product)
        {
            string file = Path.Combine(root, "AppSettings.xml");
            new AppSettings { Uninstall = uninstall, DefaultSelected = product }.Save(file);
            var settings = new AppSettings();
            settings.Load(file);
            // Install paths are rooted at the per-test folder, which is why the product lands in
            // ProductDir.
            return Program.Run(settings, new ConsoleProcessor { InstallPath = root });
        }

        [Fact]
        public void InstallExtractsRegistersAndWritesUninstallerAndShortcut()
        {
            Assert.True(Host(false));

            // The readme's text, including its CRLF line ending, comes out of the install
            // unchanged.
            Assert.Equal("ExampleProduct 1.0\r\n", File.ReadAllText(Path.Combine(ProductDir, "readme.txt")));
            Assert.True(File.Exists(Path.Combine(ProductDir, "data", "settings.xml")));
            // The Files subkey lists installed paths. Directory entries hold "D", and the readme's
            // full path holds "F".
            using (var files = Registry.CurrentUser.OpenSubKey(@"Software\" + Maker + @"\" + Product + @"\Files"))
            {
                Assert.Contains("D", files.GetValueNames().Select(n => files.GetValue(n)));
                Assert.Equal("F", files.GetValue(new FileInfo(Path.Combine(ProductDir, "readme.txt")).FullName));
            }
            // The uninstall setup: the product library next to an AppSettings.xml with Uninstall
            // set.
            Assert.True(File.Exists(Path.Combine(ProductDir, "ExampleProduct.dll")));
            Assert.Contains("<Uninstall>True</Uninstall>", File.ReadAllText(Path.Combine(ProductDir, "AppSettings.xml")));
            // The shortcut file's text names readme.txt.
            Assert.Contains("readme.txt", File.ReadAllText(Shortcut));
        }

        [Fact]
        public void UninstallRemovesWhatInstallPutThere()
        {
            // Uninstall runs on the same root right after an install.
            Assert.True(Host(false));
            Assert.True(Host(true));

            Assert.False(Directory.Exists(ProductDir));
            // The product's key under the registration path built from H.lHMSPqtidu(3190) is gone.
            Assert.Null(Registry.CurrentUser.OpenSubKey(H.lHMSPqtidu(3190) + Maker + @"\" + Product));
        }

        [Fact]
        public void UpdateFindsTheInstallFolderFirst()
        {
            Assert.True(Host(false));
            // The processor starts with a wrong install path, and the instruction is run directly
            // rather than through Host.
            var processor = new ConsoleProcessor { InstallPath = "elsewhere" };
            var update = new ExampleProductInstruction { InstructionProcessor = processor, Status = ProductInstructionStatusEnum.Update };

            update.DoActions();

            // DoActions replaced the wrong path with the root that the earlier install used.
            Assert.Equal(root, processor.InstallPath);
            Assert.True(processor.Succeeded);
        }

        [Fact]
        public void FailedStepRollsBackEveryEarlierAction()
        {
            // Host returns false because the appended last step fails.
            Assert.False(Host(false, FailingProduct.Name));

            Assert.False(File.Exists(Shortcut));
            // AppSettings.xml remains only because Host wrote it before the run started; nothing
            // the actions created is left.
            Assert.Equal(new[] { "AppSettings.xml" }, Directory.GetFileSystemEntries(root).Select(Path.GetFileName));
            Assert.Null(Registry.CurrentUser.OpenSubKey(H.lHMSPqtidu(3190) + Maker + @"\" + FailingProduct.Name));
        }

        [Fact]
        public void StreamedEntryIsExtractedAndOneOutsideTheTargetFolderStopsExtraction()
        {
            // A zip written to a stream that cannot seek keeps each entry's sizes after its data.
            var streamed = new UnseekableStream();
            using (var zip = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(streamed))
            {
                zip.PutNextEntry(new ICSharpCode.SharpZipLib.Zip.ZipEntry("ok.txt"));
                zip.Write(new byte[] { 1 }, 0, 1);
            }
            // ToArray is read after the using block, once disposing has finished the archive.
            File.WriteAllBytes(Path.Combine(root, "streamed.zip"), streamed.ToArray());
            Assert.True(new ExtractFilesAction { ArchivePath = Path.Combine(root, "streamed.zip"), TargetDir = Path.Combine(root, "target") }.Do());
            Assert.Equal(new byte[] { 1 }, File.ReadAllBytes(Path.Combine(root, "target", "ok.txt")));

            string archive = Path.Combine(root, "evil.zip");
            using (var zip = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(File.Create(archive)))
            {
                // The entry name climbs one level out of the target folder.
                zip.PutNextEntry(new ICSharpCode.SharpZipLib.Zip.ZipEntry("../evil.txt"));
                zip.Write(new byte[] { 1 }, 0, 1);
            }
            var extract = new ExtractFilesAction { ArchivePath = archive, TargetDir = Path.Combine(root, "target") };

            Assert.False(extract.Do());
            // Do fails, and nothing is written beside the target folder.
            Assert.False(File.Exists(Path.Combine(root, "evil.txt")));
        }

        private class UnseekableStream : MemoryStream
        {
            /// <summary>
            /// Only seeking is refused; the bytes still collect in memory for ToArray.
            /// </summary>
            public override bool CanSeek => false;
        }

        /// <summary>The example product with a last step that always fails.</summary>
        public class FailingProduct : ExampleProductInstruction
        {
            public const string Name = "FailingProduct";
            /// <summary>
            /// Same maker and version as the example product, under its own name, so its registry
            /// key and Dispose cleanup follow the same paths.
            /// </summary>
            private readonly ProductDescription description = new ProductDescription { Name = Name, Manufacturer = Maker, Version = "1.0", TypeID = "2", Locale = "ru-RU" };

            public FailingProduct()
            {
                // Creates the plain-name product key, as the test constructor does for the example
                // product.
                Registry.CurrentUser.CreateSubKey(@"Software\" + Maker + @"\" + Name).Close();
            }

            public override ProductDescription ProductDescription => description;

            protected override List<InstallerAction> InstallActions()
            {
                // Keeps every base step and appends DebugErrorAction at 99, so all real steps run
                // before the failure and then roll back.
                List<InstallerAction> actions = base.InstallActions();
                actions.Add(new DebugErrorAction { StartPercent = 99 });
                return actions;
            }
        }
    }
}
