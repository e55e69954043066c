/*
 * Sets up the example product for the SimpleInstallInstruction base. The constructor fills in the
 * archive, library, shortcut and uninstall settings that the base's install steps read.
 * InstallActions then adds shortcut creation after the base's own steps. The product description
 * is fixed when the instance is built. Hosts match the product by its Name, and the registry
 * lookups build their key paths from its Manufacturer and Name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using InstInterface;
using InstInterface.InstallerActions;
using InstInterface.Requirements;

namespace ExampleProduct
{
    /// <summary>
    /// Example product: unpacks ExampleProduct.zip and puts a desktop shortcut to its readme.
    /// </summary>
    public class ExampleProductInstruction : SimpleInstallInstruction
    {
        /// <summary>
        /// Built once per instance. Its Name must equal the host's DefaultSelected setting for
        /// FindInstruction to return this instruction.
        /// </summary>
        private readonly ProductDescription description = new ProductDescription
        {
            Name = "ExampleProduct",
            Manufacturer = "ExampleMaker",
            TypeID = "1",
            Version = "1.0",
            Locale = "ru-RU",
            BuildDate = new DateTime(2026, 1, 1)
        };

        public ExampleProductInstruction()
        {
            // The path is resolved against the running program's folder, not the current
            // directory, so the zip has to sit beside the host executable.
            SourceArchiveName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ExampleProduct.zip");
            SelfDllName = "ExampleProduct.dll";
            NeededShortcuts = NeededShortcutsEnum.Desctop;
            ShortcutTargetFile = "readme.txt";
            UninstallIsDeleteFromProgramFiles = true;
        }

        public override ProductDescription ProductDescription
        {
            get { return description; }
        }

        public override string ProductAppDataPath
        {
            get { return ""; }
        }

        public override List<ProductRequirement> GetRequirements()
        {
            return new List<ProductRequirement>
            {
                new MinOSVersionRequirement { Version = MinOSVersionRequirement.OSNamesEnum.WindowsXP },
                new BitGuardWarningRequirement()
            };
        }

        protected override List<InstallerAction> InstallActions()
        {
            List<InstallerAction> actions = base.InstallActions();
            // StartPercent 95 puts the shortcut step near the end of the progress scale, after
            // everything the base list does.
            actions.Add(new CreateShortcutsAction { StartPercent = 95, ShortcutsForCreate = ProductShortcuts });
            return actions;
        }

        public override RunAfterProcessDesc GetRunAfterProcess()
        {
            // No process is described to run after the install finishes.
            return null;
        }
    }
}
