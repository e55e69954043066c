/*
 * Reads key;text pairs once from the UTF-8 CSV embedded in the assembly into a dictionary, built
 * on the first read of Instance, after which Resource looks texts up by key.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace InstInterface.Csv2Xml
{
    /// <summary>
    /// Texts of the library, read from the CSV resource (key;text per line) that ships with it.
    /// An unknown key gives the key itself.
    /// </summary>
    public class CsvResourceManager
    {
        private static CsvResourceManager instance;
        private readonly Dictionary<string, string> resources = new Dictionary<string, string>();

        public static CsvResourceManager Instance
        {
            get { return instance ?? (instance = new CsvResourceManager()); }
        }

        private CsvResourceManager()
        {
            using (Stream stream = typeof(CsvResourceManager).Assembly.GetManifestResourceStream("InstInterface.Csv2Xml.Resources.csv"))
            using (var reader = new StreamReader(stream, Encoding.UTF8))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    // Only the first semicolon splits, so "a;b;c" gives key "a" and text "b;c". A
                    // line with no semicolon or starting with one (separator -1 or 0) is skipped,
                    // and a repeated key keeps its last text.
                    int separator = line.IndexOf(';');
                    if (separator > 0)
                        resources[line.Substring(0, separator)] = line.Substring(separator + 1);
                }
            }
        }

        public string Resource(string key)
        {
            string value;
            return resources.TryGetValue(key, out value) ? value : key;
        }
    }
}
