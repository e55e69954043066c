/*
 * An undoable installer step that writes bytes to a file: Do saves FileContent to SavePath and
 * logs and reports any failure, and Undo deletes that file.
 */
using System;
namespace InstInterface.InstallerActions
{
    public class SaveFileAction : InstallerAction
    {
        public override string Name
        {
            get
            {
                return "ドърבתоa3";
            }
        }

        private string savePath;
        public string SavePath
        {
            get
            {
                return savePath;
            }
            set
            {
                savePath = value;
            }
        }

        private byte[] fileContent;
        public byte[] FileContent
        {
            get
            {
                return fileContent;
            }
            set
            {
                fileContent = value;
            }
        }

        public override bool Do()
        {
            try
            {
                // WriteAllBytes creates or overwrites the file at SavePath, so SavePath and
                // FileContent must be set before Do runs.
                System.IO.File.WriteAllBytes(SavePath, FileContent);
                return true;
            }
            catch (Exception e)
            {
                Logger.Write(string.Format("ܔٕؖע۽\u0603", Name, e.Message), Logger.MessageStatus.Error);
                // Without a Processor the failure is only written to the log, and Do still returns
                // false.
                if (Processor != null)
                {
                    Processor.InstallProcessError(string.Format("ܔٕؖע۽\u0603", Name, e.Message));
                }
                return false;
            }
        }

        public override void Undo()
        {
            try
            {
                // Errors from deleting are ignored, so Undo never throws.
                System.IO.File.Delete(SavePath);
            }
            catch (Exception)
            {
            }
        }
    }
}
