using System;

namespace Infragistics.Controls.Authentication.Protocol
{
    /// <summary>
    /// Where the providers' endpoints are reached. The settings hold each provider's own address; when the setting
    /// <see cref="SettingName"/> (an environment variable) names a sign-in server, e.g. a stand-in on this machine,
    /// each address is reached there instead, under its host and path.
    /// </summary>
    internal static class ProviderAddress
    {
        public const string SettingName = "SIGNIN_SERVER_ADDRESS";

        public static string Resolve(string address)
        {
            var server = Environment.GetEnvironmentVariable(SettingName);
            if (String.IsNullOrEmpty(server))
            {
                return address;
            }
            var uri = new Uri(address);
            return server.TrimEnd('/') + "/" + uri.Host + uri.PathAndQuery;
        }
    }
}
