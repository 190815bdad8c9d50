namespace CreditLife.Models.Auth
{
    /// <summary>
    /// The directory server, bound from the "LdapSettings" section of the settings.
    /// </summary>
    public class LdapSettings
    {
        public string Server { get; set; } = string.Empty;
        public int Port { get; set; } = 389;
        public string Domain { get; set; } = string.Empty;
    }
}
