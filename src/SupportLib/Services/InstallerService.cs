/*
 * Hosts a named-pipe WCF endpoint that other processes use to send installer commands as strings,
 * and raises the static OnCommand event for each one it recognises. Init opens the host on a
 * background thread and returns at once. Close waits for that thread, then shuts the host down.
 * The host, the thread and the event are static, so all instances share them, and callers reach
 * the object through the lazily created Instance.
 */
using System;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using System.Threading;
using CyneRex.InterfacesLibrary.Installer;

namespace SupportLib.Services
{
    public class InstallerService : IInstallerService
    {
        /// <summary>
        /// The event is static, so subscribers receive commands from any instance of the class,
        /// including instances the host creates from the type.
        /// </summary>
        public static event EventHandler<ServiceCommandArgs> OnCommand;

        private static ServiceHost _serviceHost;

        private static Thread _initThread;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CallEventOnCommand(ServiceCommandArgs args)
        {
            // Copying the delegate to a local means a handler removed on another thread between
            // the null check and the call cannot cause a null reference.
            var handler = OnCommand;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private InstallerService()
        {
        }
        /// <summary>
        /// Lazy's default mode is thread-safe, so concurrent first reads of Instance create only
        /// one object.
        /// </summary>
        private static readonly Lazy<InstallerService> lazy = new Lazy<InstallerService>(() => new InstallerService());
        public static InstallerService Instance { get { return lazy.Value; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Init()
        {
            _initThread = new Thread(() =>
            {
                _serviceHost = new ServiceHost(typeof(InstallerService), new Uri("net.pipe://localhost/Zenno"));

                try
                {
                    NetNamedPipeBinding binding = new NetNamedPipeBinding();
                    binding.MaxConnections = 20;
                    // Each size limit here is 1024*1024*10 = 10,485,760 bytes, and the binding
                    // rejects messages or buffers larger than that.
                    binding.MaxBufferSize = 1024 * 1024 * 10;
                    binding.MaxBufferPoolSize = 1024 * 1024 * 10;
                    binding.ReaderQuotas.MaxArrayLength = 1024 * 1024 * 10;
                    binding.ReaderQuotas.MaxBytesPerRead = 1024 * 1024 * 10;
                    binding.ReaderQuotas.MaxStringContentLength = 1024 * 1024 * 10;
                    binding.ReaderQuotas.MaxNameTableCharCount = 1024 * 1024 * 10;
                    binding.MaxReceivedMessageSize = 1024 * 1024 * 10;
                    binding.CloseTimeout = new TimeSpan(0, 20, 0);
                    // The receive timeout lets an idle session stay open for up to 48 hours before
                    // it is closed.
                    binding.ReceiveTimeout = new TimeSpan(48, 0, 0);
                    binding.SendTimeout = new TimeSpan(0, 20, 0);
                    _serviceHost.AddServiceEndpoint(typeof(IInstallerService), binding, "PipeReverse");
                    _serviceHost.Open();
                }
                catch (Exception ex)
                {
                    InstInterface.Logger.WriteE(ex.Message);
                }
            });
            // Init returns before the host is open, and any failure to open it only reaches the
            // log.
            _initThread.Start();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Close()
        {
            // Close never throws; a host that failed to open or is already faulted is ignored.
            // It first waits for Init's thread, so a host still opening is closed too.
            try
            {
                if (_initThread != null)
                    _initThread.Join();
                if (_serviceHost != null)
                {
                    _serviceHost.Close();
                }
            }
            catch (Exception)
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ExecuteCommand(string command, string argument = null)
        {
            InstallerServiceCommand installerServiceCommand;
            // Matching ignores case, and numeric strings also parse even when no enum member has
            // that value.
            if (!Enum.TryParse(command, true, out installerServiceCommand))
            {
                InstInterface.Logger.WriteE(String.Format("Install service executed unknown command [{0}]", command));
                return;
            }

            var commandEventArgs = new ServiceCommandArgs(installerServiceCommand, argument);
            CallEventOnCommand(commandEventArgs);
        }
    }

    public partial class ServiceCommandArgs : EventArgs
    {
        public InstallerServiceCommand Command { get; private set; }
        public string Argument { get; private set; }
    }
}
