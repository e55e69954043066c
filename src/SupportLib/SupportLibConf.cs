/*
 * Reads the library's application-scoped settings through one shared instance. Each property looks
 * up its value by its own name and falls back to its DefaultSettingValue when the configuration
 * file gives none.
 */
namespace SupportLib {
    
    
    /// <summary>
    /// Настройки библиотеки (значения - в разделе applicationSettings файла конфигурации программы)
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    public sealed partial class SupportLibConf : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized wraps the instance for access from several threads, and the static field is
        /// built once, when the class is first used.
        /// </summary>
        private static SupportLibConf defaultInstance = ((SupportLibConf)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new SupportLibConf())));
        
        public static SupportLibConf Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// Адрес справки, на которую ссылаются сообщения об ошибках
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8731/help/")]
        public string HelpUrl {
            get {
                // The indexer key must match the property name exactly, or the lookup fails. The
                // property has only a getter.
                return ((string)(this["HelpUrl"]));
            }
        }
        
        /// <summary>
        /// Язык страниц справки
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ru-RU")]
        public string Locale {
            get {
                return ((string)(this["Locale"]));
            }
        }
    }
}
