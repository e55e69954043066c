/*
 * Wraps a user-area server singleton in operations that report their outcomes through settable
 * callbacks instead of return values. The operations cover login checks, demo registration and
 * demo sales, generating a hardware file with an external program, listing available sales and
 * fetching licenses. Init must run first to bind the server, because every server-backed operation
 * dereferences it. A User from GetUser or RegisterDemoUser and the Base64 text from
 * CreateHardwareFile are the inputs GetAvailableSales takes, and one of its items is what
 * GetLicenses takes. Each callback runs synchronously before its method returns, and a null
 * callback is skipped.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.IO;
using InstInterface;

namespace SupportLib
{
    public class UserOperations
    {
        /// <summary>
        /// Bound only by Init and null until then, so calling a server-backed operation first
        /// throws a NullReferenceException.
        /// </summary>
        private UserAreaFunctions m_server;

        /// <summary>
        /// Shared by GetUser and RegisterDemoUser; receives a null User when the check or the
        /// registration fails, along with the error code.
        /// </summary>
        public Action<User, ErrCode> GetUserDone { get; set; }

        public Action<User, bool, ErrCode> AddDemoSaleDone { get; set; }

        public Action<string> CreateHardwareFileDone { get; set; }

        public Action<List<SaleHardwareAccessibility>, ErrCode> GetAvailableSalesDone { get; set; }

        public Action<License, ErrCode> GetLicensesDone { get; set; }

        /// <summary>
        /// False before Init, and also while the bound server reports itself uninitialized.
        /// </summary>
        public bool Initialized => m_server != null && m_server.Initialized;

        public void Init()
        {
            m_server = UserAreaFunctions.Instance;
            UserAreaFunctions.Instance.NameOfUsing = "rc_user_ucr";
        }

        public void GetUser(string login, string passwordHash)
        {
            ErrCode err;

            User user = null;

            if (m_server.IsUserExists(login, passwordHash, out err))
            {
                user = new User();
                user.Login = login;
                user.PasswordHash = passwordHash;
            }

            // err is passed on success too, so the receiver judges the outcome by the null User
            // and the code together.
            GetUserDone?.Invoke(user, err);
        }

        public void RegisterDemoUser(string email, string locale)
        {
            User user = null;
            ErrCode err;
            string password;

            // The password is derived from the email and locale with fixed text appended, so the
            // same pair gives HashString the same input.
            password = Utils.HashString(email + locale + "Uz}0<8|ZAU&9=j#n~J6NX~+Wx5y)eg");

            var uid = m_server.RegisterDemoUser(email, locale, password, out err);

            if (err == ErrCode.None)
            {
                user = new User();
                user.Login = email;
                // The stored hash comes from the uid the server returns, not from the password
                // sent above, and later calls use it as the credential.
                user.PasswordHash = Utils.HashString(uid);
            }

            GetUserDone?.Invoke(user, err);
        }

        public void AddDemoSaleForUser(User user, string locale, string productTypeId)
        {
            ErrCode err;
            // user must not be null, because its Login and PasswordHash are sent as credentials.
            var added = m_server.AddDemoSale(user.Login, user.PasswordHash, locale, productTypeId, out err);

            AddDemoSaleDone?.Invoke(user, added, err);
        }

        public void CreateHardwareFile(string hidgenPath)
        {
            string base64HidFile = "";

            try
            {
                string folder = Path.GetDirectoryName(hidgenPath);
                // Stale outputs are deleted first so the polling loop below finds only a file
                // written after this run started.
                List<string> oldFiles = new List<string>(Directory.GetFiles(folder, "*.hid.base64"));

                foreach (string path in oldFiles)
                {
                    File.Delete(path);
                }

                var startInfo = new System.Diagnostics.ProcessStartInfo(hidgenPath);
                startInfo.WorkingDirectory = folder;
                startInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                // The handle is kept until the generator's file is taken, and released then.
                var generator = System.Diagnostics.Process.Start(startInfo);

                Logger.Write("Запуск процесса с консоли: " + hidgenPath);
                Logger.Write("Рабочая директория: " + folder);

                string hidFile = "";
                // This polls once a second for up to 300 tries, which is about five minutes.
                // The first matching file found wins, once the generator has exited, so a file
                // it is still writing is not read half-written.
                int tries = 300;
                for (int i = 0; i < tries; i++)
                {
                    System.Threading.Thread.Sleep(1000);
                    List<string> foundFiles = new List<string>(Directory.GetFiles(folder, "*.hid.base64"));
                    // Process.Start can return null when no new process is started; in that case a
                    // file alone ends the wait.
                    if (foundFiles.Count > 0 && (generator == null || generator.HasExited))
                    {
                        hidFile = foundFiles[0];
                        break;
                    }
                }
                generator?.Dispose();

                // Reached when no file appeared, or the generator was still running, on every one
                // of the tries.
                if (hidFile == "")
                {
                    throw new Exception("Время ожидания ответа от HideGen'а истекло");
                }

                // The file's raw bytes are Base64-encoded as they are read, whatever they contain.
                base64HidFile = Convert.ToBase64String(File.ReadAllBytes(hidFile));
            }
            catch (Exception e)
            {
                // Every failure, the timeout included, is only logged, so the callback then
                // receives the empty string instead of an exception.
                Logger.WriteE("Ошибка создания файла харда: " + e.Message);
            }

            CreateHardwareFileDone?.Invoke(base64HidFile);
        }

        public void GetAvailableSales(User user, ProductDescription product, string base64HidFile)
        {
            ErrCode err = ErrCode.None;

            List<SaleHardwareAccessibility> result = new List<SaleHardwareAccessibility>();
            // The finally block makes GetAvailableSalesDone fire once, even after an early return
            // or an exception.
            try
            {
                var sales = m_server.GetSalesForUser(user.Login, user.PasswordHash, product, out err);

                if (err != ErrCode.None)
                {
                    return;
                }

                var hardwareBySale = new Dictionary<SaleDescription, HardwareDescription>();

                foreach (var sale in sales)
                {
                    HardwareDescription hardware;

                    hardware = m_server.GetHardware(user.Login, user.PasswordHash, sale, base64HidFile, out err);

                    if (err != ErrCode.None)
                    {
                        // One failure abandons the whole list: with sales A and B, an error
                        // fetching B's hardware reports an empty list and B's error, not A alone.
                        return;
                    }

                    // Add throws on a duplicate sale key; the finally still reports the empty list
                    // before the exception propagates.
                    hardwareBySale.Add(sale, hardware);
                }

                List<SaleHardwareAccessibility> accessibilities = new List<SaleHardwareAccessibility>();

                foreach (var saleHardware in hardwareBySale)
                {
                    var item = new SaleHardwareAccessibility();

                    item.User = user;
                    item.Sale = saleHardware.Key;
                    item.Hardware = saleHardware.Value;

                    accessibilities.Add(item);
                }

                accessibilities.ForEach((e) => e.DefineOperations());

                // Filtering runs only after every item has had DefineOperations called.
                result = accessibilities.FindAll((e) => e.IsAvailable);
            }
            finally
            {
                GetAvailableSalesDone?.Invoke(result, err);
            }
        }

        public void GetLicenses(User user, ProductDescription product, SaleHardwareAccessibility accessibility)
        {
            ErrCode err = ErrCode.None;

            License license = null;
            // As above, the finally block makes GetLicensesDone fire once on every path.
            try
            {
                var executed = accessibility.ExecuteOperations();

                if (executed == false)
                {
                    // When the operations fail, no license is requested, and the callback gets
                    // null with the accessibility's own error code.
                    err = accessibility.ErrorCode;

                    return;
                }

                // The version is set before the license request that follows it.
                accessibility.ProductVersion = product.Version;

                license = accessibility.GetLicensesForThisAccessibility();

                if (license == null)
                {
                    err = accessibility.ErrorCode;
                }
            }
            finally
            {
                GetLicensesDone?.Invoke(license, err);
            }

        }
    }
}
