using System.Collections.Generic;
using InstInterface.Requirements;

namespace InstInterface
{
    /// <summary>
    /// Product install instruction as the installer host and the actions see it.
    /// </summary>
    public interface IProductInstallInstruction
    {
        ProductDescription ProductDescription { get; }
        IProductInstallInstructionProcessor InstructionProcessor { get; set; }
        ProductInstructionStatusEnum Status { get; set; }
        List<ProductRequirement> GetRequirements();
        void DoActions();
        void RollbackActions();
    }

    /// <summary>
    /// The host that runs an instruction: shows progress and errors, holds the install folder.
    /// </summary>
    public interface IProductInstallInstructionProcessor
    {
        string InstallPath { get; set; }
        bool IsAbortedByUser { get; }
        void ReportProgress(string message, int percent);
        void InstallProcessError(string message);
        void InstallProcessDone(bool success);
    }

    public enum ProductInstructionStatusEnum
    {
        Install = 0,
        Uninstall = 1,
        Update = 2
    }

    /// <summary>
    /// Licence file of a product
    /// </summary>
    public interface ILicense
    {
        string Name { get; set; }
        ProductDescription Product { get; set; }
        byte[] Content { get; set; }
    }

    /// <summary>
    /// Process to start after the instruction has run
    /// </summary>
    public class RunAfterProcessDesc
    {
    }
}
