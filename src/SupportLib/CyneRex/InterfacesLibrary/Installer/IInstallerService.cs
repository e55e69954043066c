using System.ServiceModel;

namespace CyneRex.InterfacesLibrary.Installer
{
    /// <summary>
    /// Контракт службы, через которую установщик управляет библиотекой (именованный канал)
    /// </summary>
    [ServiceContract]
    public interface IInstallerService
    {
        /// <summary>
        /// Выполнить команду (имя из InstallerServiceCommand, без учёта регистра)
        /// </summary>
        [OperationContract]
        void ExecuteCommand(string command, string argument = null);
    }
}
