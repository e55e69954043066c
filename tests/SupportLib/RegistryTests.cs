/*
 * Exercises the registry helpers against a throwaway manufacturer key under HKCU. RegisterProduct
 * writes the values the helpers read, and each test then checks product lookup, listing, the
 * stored last-start time or the auth info. Dispose removes the manufacturer key and any files or
 * folders the registration test created, so tests do not see each other's data.
 */
using System;
using System.Collections.Generic;
using System.IO;
using global::SupportLib;
using InstInterface;
using Utils = global::SupportLib.Utils;
using Microsoft.Win32;
using Xunit;

namespace Tests.SupportLib
{
    /// <summary>
    /// Реестр: регистрация установленных продуктов, последний запуск LicenseHelper, данные авторизации.
    /// Производитель - уникальное имя, ключ удаляется после теста. Имена продуктов - строчными:
    /// реестр Mono хранит имена ключей в нижнем регистре.
    /// </summary>
    [Collection("SupportLib")]
    public class RegistryTests : IDisposable
    {
        /// <summary>
        /// A new GUID for each test instance keeps parallel runs and leftovers from colliding.
        /// </summary>
        private readonly string _manufacturer = "Tests-" + Guid.NewGuid().ToString("N");
        /// <summary>
        /// Only the path is built here. The registration test creates folders under it when it
        /// needs them.
        /// </summary>
        private readonly string _installDir = Path.Combine(Path.GetTempPath(), "Tests-" + Guid.NewGuid().ToString("N"));

        private RegistryKey RegisterProduct(string name, string build)
        {
            // CreateSubKey opens the key if it already exists, so registering the same name twice
            // overwrites its values.
            RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\" + _manufacturer + @"\" + name);
            key.SetValue("id", "id-" + name);
            key.SetValue("build", build);
            key.SetValue("version", "1.2");
            key.SetValue("locale", "ru-RU");
            key.SetValue("installation_path", _installDir);
            return key;
        }

        public void Dispose()
        {
            // Passing false means a missing key, as in tests that never registered anything, does
            // not throw.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\" + _manufacturer, false);
            foreach (string path in new[] { _installDir + @"\product\data", _installDir + @"\product\app.exe" })
            {
                // Directory.Delete is not recursive here. It removes only the data folder, which
                // the test leaves empty, and the product folder and install folder are left
                // behind.
                if (Directory.Exists(path)) Directory.Delete(path);
                if (File.Exists(path)) File.Delete(path);
            }
        }

        [Fact]
        public void ProductRegistration_HoldsWhileItsFilesAndFoldersExist()
        {
            // Пути - как их пишет ExtractFilesAction: папка продукта внутри installation_path, "D" - папка, "F" - файл
            string folder = _installDir + @"\product\data", file = _installDir + @"\product\app.exe";
            Directory.CreateDirectory(folder);
            File.WriteAllText(file, "");
            DateTime build = new DateTime(2020, 5, 6);
            using (RegistryKey key = RegisterProduct("product", build.ToBinary().ToString()))
            using (RegistryKey files = key.CreateSubKey("Files"))
            {
                files.SetValue(folder, "D");
                files.SetValue(file, "F");
            }

            ProductDescription desc;
            // Registration counts only while every path under Files exists. The next assertions
            // show that deleting one file is enough to make the check fail.
            Assert.True(Utils.CheckProductRegistration(_manufacturer, "product", out desc));
            Assert.Equal(new[] { "product", "id-product", "1.2", "ru-RU" }, new[] { desc.Name, desc.TypeID, desc.Version, desc.Locale });
            Assert.Equal(build, desc.BuildDate);

            File.Delete(file);
            Assert.False(Utils.CheckProductRegistration(_manufacturer, "product", out desc));
            // An unregistered product name also gives false.
            Assert.False(Utils.CheckProductRegistration(_manufacturer, "other", out desc));
        }

        [Fact]
        public void InstalledProducts_AreListedForTheManufacturer()
        {
            RegisterProduct("a", DateTime.Today.ToBinary().ToString()).Dispose();
            RegisterProduct("b", DateTime.Today.ToBinary().ToString()).Dispose();

            List<ProductDescription> products;
            Assert.True(Utils.GetInstalledProducts(_manufacturer, out products));
            // The enumeration order is not asserted, so the names are sorted before they are
            // compared.
            products.Sort((x, y) => string.CompareOrdinal(x.Name, y.Name));
            Assert.Equal(new[] { "a", "b" }, products.ConvertAll(p => p.Name).ToArray());
            Assert.Equal(_installDir, products[0].InstallDir);

            // A manufacturer with no key gives false and still returns an empty list rather than
            // null.
            Assert.False(Utils.GetInstalledProducts(_manufacturer + "-none", out products));
            Assert.Empty(products);
        }

        [Fact]
        public void LastLicenseHelperStart_IsKeptPerProduct()
        {
            // The build value does not matter for this test. The product key only has to exist so
            // the start time has somewhere to be stored.
            RegisterProduct("a", "0").Dispose();
            DateTime start = new DateTime(2021, 7, 8, 9, 10, 11);
            Utils.SetLastLicenseHelperStart(_manufacturer, "a", start);
            Assert.Equal(start, Utils.GetLastLicenseHelperStart(_manufacturer, "a"));
        }

        [Fact]
        public void AuthInfo_IsStoredAndReadBack()
        {
            string login, hash;
            // Under a fresh manufacturer nothing has been stored yet, so the first read fails.
            Assert.False(Global.UserAuthInfo.GetAuthInfoFromRegistry(_manufacturer, out login, out hash));

            // The stored hash is compared with the same HashString result when read back.
            Global.UserAuthInfo.StoreAuthInfoToRegistry(_manufacturer, "user@example.com", "secret".HashString());
            Assert.True(Global.UserAuthInfo.GetAuthInfoFromRegistry(_manufacturer, out login, out hash));
            Assert.Equal("user@example.com", login);
            Assert.Equal("secret".HashString(), hash);
        }
    }
}
