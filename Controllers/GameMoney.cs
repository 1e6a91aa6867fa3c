namespace Assets.Scripts.Controllers
{
    using Tools.LockedData;
    using UnityEngine;

    /// <summary>
    /// The player's coins, kept in a LockedInt; a new game has none.
    /// </summary>
    public class GameMoney
    {
        private readonly LockedInt _money = new LockedInt();

        public int GetMoneyAmount()
        {
            return this._money.Value;
        }

        /// <summary>
        /// Pays and returns true when the coins cover the price; otherwise changes nothing.
        /// </summary>
        public bool PayPrice(int price)
        {
            var moneyAmount = this.GetMoneyAmount();
            if (moneyAmount < price)
            {
                return false;
            }

            this.WriteMoney(moneyAmount - price, -price);
            return true;
        }

        public void WriteMoney(int newAmount, int change)
        {
            this._money.Value = newAmount;
            Debug.Log("Coins: " + newAmount + " (" + change + ")");
        }
    }
}
