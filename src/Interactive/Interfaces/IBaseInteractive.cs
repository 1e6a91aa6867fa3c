using Assets.Scripts.Controllers.Characters.PlayerControllers;

namespace Assets.Scripts.Models.Interactive.Interfaces
{
    /// <summary>
    /// An object the player can use.
    /// </summary>
    public interface IBaseInteractive
    {
        bool Use(PlayerViewController pvc = null);
    }
}
