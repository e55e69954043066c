/*
 * Copies settings from one set of configuration files into another as an installer step. Each
 * XmlImportConf in ImportList holds a path fragment that must match exactly one file in
 * SourceFiles and one in TargetFiles. Do then either copies the whole source file over the target
 * or, when ParamsList has entries, copies only the XPath-selected node texts or attributes and
 * saves the target. Callers must assign both file lists and fill ImportList before calling Do.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;

namespace InstInterface.InstallerActions
{
    public class XmlImportSettingsAction : InstallerAction
    {
        public XmlImportSettingsAction() { }


        /// <summary>
        /// Do processes these entries in list order; there is no setter, so entries are added
        /// through the getter.
        /// </summary>
        private readonly List<XmlImportConf> _importList = new List<XmlImportConf>();

        public List<XmlImportConf> ImportList
        {
            get { return _importList; }
        }

        /// <summary>
        /// Both lists stay null until assigned, and Do reads them without a null check, so they
        /// must be set first.
        /// </summary>
        private List<FileSystemInfo> _sourceFiles;
        private List<FileSystemInfo> _targetFiles;


        public List<FileSystemInfo> SourceFiles
        {
            get { return _sourceFiles; }
            set { _sourceFiles = value; }
        }

        public List<FileSystemInfo> TargetFiles
        {
            get { return _targetFiles; }
            set { _targetFiles = value; }
        }

        public override string Name
        {
            get
            {
                return "Импорт настроек из xml конфигурации.";
            }
        }

        public override bool Do()
        {
            foreach (XmlImportConf conf in _importList)
            {
                // The {profiledir} placeholder lets an entry point into the profiles directory.
                // After replacement the text is matched as a plain substring of each full path,
                // e.g. fragment "a\settings.xml" matches both "C:\p\a\settings.xml" and
                // "C:\p\old_a\settings.xml", which then throws below as an ambiguous match.
                string confSearch = conf.ConfigSearch.Replace("{profiledir}", CyneRex.CommandCenter.PlugIn.GetProfilesDir());

                //FileSystemInfo source whom importing
                var sourceMatches = _sourceFiles.FindAll(fsi => fsi.FullName.Contains(confSearch));
                // No source match skips only this entry, with a warning.
                if (sourceMatches.Count == 0)
                {
                    Logger.Write(string.Format("Файл конфигурации ({0}) для поиска не найден - импорт будет пропущен.", confSearch), Logger.MessageStatus.Warning);
                    continue;
                }
                // Two or more matches throw out of Do, so later entries are not processed while
                // targets already written for earlier entries stay changed.
                if (sourceMatches.Count >= 2)
                    throw new ArgumentException(string.Format("Файл конфигурации ({0}) для поиска найден и он неодинственный.", confSearch));

                FileSystemInfo sourceFile = sourceMatches[0];
                //FileSystemInfo target whom importing
                var targetMatches = _targetFiles.FindAll(fsi => fsi.FullName.Contains(confSearch));
                if (targetMatches.Count == 0)
                {
                    Logger.Write(string.Format("Файл конфигурации ({0}) для замены не найден - импорт будет пропущен.", confSearch), Logger.MessageStatus.Warning);
                    continue;
                }
                if (targetMatches.Count >= 2)
                    throw new ArgumentException(string.Format("Файл конфигурации ({0}) для замены найден и он неодинственный.", confSearch));

                FileSystemInfo targetFile = targetMatches[0];

                // An empty parameter list means the whole source file replaces the target; a copy
                // failure is logged and the loop moves on to the next entry.
                if (conf.ParamsList == null || conf.ParamsList.Count == 0)
                {
                    //самый дешевый способ заменить настройки
                    try
                    {
                        File.Copy(sourceFile.FullName, targetFile.FullName, true);
                        Logger.Write(string.Format("Полностью перенесены настройки в {1}из {0}.", sourceFile.FullName, targetFile.FullName));
                    }
                    catch (Exception e)
                    {
                        Logger.Write("Ошибка при попытке перезаписать конфигурационные файлы. " + e.Message, Logger.MessageStatus.Warning);
                    }

                    continue;
                }

                //xml плохо расширяемый формат, поэтому чтобы корректно записать, делаем так
                var sourceDoc = new XmlDocument();
                var targetDoc = new XmlDocument();
                // A null resolver keeps Load from fetching external resources such as DTDs
                // referenced by the files.
                sourceDoc.XmlResolver = null;
                targetDoc.XmlResolver = null;
                try
                {
                    //загружаем конфигурации
                    using (var sr = new StreamReader(sourceFile.FullName, Utils.DetectEncodingUtf8OrAnsi(sourceFile.FullName)))
                    {
                        sourceDoc.Load(sr);
                    }

                    using (var sr = new StreamReader(targetFile.FullName, Utils.DetectEncodingUtf8OrAnsi(targetFile.FullName)))
                    {
                        targetDoc.Load(sr);
                    }
                }
                catch (Exception e)
                {
                    Logger.Write("Ошибка при загрузке конфигурационных файлов. " + e.Message, Logger.MessageStatus.Warning);
                    // If either file fails to read or parse, nothing is written for this entry.
                    continue;
                }


                foreach (var param in conf.ParamsList)
                {
                    try
                    {
                        // SelectSingleNode evaluates NodeSearch as XPath and takes the first match
                        // in document order. A missing node or attribute makes the copy below
                        // throw, which the catch logs before going on to the next parameter.
                        XmlNode srcNode = sourceDoc.SelectSingleNode(param.NodeSearch);
                        XmlNode trgNode = targetDoc.SelectSingleNode(param.NodeSearch);

                        //задан аттрибут - копируем только его
                        if (!string.IsNullOrEmpty(param.AttributeName))
                        {
                            trgNode.Attributes[param.AttributeName].Value = srcNode.Attributes[param.AttributeName].Value;
                            Logger.Write(string.Format("Скопирован атрибут {3} в узле {2} из {0} в {1}. Он равен {4}.", sourceFile.FullName, targetFile.FullName, param.NodeSearch, param.AttributeName, trgNode.Attributes[param.AttributeName].Value));
                        }
                        else
                        {
                            // Setting InnerText replaces all children of the target node with a
                            // single text node, so any nested elements in the target are dropped.
                            trgNode.InnerText = srcNode.InnerText;
                            Logger.Write(string.Format("узел {2} из {0} в {1}: {3};", sourceFile.FullName, targetFile.FullName, param.NodeSearch, trgNode.InnerText));
                        }
                    }
                    catch (Exception e)
                    {
                        Logger.Write("Ошибка при попытке скопировать конфигурационные файлы. " + e.Message, Logger.MessageStatus.Warning);
                    }
                }

                //сохраняем
                targetDoc.Save(targetFile.FullName);
            }
            // Reached when every entry has finished or been skipped; failures caught inside an
            // entry do not change this result.
            return true;
        }

        public override void Undo()
        {
        }

        /// <summary>
        /// One import rule: ConfigSearch selects the file pair, and ParamsList, created empty in
        /// the constructor, selects what to copy.
        /// </summary>
        public class XmlImportConf
        {
            private readonly List<ParamSearch> _paramsList;


            public string ConfigSearch { get; set; }

            public XmlImportConf()
            {
                _paramsList = new List<ParamSearch>();
            }

            public List<ParamSearch> ParamsList
            {
                get { return _paramsList; }
            }
        }

        /// <summary>
        /// Leaving AttributeName null or empty copies the node's inner text instead of an
        /// attribute.
        /// </summary>
        public struct ParamSearch
        {
            public ParamSearch(string nodeSearch)
            {
                // Assigning a default value first fully initializes the struct, which the language
                // requires before property setters may run in a struct constructor.
                this = new ParamSearch();
                NodeSearch = nodeSearch;
            }
            public ParamSearch(string nodeSearch, string attributeName)
            {
                this = new ParamSearch();
                NodeSearch = nodeSearch;
                AttributeName = attributeName;
            }

            public string NodeSearch { get; set; }
            public string AttributeName { get; set; }
        }
    }
}
