/*
 * Declares three boolean checks, one each for Windows, Linux and macOS.
 */
namespace Syteto.AgentController.Business.Helpers.Interfaces;

public interface IPlatformHelper
{
    bool IsWindows();
    bool IsLinux();
    bool IsMacOS();
}
