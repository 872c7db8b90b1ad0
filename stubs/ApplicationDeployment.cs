// Stand-in for ClickOnce's ApplicationDeployment, which only .NET Framework on Windows has.
// The URL that launched the program comes from the environment variable ACTIVATION_URI.
namespace System.Deployment.Application
{
    public class ApplicationDeployment
    {
        static string Url => Environment.GetEnvironmentVariable("ACTIVATION_URI");

        public static bool IsNetworkDeployed => !string.IsNullOrEmpty(Url);

        public static ApplicationDeployment CurrentDeployment =>
            IsNetworkDeployed ? new ApplicationDeployment() : throw new InvalidOperationException("Not network deployed.");

        public Uri ActivationUri => new Uri(Url);
    }
}
