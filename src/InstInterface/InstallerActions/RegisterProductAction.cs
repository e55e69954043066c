/*
 * Records a product in the current user's registry hive and removes that record again on Undo. Do
 * reports progress, then opens or creates a manufacturer key, clears any earlier product subtree
 * and the earlier subkey under the lHMSPqtidu(8234) key, and writes product details plus
 * Processor.InstallPath. It then opens or creates the product subkey under the lHMSPqtidu(8234)
 * key and fills in values built from the install path and description fields. Any exception in Do
 * is logged, passed to Processor.InstallProcessError and turned into false. Undo deletes both
 * product keys and reports progress even when deletion fails.
 */
using InstInterface.InstallerActions;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;

namespace InstInterface.InstallerActions
{
    public class RegisterProductAction : InstallerAction
    {
        /// <summary>
        /// Text comes from the lHMSPqtidu lookup; the log messages in Do and Undo embed it.
        /// </summary>
        public override string Name => je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(8106);

        public override bool Do()
        {
            try
            {
                Processor.ReportProgress(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(8150), StartPercent);
                // These names only decide whether the manufacturer key is opened or created below.
                // If the root key is absent, OpenSubKey returns null and GetSubKeyNames throws, so
                // Do returns false.
                string[] rootSubKeyNames;
                using (var lRegistryRoot = Registry.CurrentUser.OpenSubKey(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(8214)))
                {
                    rootSubKeyNames = lRegistryRoot.GetSubKeyNames();
                }

                var path = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(3190) + this.Product.ProductDescription.Manufacturer;

                // List.Contains compares case-sensitively while registry names do not, so a key
                // differing only in case takes the CreateSubKey branch, which opens the existing
                // key anyway.
                using (var lRegistryCompany = new List<string>(rootSubKeyNames).Contains(this.Product.ProductDescription.Manufacturer) ? Registry.CurrentUser.OpenSubKey(path, true) : Registry.CurrentUser.CreateSubKey(path))
                {
                    try
                    {
                        // Removes the earlier product subtree so the values below start fresh.
                        // DeleteSubKeyTree throws when the subkey is missing, for example on a
                        // first install; the empty catch lets Do continue.
                        lRegistryCompany?.DeleteSubKeyTree(this.Product.ProductDescription.Name);
                    }
                    catch
                    {
                        //Блокирующая механика, чтоб все срезало в случае непонятной фигни
                    }
                    try
                    {
                        // Same clean-up for the product's subkey under the lHMSPqtidu(8234) key. A
                        // missing key or a null parent also lands in the empty catch.
                        using (var privateUninstallprg = Registry.CurrentUser.OpenSubKey(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(8234), true))
                        {
                            privateUninstallprg.DeleteSubKey(this.Product.ProductDescription.Name);
                        }
                    }
                    catch
                    {
                        //Блокирующая механика, чтоб все срезало в случае непонятной фигни
                    }
                    // A null company key throws here, so the outer catch handles it and Do returns
                    // false.
                    using (var lRegistryProduct = lRegistryCompany.CreateSubKey(Product.ProductDescription.Name))
                    {
                        lRegistryProduct.SetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(8342), this.Product.ProductDescription.TypeID);
                        lRegistryProduct.SetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(8354), Product.ProductDescription.Version);
                        lRegistryProduct.SetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(8372), this.Product.ProductDescription.Locale);
                        // ToBinary packs Kind and ticks into one long; DateTime.FromBinary
                        // restores it.
                        lRegistryProduct.SetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(8388), this.Product.ProductDescription.BuildDate.ToBinary());
                        lRegistryProduct.SetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(6704), Processor.InstallPath);
                    }
                }

                using (var uninstallParentKey = Registry.CurrentUser.OpenSubKey(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(8410)))
                {
                    var parentSubKeyNames = uninstallParentKey.GetSubKeyNames();
                    // The check on the lHMSPqtidu(1480) name picks between opening and creating
                    // the lHMSPqtidu(8234) path. CreateSubKey also opens the key if it already
                    // exists.
                    using (var uninstallKey = new List<string>(parentSubKeyNames).Contains(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(1480)) ? Registry.CurrentUser.OpenSubKey(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(8234), true) : Registry.CurrentUser.CreateSubKey(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(8234)))
                    {
                        using (var productUninstall = new List<string>(uninstallKey.GetSubKeyNames()).Contains(Product.ProductDescription.Name) ? uninstallKey.OpenSubKey(Product.ProductDescription.Name, true) : uninstallKey.CreateSubKey(Product.ProductDescription.Name))
                        {
                            // Path.Combine("C:\Apps", "Tool") gives "C:\Apps\Tool". If Name is a
                            // rooted path, the result is Name alone.
                            var exePath = Path.Combine(Processor.InstallPath, Product.ProductDescription.Name);

                            productUninstall.SetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(8496), Product.ProductDescription.Name);
                            productUninstall.SetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(8522), exePath);
                            productUninstall.SetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(8556), exePath + je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(8590));
                            if (!string.IsNullOrEmpty(Product.ProductDescription.Name))
                                productUninstall.SetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(8642), Product.ProductDescription.Version);
                            if (!string.IsNullOrEmpty(Product.ProductDescription.Manufacturer))
                                productUninstall.SetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(8674), Product.ProductDescription.Manufacturer);
                            // Only null is skipped, so an empty icon name still writes exePath
                            // plus the separator string.
                            if (Product.ProductDescription.UninstallIconName != null)
                                productUninstall.SetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(8696), exePath + je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(880) + Product.ProductDescription.UninstallIconName);
                            // Skipped values are not cleared here. They are absent only because
                            // the earlier DeleteSubKey removed the whole subkey; if that deletion
                            // failed, older values stay.
                            if (!string.IsNullOrEmpty(Product.ProductDescription.HelpLink))
                                productUninstall.SetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(8722), Product.ProductDescription.HelpLink);
                            if (!string.IsNullOrEmpty(Product.ProductDescription.URLInfoAbout))
                                productUninstall.SetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(8742), Product.ProductDescription.URLInfoAbout);
                            if (!string.IsNullOrEmpty(Product.ProductDescription.URLUpdateInfo))
                                productUninstall.SetValue(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(8770), Product.ProductDescription.URLUpdateInfo);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Callers receive false instead of an exception; the message goes to both the log
                // and the processor.
                Logger.Write(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(1922) + this.Name + je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(1960) + ex.Message, Logger.MessageStatus.Error);
                Processor.InstallProcessError($"{je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(8800)}{ex.Message}");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Deletions share one try, so if the first fails the second is skipped.
        /// </summary>
        public override void Undo()
        {
            try
            {
                // If the manufacturer key is missing, OpenSubKey returns null and the call below
                // throws into the catch. The manufacturer key itself stays even when it is left
                // empty.
                using (RegistryKey lRegistryCompany = Registry.CurrentUser.OpenSubKey(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(3190) + this.Product.ProductDescription.Manufacturer, true))
                {
                    lRegistryCompany.DeleteSubKeyTree(this.Product.ProductDescription.Name);
                }
                using (RegistryKey privateUninstallprg = Registry.CurrentUser.OpenSubKey(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(8234), true))
                    privateUninstallprg.DeleteSubKey(this.Product.ProductDescription.Name);
            }
            catch (Exception ex)
            {
                Logger.Write(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(1922) + this.Name + je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(1960) + ex.Message, Logger.MessageStatus.Error);
            }
            // Runs after the catch, so progress is reported whether or not the deletions
            // succeeded.
            Processor.ReportProgress(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(8870), StartPercent);
        }
    }
}
