/*
 * Runs the installer from the console. Main builds a ConsoleProcessor holding the install folder
 * and ties Ctrl+C to its abort flag. Run finds the selected product's instruction by loading every
 * DLL beside the program, checks the requirements in order, and then runs the actions in install
 * or uninstall mode. The processor is the only channel from the actions back to the host.
 * Succeeded changes only through InstallProcessDone, so Run's result depends on an action
 * reporting completion.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using InstInterface;
using InstInterface.Requirements;

namespace InstHost
{
    /// <summary>
    /// Installer host: runs the instruction of the product selected in AppSettings.xml, found in the
    /// plug-in assemblies beside the program. The install folder is the first argument.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // With no argument, the install folder falls back to whatever Utils.ProgramFilesx86
            // returns.
            var processor = new ConsoleProcessor { InstallPath = args.Length > 0 ? args[0] : Utils.ProgramFilesx86() };
            // Cancelling the event keeps the process alive, so the run can read IsAbortedByUser
            // and wind down instead of being killed partway through a step.
            Console.CancelKeyPress += (sender, e) => { e.Cancel = true; processor.IsAbortedByUser = true; };
            // The exit code is 0 on success and 1 otherwise, including when the product or a
            // requirement is missing.
            return Run(AppSettings.Instance, processor) ? 0 : 1;
        }

        /// <summary>
        /// Checks the requirements, then installs or uninstalls; a failed run is rolled back.
        /// </summary>
        public static bool Run(AppSettings settings, ConsoleProcessor processor)
        {
            // Plug-ins are searched for in the host's own folder, not in the install path.
            IProductInstallInstruction instruction = FindInstruction(AppDomain.CurrentDomain.BaseDirectory, settings.DefaultSelected);
            if (instruction == null)
            {
                Console.WriteLine("Продукт не найден: " + settings.DefaultSelected);
                return false;
            }

            // Must be set before DoActions, because the actions report progress and their final
            // result through this processor.
            instruction.InstructionProcessor = processor;
            foreach (ProductRequirement requirement in instruction.GetRequirements())
            {
                // Define evaluates the requirement, and only after it are IsWarning and
                // IsAvailable read. Warnings are printed and the run goes on, but the first
                // unavailable requirement ends the run before any action.
                requirement.Define();
                if (requirement.IsWarning)
                    Console.WriteLine("Предупреждение: " + requirement.WarningText);
                if (!requirement.IsAvailable)
                {
                    Console.WriteLine("Требование не выполнено: " + requirement.Name);
                    return false;
                }
            }

            // An uninstaller folder written by CreateUninstallerAction has Uninstall set to True,
            // which selects the uninstall status here.
            instruction.Status = settings.Uninstall ? ProductInstructionStatusEnum.Uninstall : ProductInstructionStatusEnum.Install;
            instruction.DoActions();
            // If no action calls InstallProcessDone, Succeeded keeps its default false and the run
            // is rolled back.
            if (!processor.Succeeded)
                instruction.RollbackActions();
            return processor.Succeeded;
        }

        /// <summary>
        /// The instruction whose product name is the given one, from the assemblies in the folder.
        /// </summary>
        public static IProductInstallInstruction FindInstruction(string folder, string productName)
        {
            // Only the top-level *.dll files are searched. The first matching type in file-listing
            // order wins, so two plug-ins with the same product name resolve to whichever is
            // listed first.
            foreach (string file in Directory.GetFiles(folder, "*.dll"))
            {
                Type[] types;
                try
                {
                    // GetTypes throws when a type in the assembly can't be loaded. Such an
                    // assembly is logged as a warning and skipped, and the search goes on.
                    types = Assembly.LoadFrom(file).GetTypes();
                }
                catch (Exception ex)
                {
                    Logger.Write("InstHost: " + file + ": " + ex.Message, Logger.MessageStatus.Warning);
                    continue;
                }

                foreach (Type type in types)
                {
                    // GetConstructor(Type.EmptyTypes) finds only a public parameterless
                    // constructor, which Activator.CreateInstance(type) needs.
                    if (type.IsAbstract || !typeof(IProductInstallInstruction).IsAssignableFrom(type) || type.GetConstructor(Type.EmptyTypes) == null)
                        continue;
                    // Every candidate is constructed just to read its Name, so constructors run
                    // even for products that aren't selected.
                    var instruction = (IProductInstallInstruction)Activator.CreateInstance(type);
                    if (instruction.ProductDescription.Name == productName)
                        return instruction;
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Prints progress and errors; Ctrl+C asks the running actions to stop.
    /// </summary>
    public class ConsoleProcessor : IProductInstallInstructionProcessor
    {
        public string InstallPath { get; set; }
        public bool IsAbortedByUser { get; set; }
        /// <summary>
        /// The setter is private, so only InstallProcessDone can change this value.
        /// </summary>
        public bool Succeeded { get; private set; }

        public void ReportProgress(string message, int percent)
        {
            // {0,3} right-aligns the percent in three characters, so 5 prints as "[  5%]".
            Console.WriteLine("[{0,3}%] {1}", percent, message);
        }

        public void InstallProcessError(string message)
        {
            Console.WriteLine("Ошибка: " + message);
        }

        public void InstallProcessDone(bool success)
        {
            Succeeded = success;
            Console.WriteLine(success ? "Готово." : "Не выполнено.");
        }
    }
}
