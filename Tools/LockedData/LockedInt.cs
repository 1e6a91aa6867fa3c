namespace Assets.Scripts.Tools.LockedData
{
    /// <summary>
    /// An integer kept masked in memory with a key of its own, never as the plain number.
    /// </summary>
    public class LockedInt
    {
        private readonly int _key = new System.Random().Next(1, int.MaxValue);
        private int _maskedValue;

        public LockedInt(int value = 0)
        {
            this.Value = value;
        }

        public int Value
        {
            get { return this._maskedValue ^ this._key; }
            set { this._maskedValue = value ^ this._key; }
        }
    }
}
