/*
 * Runs a list of child installer actions in order as one action and reverses them on undo. Do
 * hands each child this action's Processor and Product, rescales the child's progress range into
 * its own, and stops at the first child that fails, throws or meets a user abort. The actionNumber
 * field records how far Do got, and Undo relies on it to know where to start rolling back.
 */
using System;
using System.Collections.Generic;

namespace InstInterface.InstallerActions
{
    public class CompositeAction: InstallerAction
    {
        /// <summary>
        /// Index of the child being run; it stays on the failing child after a failure and equals
        /// the count after full success.
        /// </summary>
        protected int actionNumber;
        protected List<InstallerAction> actions = new List<InstallerAction>();
        private string customName;
        public override string Name
        {
            get
            {
                // Falls back to a fixed label while CustomName is null.
                return CustomName ?? "COMPOSITE ACTION";
            }
        }
        public string CustomName
        {
            get
            {
                return customName;
            }
            set
            {
                customName = value;
            }
        }
        public List<InstallerAction> Actions
        {
            get
            {
                return actions;
            }
        }
        public override bool Do()
        {
            Logger.Write(string.Format(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(2278), Name));
            actionNumber = 0;
            while (actionNumber < actions.Count)
            {
                // Checked before each child, so an abort returns false without logging or
                // reporting an error.
                if (Processor != null && Processor.IsAbortedByUser)
                    return false;
                actions[actionNumber].Processor = Processor;
                actions[actionNumber].Product = Product;
                // The child's own StartPercent is read as a percentage of this action's range,
                // e.g. range 20..60 and child StartPercent 50 give 20 + (int)(40 * 50 / 100.0) =
                // 40.
                actions[actionNumber].StartPercent = StartPercent + (int)((EndPercent - StartPercent) * actions[actionNumber].StartPercent / 100.0);
                // A child ends where the next child's unmapped StartPercent maps to, and the last
                // child ends at EndPercent.
                actions[actionNumber].EndPercent = actionNumber < actions.Count - 1 ? StartPercent + (int)((EndPercent - StartPercent) * actions[actionNumber + 1].StartPercent / 100.0) : EndPercent;
                try
                {
                    Logger.Write(string.Format(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(2342), actions[actionNumber].Name));
                    bool result = actions[actionNumber].Do();
                    Logger.Write(string.Format(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(2406), actions[actionNumber].Name, result));
                    // A false result is turned into an exception so it takes the same logging and
                    // error-reporting path as a thrown one.
                    if (!result)
                        throw new Exception(string.Format(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(2478), actions[actionNumber]));
                }
                catch (Exception e)
                {
                    Logger.Write(string.Concat(new object[] { je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(1922), Name, je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(1960), e.GetType(), je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(2560), e.Message }), Logger.MessageStatus.Error);
                    Processor.InstallProcessError(string.Concat(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(2566), e.Message));
                    return false;
                }
                actionNumber ++;
            }
            Logger.Write(string.Format(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(2610), Name));
            return true;
        }
        public override void Undo()
        {
            // After full success this starts at the last child; after a failure it starts at the
            // failing child, so that child is undone too.
            int i = actions != null && actionNumber >= actions.Count ? actions.Count - 1 : actionNumber;

            while (i >= 0)
            {
                try
                {
                    Logger.Write(string.Format(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(2672), actions[i].Name));
                    actions[i].Undo();
                    Logger.Write(string.Format(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(2744), actions[i].Name));
                }
                catch (Exception e)
                {
                    Logger.Write(string.Format(je96NnRXDFM06oxK2n.da8dlKupEfgP1XXOpJ.lHMSPqtidu(2810), Name, e.Message), Logger.MessageStatus.Error);
                }
                i --;
            }
        }
    }
}
