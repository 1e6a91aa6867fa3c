using Assets.Scripts.Models.Interactive.Electricity;

namespace Assets.Scripts.Models.Interactive.Interfaces
{
    /// <summary>
    /// An object whose work the player starts, stops and skips from a panel.
    /// </summary>
    public interface IStartable
    {
        ItemProcessStatus GetWorkStatus();
        void StartAction();
        void StopAction();
        void SkipIteration();
    }
}
