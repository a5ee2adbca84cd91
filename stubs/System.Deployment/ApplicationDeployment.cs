// Stand-in for System.Deployment's ApplicationDeployment (ClickOnce), which Mono does not have.
// This program is never ClickOnce-deployed here, so it always reports not deployed.
namespace System.Deployment.Application
{
    public class ApplicationDeployment
    {
        public static bool IsNetworkDeployed
        {
            get { return false; }
        }

        public static ApplicationDeployment CurrentDeployment
        {
            get { throw new InvalidOperationException("Application is not network deployed."); }
        }

        public Version CurrentVersion { get; private set; }
    }
}
