/*
 * Removes a product's entries from two keys under the current user's registry hive and keeps
 * snapshots so Undo can put them back. Do opens a manufacturer key and then an uninstall key,
 * records each with RegistryUtilities.DumpKey before deleting the product's subkey, and Undo
 * passes every recorded dump to RestoreKey. Failures are logged as warnings, and Do still returns
 * true.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace InstInterface.InstallerActions
{
    /// <summary>
    /// The action removing product's Licensing information from registry
    /// </summary>
    public class UnregisterProductAction : InstallerAction
    {
        /// <summary>
        /// Name of this action
        /// </summary>
        public override string Name
        {
            get { return je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(9068); }
        }
        /// <summary>
        /// List of deleted registry keys
        /// <seealso cref="RegistryUtilities.RegKeyDump "/>        
        /// </summary>
        private List<RegistryUtilities.RegKeyDump> deletedKeys = new List<RegistryUtilities.RegKeyDump>();

        /// <summary>
        /// Perform
        /// </summary>
        /// <returns>Statues</returns>
        public override bool Do()
        {
            // Cleared first so that Undo restores only what this run captured.
            deletedKeys.Clear();

            try
            {
                // The path is a fixed prefix joined directly to the manufacturer name, with no
                // separator added between them.
                string companyKeyPath = je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(3190) + this.Product.ProductDescription.Manufacturer;

                // OpenSubKey returns null for a missing key. Any exception here ends the whole try
                // block, so the uninstall key is left untouched if this part fails.
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(companyKeyPath, true))
                {
                    // The dump is taken before the deletion, so it holds the state that Undo
                    // restores.
                    deletedKeys.Add(RegistryUtilities.DumpKey(key));
                    key.DeleteSubKeyTree(this.Product.ProductDescription.Name);
                }

                using (RegistryKey uninstallKey = Registry.CurrentUser.OpenSubKey(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(8234), true))
                {
                    deletedKeys.Add(RegistryUtilities.DumpKey(uninstallKey));
                    // Unlike DeleteSubKeyTree, DeleteSubKey throws if the product key has subkeys
                    // of its own.
                    uninstallKey.DeleteSubKey(this.Product.ProductDescription.Name);
                }
            }
            catch (Exception ex)
            {
                Logger.Write(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(1922) + this.Name + je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(1960) + ex.Message, Logger.MessageStatus.Warning);
            }

            // Progress is reported at StartPercent rather than EndPercent.
            this.Processor.ReportProgress(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(9068), this.StartPercent);
            return true;
        }

        /// <summary>
        /// <inheritdoc cref="InstallerAction.Undo"/>
        /// </summary>
        public override void Undo()
        {
            try
            {
                foreach (var key in deletedKeys)
                {
                    // The try sits outside the loop, so one failed restore skips all later dumps.
                    // Each restored key is closed at once.
                    RegistryUtilities.RestoreKey(key).Close();
                }
            }
            catch (Exception ex)
            {
                Logger.Write(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(1922) + this.Name + je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(1960) + ex.Message, Logger.MessageStatus.Warning);
            }
        }
    }
}
