/*
 * Base for products that install by unpacking a single archive into a folder named after the
 * product under InstructionProcessor.InstallPath. Subclasses supply the protected fields: archive,
 * uninstaller DLL and shortcut settings. The overrides turn these into fixed action lists for the
 * base class. Install runs register, extract and create-uninstaller; uninstall runs list-files,
 * remove-files and unregister; update has no steps. StartPercent marks where each action begins on
 * the progress scale, which is 0, 10 and 90 in both sequences.
 */
using System.Collections.Generic;
using InstInterface.InstallerActions;

namespace InstInterface
{
    public abstract class SimpleInstallInstruction:ProductInstallInstructionBase
    {
        protected string SourceArchiveName;
        protected string SelfDllName;

        /// <summary>
        /// Both is 3, the sum of the other two values, but GetShortcuts compares with == rather
        /// than testing bits.
        /// </summary>
        public enum NeededShortcutsEnum
        {
            None =0,
            Desctop = 1,
            ProgramsMenu = 2,
            Both = 3
        }

        protected NeededShortcutsEnum NeededShortcuts;
        protected string ShortcutName;
        protected string ShortcutIconFile;
        protected string ShortcutTargetFile;


        protected override List<InstallerAction> InstallActions()
        {
            var internalActions = new List<InstallerAction>();
            var registerAction = new RegisterProductAction { StartPercent = 0 };
            // With InstallPath "C:\Apps" and product "Editor", files are extracted to
            // "C:\Apps\Editor\".
            var decompAction = new ExtractFilesAction { StartPercent = 10, NeedRegister = true, ArchivePath = SourceArchiveName, TargetDir = InstructionProcessor.InstallPath + @"\" + ProductDescription.Name + @"\" };
            var uninstallEntryAction = new CreateUninstallerAction { StartPercent = 90, UninstallDllName = SelfDllName };

            internalActions.Add(registerAction);
            internalActions.Add(decompAction);
            internalActions.Add(uninstallEntryAction);

            return internalActions;
        }

        protected override List<InstallerAction> UninstallActions()
        {
            var internalActions = new List<InstallerAction>();
            var getFilesAction = new GetFileListAction { StartPercent = 0 };
            // PathList is read here, before any action runs, so removal depends on the listing
            // action filling that same object rather than assigning a new one.
            var removeFilesAction = new RemoveFilesAction { StartPercent = 10, PathList = getFilesAction.PathList };
            var unregisterAction = new UnregisterProductAction { StartPercent = 90 };


            internalActions.Add(getFilesAction);
            internalActions.Add(removeFilesAction);
            internalActions.Add(unregisterAction);

            return internalActions;
        }

        /// <summary>
        /// A null or empty ShortcutName falls back to the product name. The icon and target files
        /// are relative to the product folder, so with target "run.exe" the path becomes
        /// "C:\Apps\Editor\run.exe".
        /// </summary>
        protected override List<ProductShortcut> GetShortcuts()
        {
            var result = new List<ProductShortcut>();
            if (NeededShortcuts == NeededShortcutsEnum.Both || NeededShortcuts == NeededShortcutsEnum.Desctop)
            {
                var forDesctop = new ProductShortcut
                {
                    Destination = ShortcutDestinationEnum.Desktop,
                    Name = string.IsNullOrEmpty(ShortcutName) ? ProductDescription.Name : ShortcutName,
                    IconLocation = InstructionProcessor.InstallPath + @"\" + ProductDescription.Name + @"\" + ShortcutIconFile,
                    TargetPath = InstructionProcessor.InstallPath + @"\" + ProductDescription.Name + @"\" + ShortcutTargetFile
                };

                result.Add(forDesctop);
            }

            if (NeededShortcuts == NeededShortcutsEnum.Both || NeededShortcuts == NeededShortcutsEnum.ProgramsMenu)
            {
                var forProgram = new ProductShortcut
                {
                    Destination = ShortcutDestinationEnum.ProgramsMenu,
                    Name = string.IsNullOrEmpty(ShortcutName) ? ProductDescription.Name : ShortcutName,
                    IconLocation = InstructionProcessor.InstallPath + @"\" + ProductDescription.Name + @"\" + ShortcutIconFile,
                    TargetPath = InstructionProcessor.InstallPath + @"\" + ProductDescription.Name + @"\" + ShortcutTargetFile
                };

                result.Add(forProgram);
            }

            return result;
        }

        /// <summary>
        /// Returns an empty list, so an update performs no actions.
        /// </summary>
        protected override List<InstallerAction> UpdateActions()
        {
            var internalActions = new List<InstallerAction>();

            return internalActions;
        }
    }
}
