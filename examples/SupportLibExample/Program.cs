// Короткий пример SupportLib: программа-хозяин показывает MainSupportControl в своём окне.
// Запуск: mono SupportLibExample.exe [demo] [Команда[=аргумент] ...]
//   demo    - демо-режим: Init(продукт, true); без него - обычный вход: Init(продукт, false).
//   Команды - команды InstallerService (SetLogin=..., SetPassword=..., StartInstall, UserAuth=...,
//   UserLogIn=..., UserSignIn, PluginConnected): пример выполняет их через ExecuteCommand, когда окно
//   открыто, как их прислал бы установщик по именованному каналу (клиент канала Mono не умеет, см. README).
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using InstInterface;
using SupportLib;
using SupportLib.Services;

namespace SupportLibExample
{
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            bool demo = args.Contains("demo");
            ProductDescription product = new ProductDescription
            {
                Name = "ExampleProduct",
                Manufacturer = Global.Properties.Settings.Default.Url,
                TypeID = "1",
                Version = "1.0",
                Locale = "ru"
            };

            Application.EnableVisualStyles();
            // Служба команд установщика: хозяин открывает её при запуске и закрывает при выходе
            InstallerService.Instance.Init();

            Form form = new Form();
            form.Text = "SupportLibExample";
            form.ClientSize = new Size(460, 360);
            MainSupportControl support = new MainSupportControl();
            support.Dock = DockStyle.Fill;
            support.HidgenPath = Path.Combine(Application.StartupPath, "HardwareIDGeneratorApp.exe");
            support.HeaderText = (demo ? "Демо-доступ: " : "Вход: ") + product.Name + " " + product.Version;
            support.LicenseReceived = () => MessageBox.Show(string.Format("Лицензия \"{0}\" для {1}: {2} байт",
                support.ProductLicense.Name, support.CurrentProduct.Name, support.ProductLicense.Content.Length), form.Text);
            form.Controls.Add(support);
            form.Shown += (sender, e) =>
            {
                support.Init(product, demo);
                foreach (string command in args.Where(a => a != "demo"))
                {
                    string[] parts = command.Split(new[] { '=' }, 2);
                    InstallerService.Instance.ExecuteCommand(parts[0], parts.Length > 1 ? parts[1] : null);
                }
            };
            Application.Run(form);

            InstallerService.Instance.Close();
        }
    }
}
