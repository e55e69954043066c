/*
 * Installs licenses by queuing three steps per license in one CompositeAction: save the license
 * bytes to an archive path, extract that archive's files into the archive's folder, then delete
 * the archive on a background thread. The archive path comes from CustomSaveDir when it is set,
 * and otherwise from the install path and product name. Product, Processor and the percent range
 * are passed on before the composite runs, and its result is Do's result.
 */
using System.Collections.Generic;
using System.Threading;

namespace InstInterface.InstallerActions
{
    public class SetLicensesAction : InstallerAction
    {
        public override string Name
        {
            get
            {
                return "凙奔\u700b涇洍火潐Ā慔.";
            }
        }

        private List<ILicense> licenses;
        public List<ILicense> Licenses
        {
            get
            {
                return licenses;
            }
            set
            {
                licenses = value;
            }
        }

        private string customInstallDir;
        public string CustomInstallDir
        {
            get
            {
                return customInstallDir;
            }
            set
            {
                customInstallDir = value;
            }
        }

        private ProductDescription customProduct;
        public ProductDescription CustomProduct
        {
            get
            {
                return customProduct;
            }
            set
            {
                customProduct = value;
            }
        }

        /// <summary>
        /// This composite lives as long as the action, and every Do call appends to its Actions.
        /// </summary>
        CompositeAction compositeAction = new CompositeAction();

        private string customSaveDir;
        public string CustomSaveDir
        {
            get
            {
                return customSaveDir;
            }
            set
            {
                customSaveDir = value;
            }
        }

        private string localExtractDirectory;
        public string LocalExtractDirectory
        {
            get
            {
                return localExtractDirectory;
            }
            set
            {
                localExtractDirectory = value;
            }
        }

        public override bool Do()
        {
            List<string> extractedPathList = new List<string>();
            // Licenses must be set before Do, and an empty list adds no steps here.
            foreach (ILicense license in Licenses)
            {
                string savePath;
                // A non-empty CustomSaveDir is the folder the archive is saved into, so every
                // license in the list gets the same archive path there.
                if (!string.IsNullOrEmpty(CustomSaveDir))
                {
                    System.IO.Directory.CreateDirectory(CustomSaveDir);
                    savePath = System.IO.Path.Combine(CustomSaveDir, "Licenses.zip");
                }
                else
                {
                    // The Processor's install path and the Product's description take precedence,
                    // and CustomInstallDir and CustomProduct are used only when those are null.
                    string installDir = Processor != null ? Processor.InstallPath : CustomInstallDir;
                    ProductDescription desc = (Product != null) ? Product.ProductDescription : CustomProduct;
                    savePath = ((installDir + "姑夊天丹丯J") + desc.Name + "姑夊天丹丯J" + LocalExtractDirectory) + "Г..." + "⁖倠摨൦ጢ";
                }
                extractedPathList.Add(savePath);
                SaveFileAction saveAction = new SaveFileAction();
                saveAction.SavePath = savePath;
                saveAction.FileContent = license.Content;
                compositeAction.Actions.Add(saveAction);
                ExtractFilesAction extractAction = new ExtractFilesAction();
                // The extraction target is the folder holding the saved archive, so the extracted
                // files land beside it.
                extractAction.TargetDir = System.IO.Path.GetDirectoryName(savePath);
                extractAction.ArchivePath = savePath;
                extractAction.NeedRegister = true;
                extractAction.FilesOnly = true;
                compositeAction.Actions.Add(extractAction);
                CustomAction deleteArchiveAction = new CustomAction();
                deleteArchiveAction.CustomName = "اٮ۸ฤขٌ\u06dationZAуθ";
                // The delete step always reports success, so a failed or late delete never fails
                // the composite.
                deleteArchiveAction.DoFunc = delegate()
                {
                    // This blocks the calling thread for one second before the delete thread is
                    // started.
                    Thread.Sleep(1000);
                    try
                    {
                        ThreadStart threadStart = delegate()
                        {
                            try
                            {
                                // savePath is declared inside the loop body, so each delegate
                                // captures its own license's path; with CustomSaveDir set, all of
                                // them share one path.
                                System.IO.File.Delete(savePath);
                            }
                            catch
                            {
                            }
                        };
                        Thread deleteArchiveThread = new Thread(threadStart);
                        deleteArchiveThread.Start();
                    }
                    catch { }
                    return true;
                };
                compositeAction.Actions.Add(deleteArchiveAction);
            }
            // The context and percent range are copied onto the composite just before it runs, so
            // the queued steps run with this action's values.
            compositeAction.Product = Product;
            compositeAction.Processor = Processor;
            compositeAction.StartPercent = StartPercent;
            compositeAction.EndPercent = EndPercent;
            return compositeAction.Do();
        }

        /// <summary>
        /// Undo does nothing, so the saved archives and extracted files stay in place.
        /// </summary>
        public override void Undo()
        {
        }
    }
}
