namespace Assets.Scripts.Controllers
{
    /// <summary>
    /// The volumes, 0 to 1, that effects and music play at.
    /// </summary>
    public class SoundManager
    {
        public float CommonFxVolume { get; private set; } = 1f;

        public float CommonMusicVolume { get; private set; } = 1f;

        public void SetCommonFxVolume(float volume)
        {
            this.CommonFxVolume = volume;
        }

        public void SetCommonMusicVolume(float volume)
        {
            this.CommonMusicVolume = volume;
        }
    }
}
