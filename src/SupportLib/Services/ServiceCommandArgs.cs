/*
 * Pairs an installer service command with its string argument, both set here.
 */
using CyneRex.InterfacesLibrary.Installer;

namespace SupportLib.Services
{
    public partial class ServiceCommandArgs
    {
        public ServiceCommandArgs(InstallerServiceCommand command, string argument)
        {
            Command = command;
            Argument = argument;
        }
    }
}
