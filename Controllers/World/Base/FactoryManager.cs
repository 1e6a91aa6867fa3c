namespace Assets.Scripts.Controllers.World.Base
{
    using Models;

    /// <summary>
    /// The shared item pool and item stack factory.
    /// </summary>
    public static class FactoryManager
    {
        public static readonly ItemBasePool ItemBasePool = new ItemBasePool();

        public static readonly ItemHolderFactory ItemHolderFactory = new ItemHolderFactory();
    }
}
