using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.IO;
using InstInterface;

namespace SupportLib
{
    /// <summary>
    /// Every operation runs synchronously on the calling thread and reports its result through the
    /// matching callback property rather than a return value.
    /// </summary>
    public class UserOperations
    {
        private UserAreaFunctions m_server;

        public Action<User, ErrCode> GetUserDone { get; set; }

        public Action<User, bool, ErrCode> AddDemoSaleDone { get; set; }

        public Action<string> CreateHardwareFileDone { get; set; }

        public Action<List<SaleHardwareAccessibility>, ErrCode> GetAvailableSalesDone { get; set; }

        public Action<InstInterface.License, ErrCode> GetLicensesDone { get; set; }

        public bool Initialized => m_server != null && m_server.Initialized;

        public void Init()
        {
            m_server = UserAreaFunctions.Instance;
            // This sets the name on the shared singleton, so it affects every user of
            // UserAreaFunctions.Instance, not only this object.
            UserAreaFunctions.Instance.NameOfUsing = "rc_user_ucr";
        }

        public void GetUser(string login, string passwordHash)
        {
            ErrCode err;

            User user = null;

            if (m_server.IsUserExists(login, passwordHash, out err))
            {
                User tmpUser = new User();
                tmpUser.Login = login;
                tmpUser.PasswordHash = passwordHash;

                user = tmpUser;
            }

            // The user is null when the login check fails. The error code is passed either way.
            GetUserDone?.Invoke(user, err);
        }

        public void RegisterDemoUser(string email, string locale)
        {
            User user = null;
            ErrCode err;
            string password;

            // The password is derived from email, locale and a fixed suffix, so the same email and
            // locale always give the same password.
            password = Utils.HashString(email + locale + "Uz}0<8|ZAU&9=j#n~J6NX~+Wx5y)eg");

            var uid = m_server.RegisterDemoUser(email, locale, password, out err);

            if (err == ErrCode.None)
            {
                User tmpUser = new User();
                tmpUser.Login = email;
                // The stored hash is built from the uid the server returns, not from the password
                // sent to it. Later calls authenticate with this value.
                tmpUser.PasswordHash = Utils.HashString(uid);
                user = tmpUser;
            }

            GetUserDone?.Invoke(user, err);
        }

        public void AddDemoSaleForUser(User user, string locale, string productTypeId)
        {
            ErrCode err;
            var sale = m_server.AddDemoSale(user.Login, user.PasswordHash, locale, productTypeId, out err);

            AddDemoSaleDone?.Invoke(user, sale, err);
        }

        public void CreateHardwareFile(string hidgenPath)
        {
            string file = "";

            try
            {
                string folder = Path.GetDirectoryName(hidgenPath);
                // Old fingerprint files are deleted first so the polling below can only pick up a
                // file produced by this run.
                List<string> files_paths = new List<string>(Directory.GetFiles(folder, "*.hid.base64"));

                foreach (string path in files_paths)
                {
                    File.Delete(path);
                }

                {
                    var hideGenProcess = new System.Diagnostics.ProcessStartInfo(hidgenPath);
                    hideGenProcess.WorkingDirectory = folder;
                    hideGenProcess.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                    // The handle is kept until the generator's file is taken, and released then.
                    var generator = System.Diagnostics.Process.Start(hideGenProcess);

                    Logger.Write("Запуск процесса с консоли: " + hidgenPath);
                    Logger.Write("Рабочая директория: " + folder);

                    string hidFile = "";
                    // This polls once a second for up to 300 tries, which is about five minutes.
                    // The first matching file found wins, once the generator has exited, so a file
                    // it is still writing is not read half-written.
                    int cnt = 300;
                    for (int i = 0; i < cnt; i++)
                    {
                        System.Threading.Thread.Sleep(1000);
                        List<string> list_of_files = new List<string>(Directory.GetFiles(folder, "*.hid.base64"));
                        if (list_of_files.Count > 0 && (generator == null || generator.HasExited))
                        {
                            hidFile = list_of_files[0];
                            break;
                        }
                    }
                    generator?.Dispose();

                    if (hidFile == "")
                    {
                        throw new Exception("Время ожидания ответа от HideGen'а истекло");
                    }

                    // The file's raw bytes are base64-encoded again, even though its extension
                    // already says base64.
                    file = Convert.ToBase64String(File.ReadAllBytes(hidFile));
                }
            }
            catch (Exception e)
            {
                // On any failure, including the timeout, the callback still fires with an empty
                // string.
                Logger.WriteE("Ошибка создания файла харда: " + e.Message);
            }

            CreateHardwareFileDone?.Invoke(file);
        }

        public void GetAvailableSales(User user, ProductDescription product, string base64HidFile)
        {
            ErrCode err = ErrCode.None;

            List<SaleHardwareAccessibility> result = new List<SaleHardwareAccessibility>();
            try
            {
                var sales = m_server.GetSalesForUser(user.Login, user.PasswordHash, product, out err);

                if (err != ErrCode.None)
                {
                    // The early return still runs the finally block, so the callback gets the
                    // error and an empty list.
                    return;
                }

                var sale_hard_dict = new Dictionary<SaleDescription, HardwareDescription>();

                foreach (var sale in sales)
                {
                    HardwareDescription hard;

                    hard = m_server.GetHardware(user.Login, user.PasswordHash, sale, base64HidFile, out err);

                    if (err != ErrCode.None)
                    {
                        return;
                    }

                    sale_hard_dict.Add(sale, hard);
                }

                List<SaleHardwareAccessibility> list = new List<SaleHardwareAccessibility>();

                foreach (var s_h in sale_hard_dict)
                {
                    var item = new SaleHardwareAccessibility();

                    item.User = user;
                    item.Sale = s_h.Key;
                    item.Hardware = s_h.Value;

                    list.Add(item);
                }

                // Each item's operations must be defined before IsAvailable is read by the filter
                // below.
                list.ForEach((e) => e.DefineOperations());

                result = list.FindAll((e) => e.IsAvailable);
            }
            finally
            {
                // This always fires, even on an exception. In that case the list may be empty and
                // err is whatever was last set.
                GetAvailableSalesDone?.Invoke(result, err);
            }
        }

        public void GetLicenses(User user, ProductDescription product, SaleHardwareAccessibility accessibility)
        {
            ErrCode err = ErrCode.None;

            License lic = null;
            try
            {
                var answer = accessibility.ExecuteOperations();

                // When the operations fail, the error comes from the accessibility object and the
                // callback gets a null licence.
                if (answer == false)
                {
                    err = accessibility.ErrorCode;

                    return;
                }

                // The product version has to be set before the licence request that uses this
                // object.
                accessibility.ProductVersion = product.Version;

                lic = accessibility.GetLicensesForThisAccessibility();

                if (lic == null)
                {
                    err = accessibility.ErrorCode;
                }
            }
            finally
            {
                // The callback always fires. A null licence comes with the accessibility's error
                // code.
                GetLicensesDone?.Invoke(lic, err);
            }

        }
    }
}
