/*
 * Runs a test body on a dedicated STA thread that hosts MainSupportControl in a form, the way the
 * program does. A WinForms timer on that thread records and closes every open InfoMessage, which
 * lets code that shows modal messages carry on. Helpers reach private fields by reflection to
 * click buttons and read views. FromInstaller sends commands from another thread while PumpUntil
 * keeps the window's message loop running. An exception from the body is captured and rethrown on
 * the calling thread so xUnit reports it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using global::SupportLib;
using global::SupportLib.Services;
using InstInterface;
using Xunit;

namespace Tests.SupportLib
{
    /// <summary>
    /// Окно-хозяин MainSupportControl на своём потоке (под Xvfb), как его строит программа. Каждое
    /// открытое InfoMessage запоминается (заголовок, текст, ссылка или null) и закрывается.
    /// </summary>
    internal sealed class SupportWindow
    {
        /// <summary>
        /// Each entry holds the title, the message text, and the help link text, or null when the
        /// link is hidden.
        /// </summary>
        public List<string[]> Messages { get; } = new List<string[]>();

        public MainSupportControl Control { get; private set; }

        public ProductDescription Product { get; private set; }

        /// <summary>
        /// Текущий вид в панели MainSupportControl
        /// </summary>
        public Control Shown
        {
            // Gives null when the panel is empty. SingleOrDefault throws if more than one view is
            // present.
            get { return ((Control)Field(Control, "mainPanel")).Controls.Cast<Control>().SingleOrDefault(); }
        }

        /// <summary>
        /// Выполняет body в окне: demo - режим Init (продукт без сохранённого входа), null - без окна
        /// </summary>
        public static void Run(bool? demo, Action<SupportWindow> body)
        {
            Exception failure = null;
            var thread = new Thread(() =>
            {
                var window = new SupportWindow();
                // The timer fires only while this thread is processing messages, for example
                // inside a modal message box or PumpUntil.
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (sender, e) => window.CloseMessages();
                timer.Start();
                var form = new Form();
                try
                {
                    if (demo != null)
                    {
                        // A unique manufacturer keeps registry data apart between runs.
                        window.Product = new ProductDescription { Name = "product", Manufacturer = "windowtests" + Guid.NewGuid().ToString("N"), TypeID = "1", Version = "1.0", Locale = "ru" };
                        window.Control = new MainSupportControl { Dock = DockStyle.Fill };
                        form.Controls.Add(window.Control);
                        // The form is shown before Init so the control already has its window when
                        // Init runs.
                        form.Show();
                        window.Control.Init(window.Product, demo.Value);
                    }
                    body(window);
                }
                catch (Exception e)
                {
                    failure = e;
                }
                finally
                {
                    timer.Dispose();
                    // Виды, снятые с панели, MainSupportControl не освобождает, а команды установщика
                    // (статическое событие) шли бы в них через Invoke на завершённый поток
                    if (window.Control != null)
                        foreach (string view in new[] { "authorizationControl", "demoAuthorizationControl", "loadingControl", "loggedInControl", "selectSaleControl" })
                            window.Child<Control>(view).Dispose();
                    form.Dispose();
                }
            });
            // WinForms requires an STA thread.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (failure != null)
                ExceptionDispatchInfo.Capture(failure).Throw();
        }

        public static object Field(object owner, string name)
        {
            // Only fields declared on the object's runtime type are found. A private field of a
            // base class would not be found, and GetValue would then fail on the null FieldInfo.
            return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public T Child<T>(string name)
        {
            return (T)Field(Control, name);
        }

        /// <summary>
        /// Нажатие кнопки (поле name) вида
        /// </summary>
        public void Click(object view, string name)
        {
            ((Button)Field(view, name)).PerformClick();
        }

        /// <summary>
        /// Команды "Команда[=аргумент]" из другого потока, как их передаёт служба установщика
        /// </summary>
        public void FromInstaller(params string[] commands)
        {
            var sender = new Thread(() =>
            {
                foreach (string command in commands)
                {
                    string[] parts = command.Split(new[] { '=' }, 2);
                    // The command is split at the first '=' only: "a=b=c" gives "a" and "b=c", and
                    // a command without '=' gets a null argument.
                    InstallerService.Instance.ExecuteCommand(parts[0], parts.Length > 1 ? parts[1] : null);
                }
            });
            sender.Start();
            // Pumping while waiting lets the commands marshal onto the window thread. A plain Join
            // would block them.
            PumpUntil(() => !sender.IsAlive);
        }

        public void PumpUntil(Func<bool> done)
        {
            DateTime deadline = DateTime.Now.AddSeconds(60);
            while (!done())
            {
                // Gives up after 60 seconds with a failed assertion instead of hanging.
                Assert.True(DateTime.Now < deadline, "Окно не пришло в ожидаемое состояние");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        private void CloseMessages()
        {
            foreach (InfoMessage message in Application.OpenForms.OfType<InfoMessage>().ToList())
            {
                var link = (Control)Field(message, "hyperLinkEditHelpLink");
                Messages.Add(new[] { message.Text, ((Control)Field(message, "labelControlMessage")).Text, link.Visible ? link.Text : null });
                message.Close();
            }
        }
    }
}
