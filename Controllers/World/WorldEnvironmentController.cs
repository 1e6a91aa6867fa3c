namespace Assets.Scripts.Controllers.World
{
    /// <summary>
    /// The level's environment; it holds the game clock.
    /// </summary>
    public class WorldEnvironmentController
    {
        public GameTimeController GameTimeController { get; private set; } = new GameTimeController();
    }

    /// <summary>
    /// The game clock, in real-time seconds.
    /// </summary>
    public class GameTimeController
    {
        public float RealTimeSeconds { get; private set; }

        public void AddRealTimeSeconds(float seconds)
        {
            this.RealTimeSeconds += seconds;
        }
    }
}
