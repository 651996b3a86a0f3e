// Stand-in for Windows' service manager, which Mono lacks on Linux: every service counts as running.
namespace System.ServiceProcess
{
  public enum ServiceControllerStatus
  {
    Running = 4
  }

  public class ServiceController
  {
    public ServiceController(string name)
    {
    }

    /// <summary>
    /// This returns at once, unlike .NET, which waits or throws TimeoutException.
    /// </summary>
    public void WaitForStatus(ServiceControllerStatus status, TimeSpan timeout)
    {
    }
  }
}
