using System;

namespace InstInterface.InstallerActions
{
    /// <summary>
    /// Step that runs the given function; nothing to undo.
    /// </summary>
    public class CustomAction : InstallerAction
    {
        public string CustomName { get; set; }

        public Func<bool> DoFunc { get; set; }

        public override string Name
        {
            get { return CustomName; }
        }

        public override bool Do()
        {
            return DoFunc();
        }

        public override void Undo()
        {
        }
    }
}
