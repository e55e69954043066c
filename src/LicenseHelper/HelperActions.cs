/*
 * Runs hardware activation and license download for a named product against the server in the
 * settings URL, using the dialogs and splash screens of the desktop client.
 * ActivateHardwareAndReloadLicenses checks product registration, applies a two-minute retry limit,
 * reads the stored sale number and gets working credentials. It then has the hardware-ID generator
 * build a hardware file and does the server work inside a callback on that file's content. Unbound
 * hardware is sent to ActivateHardware, which picks the cheapest available sale/hardware option.
 * In both paths the received license is saved under LastDownloadedLicenses next to the executable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SupportLib;
using InstInterface;
using InstInterface.InstallerActions;
using Global.SpecialForms;
using Global;
using DevExpress.XtraEditors;
using System.Runtime.CompilerServices;
using Utils = SupportLib.Utils;

namespace LicenseHelper
{
    public class HelperActions
    {
        /// <summary>
        /// Full path of the generator executable, which must sit in the application's startup
        /// folder; it is passed to CreateHardwareFile.
        /// </summary>
        public static readonly string HidGenPath;   //Путь HardwareIDGeneratorApp app

        static HelperActions()
        {
            HidGenPath = Application.StartupPath + @"\HardwareIDGeneratorApp.exe";
        }

        //subs
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ActivateHardwareAndReloadLicenses(string productName)
        {
            try
            {
                //0) проверка регистрации
                ProductDescription product;
                // A successful lookup that still yields a null product is treated the same as an
                // unregistered product.
                if ((!(Utils.CheckProductRegistration(Global.Properties.Settings.Default.Url, productName, out product))) ||
                    (product == null))
                {
                    XtraMessageBox.Show(string.Format("Продукт с именем {0} не найден!", productName), Global.Properties.Resources._Err);
                    return false;
                }
                //1) Проверка, что активация не делалась в течение 2х минут
                DateTime now = DateTime.Now;
                DateTime last = Utils.GetLastLicenseHelperStart(Global.Properties.Settings.Default.Url, productName);
                TimeSpan ts = new TimeSpan(0, 2, 0);
                // Rejects a run within two minutes after the stored start time, inclusive.
                // Example: last start 10:00:00, now 10:01:30, gap 1:30 ≤ 2:00, so it is rejected
                // and the user is told to wait until 10:02:00. A stored time later than now passes
                // this check.
                if ((now >= last) && (((now - last) <= ts)))
                {
                    Logger.WriteW(string.Format("Пожалуйста, подождите до {0} и повторите попытку", (last + ts).ToLongTimeString()));
                    Logger.Write(@"Активация невозможна из-за её повторного запуска в течение 2х минут!");
                    return false;
                }
                //1) Задаём дату и время последнего нажатия на кнопку активации
                Utils.SetLastLicenseHelperStart(Global.Properties.Settings.Default.Url, productName, now);
                //2) Считываем внутренний номер пользовательской лицензии
                string saleid = "";
                try
                {
                    // The setting key is built per product as "UserSaleID_" plus the product name.
                    // An exception here is only logged, saleid stays empty, and the check below
                    // then ends the method.
                    saleid = LicenseHelper.Properties.Settings.Default["UserSaleID_" + productName].ToString();
                }
                catch (Exception ex)
                {
                    Logger.WriteW("Не удалось оценить внутренний номер пользовательской лицензии. Будет запрошен новый номер. " + ex.Message);
                }
                if (string.IsNullOrEmpty(saleid))
                {
                    XtraMessageBox.Show(string.Format("Номер пользовательской лицензии неопределён. Возможно, вы запустили устаревшую версию продукта. Повторите попытку", productName),
                        Global.Properties.Resources._Err);
                    return false;
                }
                //3) Получение registered dll user пользователя и запросы к серверу, проверяем логин и пароль
                UserAreaFunctions userArea;
                // The splash stays open only while the singleton instance is obtained.
                using (Splash splash = new Splash(global::Global.Properties.Resources._loadingRegDLL))
                    userArea = UserAreaFunctions.Instance;
                userArea.NameOfUsing = @"LicenseHelper ver. 1.0.0.2003";
                string login = null, password = null;
                ErrCode errCode;
                // Loops until the registry yields a non-empty login and password that the server
                // accepts. After each dialog closed with OK, the registry is read again; any other
                // dialog result aborts with false.
                while ((!UserAuthInfo.GetAuthInfoFromRegistry(Global.Properties.Settings.Default.Url, out login, out password)) ||
                    (string.IsNullOrEmpty(login) || (string.IsNullOrEmpty(password)) || (!userArea.IsUserExists(login, password, out errCode))))
                { //получить пароль от пользователя или если текущий не работает
                    UserAuth.GetAuthCredentials form = new UserAuth.GetAuthCredentials();
                    if (form.ShowDialog() != DialogResult.OK) return false;
                }
                //4) запрос к серверу: ответ это новые пользовательские лицензии или ошибка
                bool result = false;
                UserOperations uo = new UserOperations();
                // This callback receives the generated hardware file content and sets the captured
                // result. The method returns whatever result holds once CreateHardwareFile
                // returns. If the callback has not run by then, false is returned.
                uo.CreateHardwareFileDone = (fileContent) => 
                {
                    if (string.IsNullOrEmpty(fileContent))
                    {
                        XtraMessageBox.Show("Не удалось получить данные об оборудовании!", Global.Properties.Resources._Err);
                        return;
                    }
                    //1) Продажа пользователя по внутреннему номеру лицензии
                    SaleDescription sale = new SaleDescription();
                    sale.Id = saleid;
                    HardwareDescription hw;
                    using (Splash splash = new Splash(global::Global.Properties.Resources._loadingRegDLL))
                        hw = userArea.GetHardware(login, password, sale, fileContent, out errCode);
                    if (errCode != ErrCode.None)
                    {
                        XtraMessageBox.Show(string.Format("Ошибка: {0}", Utils.ToMessage(errCode)), Global.Properties.Resources._Err);
                        return;
                    }
                    //2) Оборудование ещё не привязано: проверка возможности активации
                    if (hw.Id == "Demo")
                    {
                        result = ActivateHardware(userArea, login, password, product, fileContent, out errCode);
                        if (!result)
                            XtraMessageBox.Show(string.Format("Активация оборудования не выполнена: {0}", Utils.ToMessage(errCode)), Global.Properties.Resources._Err);
                        return;
                    }
                    //3) Запрос к серверу: загрузка новых пользовательских лицензий
                    License license;
                    using (Splash splash = new Splash(global::Global.Properties.Resources._loadingRegDLL))
                        license = userArea.DownloadLiscenseFiles(login, password, product.Version, sale, hw, out errCode);
                    // A missing license with no error code is reported with its own reason text,
                    // so the user never sees a message for ErrCode.None.
                    if ((errCode != ErrCode.None) || (license == null))
                    {
                        string reason = (errCode != ErrCode.None) ? Utils.ToMessage(errCode) : "сервер не вернул лицензии";
                        XtraMessageBox.Show(string.Format("Не удалось загрузить лицензии: {0}", reason), Global.Properties.Resources._Err);
                        return;
                    }
                    //Ответ непустой - сохранить файл с лицензиями в папку
                    SetLicensesAction act = new SetLicensesAction();
                    // Downloaded licenses always go to a fixed subfolder of the startup path, not
                    // to the action's default location.
                    act.CustomSaveDir = Application.StartupPath + @"\LastDownloadedLicenses\";
                    act.Licenses = new List<ILicense>() { license };
                    if (!act.Do())
                    {
                        XtraMessageBox.Show("Не удалось сохранить полученные лицензии!", Global.Properties.Resources._Err);
                        return;
                    }
                    result = true;
                };

                //2.1) Создание файла с данными об оборудовании для запроса
                using (Splash splash = new Splash(global::Global.Properties.Resources._loadingRegDLL))
                    uo.CreateHardwareFile(HelperActions.HidGenPath);

                return result;
            }
            catch (Exception ex)
            {
                // Any unexpected exception, including those from the callback while
                // CreateHardwareFile runs, is shown to the user and ends in false.
                XtraMessageBox.Show(string.Format("Непредвиденная ошибка: {0}", ex.Message), Global.Properties.Resources._Err);
            }
            return false;
        }

        /// <summary>
        /// Sets errCode and returns false on the first failure. The server error codes are passed
        /// through unchanged; ErrCode.CannotActivateThisHardware is set when no option is
        /// available. The caller shows messages for every failure except a failed save, which is
        /// reported here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ActivateHardware(UserAreaFunctions userArea, string login, string password, ProductDescription product, string fileContent, out ErrCode errCode)
        {
            User user = new User();
            user.Login = login;
            // The password's hash, as stored in the registry, is sent as PasswordHash.
            user.PasswordHash = password; //! хеширование выполняется в сервере
            //3) Проверка состояния пакетов лицензий
            List<SaleDescription> sales = userArea.GetSalesForUser(user.Login, user.PasswordHash, product, out errCode);
            if (errCode != ErrCode.None)
                return false;
            //1) Создание связок между ПО пользователя и данными ЛОК
            Dictionary<SaleDescription, HardwareDescription> saleHardw = new Dictionary<SaleDescription, HardwareDescription>();
            // Pairs every sale of the product with the hardware record for this file, and stops at
            // the first server error. Dictionary.Add throws if two sales compare equal; the
            // caller's catch handles that exception.
            foreach (var sale in sales)
            {
                HardwareDescription hw = userArea.GetHardware(user.Login, user.PasswordHash, sale, fileContent, out errCode);
                if (errCode != ErrCode.None)
                    return false;
                saleHardw.Add(sale, hw);
            }

            List<SaleHardwareAccessibility> accessibilities = new List<SaleHardwareAccessibility>();
            //проверка возможности (остаток в пакете и наличие лицензий) для каждого оборудования
            foreach (var entry in saleHardw)
            {
                SaleHardwareAccessibility accessibility = new SaleHardwareAccessibility();
                accessibility.User = user; accessibility.Sale = entry.Key; accessibility.Hardware = entry.Value;
                accessibilities.Add(accessibility);
            }
            // DefineOperations must run on each entry before IsAvailable and Cost are read. An
            // empty sales list also ends with no available entries.
            accessibilities.ForEach(e => e.DefineOperations());
            SaleHardwareAccessibility cheapest;
            List<SaleHardwareAccessibility> available = accessibilities.FindAll(e => e.IsAvailable);
            if (available.Count == 0) //нет имеющихся лицензий или активаций
            {
                errCode = ErrCode.CannotActivateThisHardware;
                return false;
            }
            // Sorts ascending by Cost, so the first entry is the cheapest. Example: costs 5, 2, 9
            // sort to 2, 5, 9, and the cost-2 option is used. List.Sort is unstable, so among
            // equal costs the chosen entry is not fixed.
            available.Sort((first, second) => first.Cost - second.Cost);
            cheapest = available.First(); //выбрать самый дешёвый вариант
            //operations
            if (!cheapest.ExecuteOperations())
            {
                // After a failed operation the error code is taken from the chosen option itself,
                // not from the earlier server calls.
                errCode = cheapest.ErrorCode;
                return false;
            }
            // The product version is set only after the operations succeed and before licenses are
            // requested for this option.
            cheapest.ProductVersion = product.Version;
            //Ответ непустой - сохранить файл с лицензиями в папку
            License license = cheapest.GetLicensesForThisAccessibility();
            if (license == null)
            {
                errCode = cheapest.ErrorCode;
                return false;
            }
            SetLicensesAction act = new SetLicensesAction();
            act.CustomSaveDir = Application.StartupPath + @"\LastDownloadedLicenses\";
            act.Licenses = new List<ILicense>() { license };
            // A failed save shows its own message here, and errCode keeps the value from the last
            // server call.
            if (!act.Do())
            {
                XtraMessageBox.Show("Не удалось сохранить полученные лицензии!", Global.Properties.Resources._Err);
                return false;
            }
            return true;
        }
    }
}
