/*
 * NotifyStateChanged raises OnChange for every current subscriber; with none, nothing happens.
 */
namespace CreditLife.Services.Setup.Application
{
    public class MenuStateServices
    {
        public event Action? OnChange;
        public void NotifyStateChanged() => OnChange?.Invoke();
    }
}
