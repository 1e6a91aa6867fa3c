namespace Assets.Scripts.Controllers.World
{
    /// <summary>
    /// The terrain's resources; its game space keeps the draw distance.
    /// </summary>
    public class TerrainResourcesManager
    {
        public GameSpaceManager GameSpaceManager { get; private set; } = new GameSpaceManager();
    }

    public class GameSpaceManager
    {
        public float DrawDistance { get; private set; }

        public void SetDrawDistance(float drawDistance)
        {
            this.DrawDistance = drawDistance;
        }
    }
}
