/*
 * Drives the install, uninstall or update of one product: subclasses supply the action lists,
 * shortcuts, requirements and product description, and this base runs them. DoActions uses Status
 * to choose an action list, runs the actions in order and gives each a progress range. On a
 * failure it reports the error to the processor and stops. After a successful run, uninstall
 * deletes folders as the two flags ask, while install and update run PostActions on a separate
 * thread under a time limit. RollbackActions shares actionNumber with DoActions and undoes actions
 * from that index back to the first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using InstInterface.InstallerActions;
using InstInterface.Requirements;

namespace InstInterface
{
    public abstract class ProductInstallInstructionBase : IProductInstallInstruction, IComparable
    {
        /// <summary>
        /// Index of the action DoActions is running. After a failure it stays on the failing
        /// action, so RollbackActions starts there and undoes that action too.
        /// </summary>
        protected int actionNumber;
        protected int percens;
        /// <summary>
        /// Rebuilt by InitActions on each run from the list that matches Status.
        /// </summary>
        protected List<InstallerAction> actions;
        /// <summary>
        /// Filled from GetShortcuts on install and update. InitActions adds to this list and never
        /// clears it.
        /// </summary>
        protected List<ProductShortcut> shortcuts;
        protected List<ILicense> licenses;
        protected Dictionary<string, string> customParams;
        /// <summary>
        /// Every run method calls this without a null check, so it must be set before DoActions or
        /// RollbackActions.
        /// </summary>
        private IProductInstallInstructionProcessor processor;
        private bool deleteFromProgramFiles;
        private bool deleteFromAppData;

        protected ProductInstallInstructionBase()
        {
            actions = new List<InstallerAction>();
            shortcuts = new List<ProductShortcut>();
            licenses = new List<ILicense>();
            customParams = new Dictionary<string, string>();
        }

        public abstract ProductDescription ProductDescription { get; }
        public abstract string ProductAppDataPath { get; }
        public abstract List<ProductRequirement> GetRequirements();
        protected abstract List<InstallerAction> InstallActions();
        protected abstract List<InstallerAction> UninstallActions();
        protected abstract List<InstallerAction> UpdateActions();
        protected abstract List<ProductShortcut> GetShortcuts();
        public abstract RunAfterProcessDesc GetRunAfterProcess();

        public IProductInstallInstructionProcessor InstructionProcessor
        {
            get { return processor; }
            set { processor = value; }
        }

        public List<ILicense> Licenses
        {
            get { return licenses; }
        }

        public bool UninstallIsDeleteFromProgramFiles
        {
            get { return deleteFromProgramFiles; }
            set { deleteFromProgramFiles = value; }
        }

        public bool UninstallIsDeleteFromAppData
        {
            get { return deleteFromAppData; }
            set { deleteFromAppData = value; }
        }

        public List<ProductShortcut> ProductShortcuts
        {
            get { return shortcuts; }
        }

        public ProductInstructionStatusEnum Status { get; set; }

        /// <summary>
        /// Blank names are ignored. A repeated name overwrites the earlier value, so the last call
        /// wins.
        /// </summary>
        public void AddCustomParam(string name, string value)
        {
            if (string.IsNullOrWhiteSpace(name))
                return;

            if (customParams.ContainsKey(name))
                customParams[name] = value;
            else
                customParams.Add(name, value);
        }

        /// <summary>
        /// Returns null both for a blank or unknown name and for a name whose stored value is null,
        /// so callers cannot tell these cases apart.
        /// </summary>
        public string GetCustomParam(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
                return null;

            if (!customParams.ContainsKey(name))
                return null;

            return customParams[name];
        }

        public virtual void DoCustomOperations()
        {
        
        }

        /// <summary>
        /// Returns false only when the update's file-list lookup fails. Install and uninstall
        /// always return true, and so does a Status outside the three cases, which leaves the
        /// action list empty.
        /// </summary>
        protected virtual bool InitActions()
        {
            actions.Clear();

            switch (Status)
            {
                case ProductInstructionStatusEnum.Install:
                    actions.AddRange(InstallActions());
                    shortcuts.AddRange(GetShortcuts());
                    break;
                case ProductInstructionStatusEnum.Uninstall:
                    actions.AddRange(UninstallActions());
                    break;
                case ProductInstructionStatusEnum.Update:
                    // Update first finds where the product is installed and stores that in
                    // InstallPath, so the path is already set when UpdateActions builds the list
                    // and when any update action runs.
                    var getFileListAction = new GetFileListAction();
                    getFileListAction.Product = this;
                    getFileListAction.Processor = InstructionProcessor;
                    // A failed lookup has reported its error, and the update stops there.
                    if (!getFileListAction.Do())
                        return false;

                    InstructionProcessor.InstallPath = getFileListAction.InstallDir;

                    actions.AddRange(UpdateActions());
                    shortcuts.AddRange(GetShortcuts());
                    break;
            }
            return true;
        }

        /// <summary>
        /// Методы, выполняемые при вызове UseInstructionForInstall.
        /// </summary>
        public virtual void DoActions()
        {            
            InstructionProcessor.ReportProgress(Localization.InitInst, 0);

            // On failure this returns without calling InstallProcessDone.
            if (!InitActions())
                return;

            actionNumber = 0;

            while (actionNumber < actions.Count)
            {
                actions[actionNumber].Processor = InstructionProcessor;
                actions[actionNumber].Product = this;

                // Each action ends where the next one starts, and the last ends at 100. For
                // example, StartPercents 0, 30 and 70 give EndPercents 30, 70 and 100.
                actions[actionNumber].EndPercent = actionNumber < actions.Count - 1 ? actions[actionNumber + 1].StartPercent : 100;

                try
                {
                    Logger.Write(string.Format(Localization.PerformAction, actions[actionNumber].Name));

                    bool result = actions[actionNumber].Do();
                    
                    Logger.Write(string.Format(Localization.DoActioDone, actions[actionNumber].Name, result));

                    // A false result stops the run without incrementing actionNumber. The report
                    // says the user aborted if the processor's IsAbortedByUser flag is set, and
                    // otherwise names the failing action.
                    if (!result)
                    {
                        if (InstructionProcessor.IsAbortedByUser)
                            InstructionProcessor.InstallProcessError(Localization.AbortedByUser);
                        else
                            InstructionProcessor.InstallProcessError(string.Format(Localization.ErrorOccured, actions[actionNumber].Name));

                        return;
                    }
                }
                catch (Exception ex)
                {
                    // An exception also stops the run with actionNumber left on the throwing
                    // action. Its message is appended to the localized text instead of formatted
                    // into it.
                    InstructionProcessor.InstallProcessError(Localization.ErrorOccured + ex.Message);
                    return;
                }

                actionNumber++;
            }

            // Uninstall deletes its folders on this thread, and no time limit applies.
            if (Status == ProductInstructionStatusEnum.Uninstall)
            {
                UninstallPostActions();
            }
            else
            {
                InstructionProcessor.ReportProgress(Localization.CleanTemp, 100);

                try
                {
                    // PostActions runs on its own thread so this loop can cap how long it takes.
                    Thread postActionsThread = new Thread(new ThreadStart(PostActions));
                    postActionsThread.Start();

                    int waitSeconds = 0;

                    // Polls once a second while the thread lives, also while it sleeps or waits.
                    // After about 61 seconds the thread is aborted and the timeout is reported.
                    while (postActionsThread.IsAlive)
                    {
                        Thread.Sleep(1000);
                        waitSeconds++;

                        if (waitSeconds > 60)
                        {
                            postActionsThread.Abort();
                            InstructionProcessor.ReportProgress(Localization.PostActionsTimeout, 100);
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors from starting or aborting the thread are reported only as progress
                    // text, so the run still ends with InstallProcessDone(true).
                    InstructionProcessor.ReportProgress(Localization.PostActionsError + ex.Message, 100);
                }

                InstructionProcessor.ReportProgress(Localization.Cleanup, 100);
            }

            InstructionProcessor.ReportProgress(Localization.FinishInstall, 100);

            Thread.Sleep(1000);

            // A run that reaches this line reports success. Every failure path returned earlier.
            InstructionProcessor.InstallProcessDone(true);
        }

        /// <summary>
        /// Методы, выполняемые при проваленной установке.
        /// </summary>
        public virtual void RollbackActions()
        {
            // Walks down from the current index to 0. A failure at index 2 undoes actions 2, 1 and
            // 0 in that order. An exception from one Undo, or from an empty list, is logged as a
            // warning and the walk continues.
            int lastDoneActionNumber = actionNumber;

            while (lastDoneActionNumber >= 0)
            {
                try
                {
                    Logger.Write(string.Format(Localization.UndoAction, actions[lastDoneActionNumber].Name));
                    actions[lastDoneActionNumber].Undo();
                }
                catch (Exception ex)
                {
                    Logger.Write(Localization.ErrorOccured + ex.Message, Logger.MessageStatus.Warning);
                }

                lastDoneActionNumber--;
            }

            InstructionProcessor.ReportProgress(Localization.UndoActions, 0);

            Thread.Sleep(1000);

            InstructionProcessor.InstallProcessDone(false);
        }

        public virtual void PostActions()
        {
        }

        /// <summary>
        /// The two deletions do not depend on each other. A failure in one is logged as a warning
        /// and does not stop the other.
        /// </summary>
        public void UninstallPostActions()
        {
            Logger.Write(Localization.DeleteFromProgramFilesCheck + UninstallIsDeleteFromProgramFiles);

            if (UninstallIsDeleteFromProgramFiles)
            {
                try
                {
                    // The program folder is InstallPath joined with the product name, and it is
                    // deleted with everything inside it.
                    string path = Path.Combine(InstructionProcessor.InstallPath, ProductDescription.Name);

                    Directory.Delete(path, true);

                    Logger.Write(Localization.DeleteFromProgramFilesDone);
                }
                catch (Exception ex)
                {
                    Logger.Write(Localization.DeleteFromProgramFilesError + ex.Message, Logger.MessageStatus.Warning);
                }
            }

            Logger.Write(Localization.DeleteFromApplicationDataCheck + UninstallIsDeleteFromAppData);

            if (UninstallIsDeleteFromAppData)
            {
                try
                {
                    Logger.Write(Localization.DeleteFromApplicationData + ProductAppDataPath);

                    string dir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

                    // A blank path is skipped because Path.Combine would then return the
                    // ApplicationData folder itself, and the recursive delete would remove all of
                    // it.
                    if (!string.IsNullOrWhiteSpace(ProductAppDataPath))
                    {
                        string path = Path.Combine(dir, ProductAppDataPath);

                        Directory.Delete(path, true);

                        Logger.Write(Localization.DeleteFromApplicationDataDone);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Write(Localization.DeleteFromApplicationDataError + ex.Message, Logger.MessageStatus.Warning);
                }
            }
        }

        /// <summary>
        /// Orders instructions by their product's TypeID. Any other object, including null, returns
        /// -1, so this instruction sorts before it.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (!(obj is IProductInstallInstruction))
                return -1;

            IProductInstallInstruction product = (IProductInstallInstruction)obj;

            return this.ProductDescription.TypeID.CompareTo(product.ProductDescription.TypeID);
        }


    }

}
