/*
 * Builds the settings object at construction by reading the LicenseHelper section of
 * applicationSettings. Each UserSaleID_ element becomes a read-only, application-scoped string
 * property, and the element's stored text serves as its default value.
 */
using System.Configuration;

namespace LicenseHelper.Properties {
    
    /// <summary>
    /// Внутренние номера пользовательских лицензий: настройка UserSaleID_&lt;продукт&gt; для каждого
    /// продукта, записанного в конфигурации программы (applicationSettings).
    /// </summary>
    internal sealed partial class Settings {
        
        public Settings() {
            // Every property added below names this provider, so their values are read through it.
            var provider = new LocalFileSettingsProvider();
            provider.Initialize(null, null);
            Providers.Add(provider);
            var section = ConfigurationManager.GetSection("applicationSettings/LicenseHelper.Properties.Settings") as ClientSettingsSection;
            // Without the section no property is added, and asking for any UserSaleID_ name then
            // throws SettingsPropertyNotFoundException.
            if (section == null)
                return;
            foreach (SettingElement setting in section.Settings) {
                // The match is case-sensitive, so "usersaleid_x" is not taken.
                if (!setting.Name.StartsWith("UserSaleID_"))
                    continue;
                var attributes = new SettingsAttributeDictionary();
                attributes.Add(typeof(ApplicationScopedSettingAttribute), new ApplicationScopedSettingAttribute());
                // readOnly is true, and both serialization-error flags are false. The collection
                // is keyed by name, so a second element with the same name makes Add throw.
                Properties.Add(new SettingsProperty(setting.Name, typeof(string), provider, true, setting.Value.ValueXml.InnerText, SettingsSerializeAs.String, attributes, false, false));
            }
        }
    }
}
