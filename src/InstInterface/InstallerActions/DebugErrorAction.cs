/*
 * An installer action that always fails: Do reports a fixed error message to the Processor and
 * returns false, and Undo does nothing.
 */
namespace InstInterface.InstallerActions
{
    public class DebugErrorAction : InstallerAction
    {
        public override string Name
        {
            get
            {
                return "涂强廜啉廣≰逯";
            }
        }

        public override bool Do()
        {
            Processor.InstallProcessError("涂强廜啉廣≰逯");
            return false;
        }

        public override void Undo()
        {
        }
    }
}
