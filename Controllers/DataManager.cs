namespace Assets.Scripts.Controllers
{
    /// <summary>
    /// The game's data: the level logic and the shop.
    /// </summary>
    public class DataManager
    {
        public MainGameLogic MainGameLogic { get; private set; } = new MainGameLogic();

        public ShopManager ShopManager { get; private set; } = new ShopManager();
    }

    public class MainGameLogic
    {
        public LevelManager LevelManager { get; private set; } = new LevelManager();
    }

    public class ShopManager
    {
        public GameMoney GameMoney { get; private set; } = new GameMoney();
    }
}
