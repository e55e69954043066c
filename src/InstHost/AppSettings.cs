using System;
using System.IO;
using System.Xml;

namespace InstHost
{
    /// <summary>
    /// Configuration
    /// </summary>
    public class AppSettings
    {
        /// <summary>
        /// Default path to configuration file
        /// </summary>
        protected static string defaultPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AppSettings.xml");

        /// <summary>
        /// An instance
        /// </summary>
        protected static AppSettings instance;

        /// <summary>
        /// Should-be uninstelled product
        /// </summary>
        public bool Uninstall { get; set; }

        /// <summary>
        /// Selected product
        /// </summary>
        public string DefaultSelected { get; set; }

        /// <summary>
        /// An instance
        /// </summary>
        public static AppSettings Instance
        {
            get
            {
                // Not thread-safe: two threads can each create an instance, each reading the file
                // once.
                if (instance == null)
                {
                    instance = new AppSettings();
                }
                return instance;
            }
        }

        /// <summary>
        /// Class constructor
        /// </summary>
        public AppSettings()
        {
            try
            {
                Uninstall = false;
                DefaultSelected = "";
                // Defaults are set first so a missing or unreadable file still leaves a usable
                // instance; Load swallows its own errors.
                Load();
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// Loads the configuration from a default path
        /// </summary>
        public void Load()
        {
            // The default file sits in the application base directory, not a per-user location.
            Load(defaultPath);
        }

        /// <summary>
        /// Loads the configuration from the specified path
        /// </summary>
        /// <param name="path">Path to configuration file</param>
        public void Load(string path)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(path);
   
                if (doc.DocumentElement != null)
                {
                    foreach (XmlNode node in doc.DocumentElement.ChildNodes)
                    {
                        if (node.Name == "DefaultSelected")
                        {
                            // Takes the last matching element's text as is; an empty element
                            // leaves an empty selection.
                            DefaultSelected = node.InnerText;
                            continue;
                        }
                        if (node.Name == "Uninstall")
                        {
                            // Accepts only "True"/"False" in any case; any other text throws, and
                            // the catch below stops the loop, so elements after it are not read.
                            Uninstall = bool.Parse(node.InnerText);
                            continue;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Saves the configuration to the default path
        /// </summary>
        public bool Save()
        {
            return Save(defaultPath);
        }

        /// <summary>
        /// Saves the configuration to the specified path
        /// </summary>
        /// <param name="path">Path to configuration file</param>
        public bool Save(string path)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                // Always rebuilds the file from scratch, so any other elements in an existing file
                // are lost.
                doc.LoadXml("<Config></Config>");

                XmlNode node = doc.CreateElement("Uninstall");
                // Writes "True" or "False", the form bool.Parse in Load accepts back.
                node.InnerText = Uninstall.ToString();
                if (doc.DocumentElement != null)
                {
                    doc.DocumentElement.AppendChild(node);
                }

                node = doc.CreateElement("DefaultSelected");
                // A null DefaultSelected is saved as an empty element and reads back as an empty
                // string.
                node.InnerText = DefaultSelected;
                if (doc.DocumentElement != null)
                {
                    doc.DocumentElement.AppendChild(node);
                }

                doc.Save(path);

                return true;
            }
            catch (Exception)
            {
                // Any save error, such as a read-only program folder, is reported only as false.
                return false;
            }
        }
    }
}
