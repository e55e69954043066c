/*
 * Drives SupportLib's windows through SupportWindow the way a user or the installer would: fields
 * are set, buttons are clicked, installer commands arrive from another thread. The tests then wait
 * for the expected view and messages. Most tests go to the default license server, which refuses
 * everyone. The full licence test instead swaps in FakeLicenseService with scripted successes.
 * Because Init always shows its own message first, the messages a test cares about start at index
 * 1. Each test cleans up the registry keys and temporary folders it creates.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using global::SupportLib;
using Microsoft.Win32;
using Xunit;

namespace Tests.SupportLib
{
    /// <summary>
    /// Задачи SupportLib через его окна против стенда лицензионного сервера (он отказывает всем):
    /// кнопки нажимаются и команды установщика приходят так, как от пользователя и установщика.
    /// Init всегда показывает первым сообщение о неинициализированных операциях (ключ сервера скрыт).
    /// </summary>
    [Collection("SupportLib")]
    public class WindowTests
    {
        /// <summary>
        /// The text the refusing server's answer turns into. Several tests expect it as a message
        /// body.
        /// </summary>
        private const string Refused = "Пользователь с таким логином и паролем не найден";

        /// <summary>
        /// Программа вместо HardwareIDGeneratorApp: пишет файл оборудования в свою папку
        /// </summary>
        private static string HardwareGenerator()
        {
            // Each call gets its own temporary folder so tests don't share hardware files.
            string folder = Path.Combine(Path.GetTempPath(), "hidgen" + Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            string generator = Path.Combine(folder, "hidgen.sh");
            File.WriteAllText(generator, "#!/bin/sh\necho RklMRQ== > machine.hid.base64\n");
            // The script needs execute permission before the control can start it.
            Process.Start("chmod", "+x " + generator).WaitForExit();
            return generator;
        }

        [Fact]
        public void SignIn_IsRefusedWithItsMessage_AndTheSignInViewComesBack()
        {
            SupportWindow.Run(false, window =>
            {
                var auth = window.Child<AuthorizationControl>("authorizationControl");
                auth.Login = "user@example.com";
                auth.Password = "secret";
                window.Click(auth, "AUTH_BUTTON");
                // The operation text changes as soon as the button is clicked, before any server
                // reply.
                Assert.Equal("Проверка авторизационных данных", window.Control.OperationText);

                window.PumpUntil(() => window.Messages.Count == 2 && window.Shown == auth);
                // Index 0 is the message Init always shows.
                Assert.Equal("Неизвестная ошибка", window.Messages[0][1]);
                Assert.Equal(new[] { "Поддержка", Refused }, window.Messages[1].Take(2));
                Assert.Equal("Вход в систему", window.Control.OperationText);
                string login, hash;
                // A refused sign-in must store no credentials.
                Assert.False(Global.UserAuthInfo.GetAuthInfoFromRegistry(window.Product.Manufacturer, out login, out hash));
            });
        }

        [Fact]
        public void DemoRegistration_StopsAnInvalidEmail_AndSendsAValidOneThatIsRefused()
        {
            SupportWindow.Run(true, window =>
            {
                var demo = window.Child<DemoAuthorizationControl>("demoAuthorizationControl");
                // Demo Init opens the registration form, not the login form.
                Assert.False(demo.IsLoginMode);
                demo.Login = "not-an-email";
                window.Click(demo, "signInButtonControl");
                // An invalid address is stopped locally with an untitled message and no link. The
                // form stays shown and no request is sent.
                Assert.Equal(new[] { "", "Введите корректный адрес электронной почты", null }, window.Messages[1]);
                Assert.Same(demo, window.Shown);

                demo.Login = "demo@example.com";
                window.Click(demo, "signInButtonControl");
                // A valid address moves to the registration step, which the server then refuses.
                Assert.Equal("Регистрация демонстрационного режима...", window.Control.OperationText);
                window.PumpUntil(() => window.Messages.Count == 3 && window.Shown == demo);
                Assert.Equal(new[] { "Поддержка", Refused }, window.Messages[2].Take(2));
            });
        }

        [Fact]
        public void GetLicence_MakesTheHardwareFile_AndTheRefusedSalesRequestLeadsBackToTheLoggedInView()
        {
            string generator = HardwareGenerator();
            string folder = Path.GetDirectoryName(generator);
            // After the run only the newly generated file is left, so a stale .hid.base64 file
            // must be removed.
            File.WriteAllText(Path.Combine(folder, "old.hid.base64"), "old");
            try
            {
                SupportWindow.Run(false, window =>
                {
                    var loggedIn = window.Child<LoggedInControl>("loggedInControl");
                    // Putting a user on the logged-in view directly skips the sign-in exchange.
                    loggedIn.LoggedUser = new User { Login = "user@example.com", PasswordHash = "secret".HashString() };
                    window.Control.ShowControl(loggedIn, "Авторизация прошла успешно.");
                    window.Control.HidgenPath = generator;
                    window.Click(loggedIn, "_btnGetLicense");
                    // The gears icon is shown while the request is still running.
                    Assert.Equal(LoadingControl.IconEnum.Gears, window.Child<LoadingControl>("loadingControl").StatusIcon);

                    window.PumpUntil(() => window.Messages.Count == 2 && window.Shown == loggedIn);
                    // The refused sales request is reported as ErrorRequest and the window goes
                    // back to the logged-in view.
                    Assert.Equal(ErrCode.ErrorRequest.ToMessage(), window.Messages[1][1]);
                });
                Assert.Equal(new[] { "machine.hid.base64" }, Directory.GetFiles(folder, "*.hid.base64").Select(Path.GetFileName));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void SignedIn_TwoSales_TheChosenOneIsActivated_AndItsLicenceIsReceived()
        {
            string generator = HardwareGenerator();
            // The fake server replaces the instance for this whole block, so every step in the
            // flow succeeds.
            using (var server = new FakeLicenseService())
            {
                server.Replies["IsUserExists"] = "OK";
                server.Replies["GetSaleForUser"] = "<Response code=\"NoError\">" +
                    "<Sale><Id>s1</Id><ProductPack>Pack A</ProductPack><SaleDate>01.02.2020 10:00:00</SaleDate><HardwareLimit>2</HardwareLimit><ActivatedLimit>2</ActivatedLimit><CountOfAvailableRemovals>0</CountOfAvailableRemovals></Sale>" +
                    "<Sale><Id>s2</Id><ProductPack>Pack B</ProductPack><SaleDate>05.06.2021 00:00:00</SaleDate><HardwareLimit>2</HardwareLimit><ActivatedLimit>2</ActivatedLimit><CountOfAvailableRemovals>0</CountOfAvailableRemovals></Sale></Response>";
                server.Replies["GetHardwareID"] = "OK:Demo";
                server.Replies["AddHardware"] = "OK:h9";
                server.Replies["SetHardwareActivateStatus"] = "OK";
                server.Replies["DownloadLiscenseFiles"] = Convert.ToBase64String(Encoding.ASCII.GetBytes("LICENSE"));
                string manufacturer = null;
                try
                {
                    SupportWindow.Run(false, window =>
                    {
                        manufacturer = window.Product.Manufacturer;
                        int received = 0;
                        // Counts how many times the control reports that a licence was received.
                        window.Control.LicenseReceived = () => received++;
                        window.Control.HidgenPath = generator;
                        var auth = window.Child<AuthorizationControl>("authorizationControl");
                        var loggedIn = window.Child<LoggedInControl>("loggedInControl");
                        auth.Login = "user@example.com";
                        auth.Password = "secret";
                        window.Click(auth, "AUTH_BUTTON");
                        window.PumpUntil(() => window.Shown == loggedIn);
                        string login, hash;
                        // A successful sign-in stores the login and the password hash under the
                        // product's manufacturer key.
                        Assert.True(Global.UserAuthInfo.GetAuthInfoFromRegistry(manufacturer, out login, out hash));
                        Assert.Equal("secret".HashString(), hash);

                        window.Click(loggedIn, "_btnGetLicense");
                        var select = window.Child<SelectSaleControl>("selectSaleControl");
                        window.PumpUntil(() => window.Shown == select);
                        var list = (ListBox)SupportWindow.Field(select, "salesListBox");
                        Assert.Equal(2, list.Items.Count);
                        list.SelectedIndex = 1;
                        window.Click(select, "selectButton");
                        window.PumpUntil(() => received == 1);
                        Assert.Equal("LICENSE", Encoding.ASCII.GetString(window.Control.ProductLicense.Content));
                        Assert.Equal(LoadingControl.IconEnum.Ok, window.Child<LoadingControl>("loadingControl").StatusIcon);
                        Assert.Contains("DownloadLiscenseFiles(s2,h9)", server.Calls);
                    });
                }
                finally
                {
                    // Removes the auth data that the successful sign-in wrote.
                    Registry.CurrentUser.DeleteSubKeyTree(@"Software\" + manufacturer, false);
                    Directory.Delete(Path.GetDirectoryName(generator), true);
                }
            }
        }

        [Fact]
        public void InfoMessage_ShowsAnErrorCodesTextWithTheHelpLink_AndAPlainMessageWithout()
        {
            SupportWindow.Run(null, window =>
            {
                // This Show call and the next one block until the timer closes their box, so the
                // entries are already there when the assertions run.
                InfoMessage.Show(ErrCode.DemoExpired, "Поддержка", MessageBoxIcon.Error);
                InfoMessage.Show("Лицензия получена", "Пример");

                Assert.Equal(new[] { "Поддержка", "Срок действия демонстрационной версии истёк" }, window.Messages[0].Take(2));
                // Only the error-code form shows the help link.
                Assert.NotNull(window.Messages[0][2]);
                Assert.Equal(new[] { "Пример", "Лицензия получена", null }, window.Messages[1]);
            });
        }

        [Fact]
        public void InstallerCommands_FillTheLogin_AndStartSignIn()
        {
            SupportWindow.Run(false, window =>
            {
                var auth = window.Child<AuthorizationControl>("authorizationControl");
                // The login is trimmed and lower-cased, and the command name matches regardless of
                // case. An unknown command is ignored without failing the others.
                window.FromInstaller("setlogin= User@Example.com ", "SetPassword=secret", "NoSuchCommand=x");
                Assert.Equal("user@example.com", auth.Login);
                Assert.Equal("secret", auth.Password);

                // StartInstall starts the same sign-in as the button, and the server refuses it.
                window.FromInstaller("StartInstall");
                window.PumpUntil(() => window.Messages.Count == 2 && window.Shown == auth);
                Assert.Equal(Refused, window.Messages[1][1]);
            });
        }
    }
}
