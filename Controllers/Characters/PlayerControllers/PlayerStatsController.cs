namespace Assets.Scripts.Controllers.Characters.PlayerControllers
{
    public class PlayerStatsController
    {
        public LiveStats LiveStats { get; private set; } = new LiveStats();
    }

    public class LiveStats
    {
        public LiveStat Energy { get; private set; } = new LiveStat(50f, 100f);
    }

    /// <summary>
    /// A stat with its value and maximum.
    /// </summary>
    public class LiveStat
    {
        public LiveStat(float value, float maxValue)
        {
            this.Value = value;
            this.MaxValue = maxValue;
        }

        public float Value { get; private set; }

        public float MaxValue { get; private set; }

        /// <summary>
        /// Adds delta, kept within 0 and the maximum.
        /// </summary>
        public void UpdateStat(float delta)
        {
            this.Value = System.Math.Clamp(this.Value + delta, 0f, this.MaxValue);
        }
    }
}
