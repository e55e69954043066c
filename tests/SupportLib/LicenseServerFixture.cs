using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Xunit;

namespace Tests.SupportLib
{
    /// <summary>
    /// Запускает стенд лицензионного сервера (LicenseServer.exe из папки вывода тестов) на
    /// свободном порту и направляет на него клиентов (настройка Global LicenseServerUrl).
    /// Все тесты SupportLib идут в одной коллекции: UserAreaFunctions - одиночка, его клиенты
    /// получают адрес при первом создании.
    /// </summary>
    public sealed class LicenseServerFixture : IDisposable
    {
        private readonly Process _server;

        public LicenseServerFixture()
        {
            int port = FreePort();
            string exe = Path.Combine(Path.GetDirectoryName(new Uri(typeof(LicenseServerFixture).Assembly.CodeBase).LocalPath), "LicenseServer.exe");
            bool mono = Type.GetType("Mono.Runtime") != null;
            var start = new ProcessStartInfo(mono ? Process.GetCurrentProcess().MainModule.FileName : exe,
                (mono ? "\"" + exe + "\" " : "") + port)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                StandardOutputEncoding = Encoding.UTF8,
            };
            _server = Process.Start(start);
            string url = "http://127.0.0.1:" + port + "/";
            // Сервер пишет строку со своим адресом, когда уже слушает
            var reading = _server.StandardOutput.ReadLineAsync();
            if (!reading.Wait(TimeSpan.FromSeconds(60)) || reading.Result == null || !reading.Result.Contains(url))
            {
                Dispose();
                throw new InvalidOperationException("Стенд лицензионного сервера не запустился: " + (reading.IsCompleted ? reading.Result : "нет ответа"));
            }
            Global.Properties.Settings.Default["LicenseServerUrl"] = url;
        }

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Dispose()
        {
            if (!_server.HasExited)
            {
                _server.Kill();
                _server.WaitForExit(10000);
            }
            _server.Dispose();
        }
    }

    [CollectionDefinition("SupportLib")]
    public class SupportLibCollection : ICollectionFixture<LicenseServerFixture>
    {
    }
}
