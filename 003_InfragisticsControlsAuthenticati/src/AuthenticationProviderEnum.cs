namespace Infragistics.Controls.Authentication
{
    /// <summary>
    /// Names the built-in authentication providers.
    /// </summary>
    public enum AuthenticationProviderEnum
    {
        Twitter,
        Facebook,
        LiveId,
        Google
    }
}
