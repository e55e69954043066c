namespace InstInterface.InstallerActions
{
    /// <summary>
    /// Base class of the all installer actions
    /// </summary>
    public abstract class InstallerAction
    {
        /// <summary>
        /// Gets the caption of the action
        /// </summary>
        public abstract string Name { get; }

        /// <summary>
        /// Perform the action
        /// </summary>
        public abstract bool Do();

        /// <summary>
        /// Avoids the action, performed early
        /// </summary>
        public abstract void Undo();

        /// <summary>
        /// Processor which is performing the action
        /// </summary>
        public virtual IProductInstallInstructionProcessor Processor { get; set; }

        /// <summary>
        /// Instruction which is performing the action
        /// </summary>
        public virtual IProductInstallInstruction Product { get; set; }

        /// <summary>
        /// Percent value which corresponds to the start of the action
        /// </summary>
        public int StartPercent { get; set; }

        /// <summary>
        /// Percent value which corresponds to the finish of the action
        /// </summary>
        public int EndPercent { get; set; }
    }
}
