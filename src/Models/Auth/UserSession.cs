namespace CreditLife.Models.Auth
{
    /// <summary>
    /// The signed-in user, kept in protected session storage.
    /// </summary>
    public class UserSession
    {
        public string UserId { get; set; } = string.Empty;
        public string Username { get; set; } = string.Empty;
    }
}
