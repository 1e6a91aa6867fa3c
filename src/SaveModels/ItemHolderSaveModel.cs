/*
 * Plain save record for an ItemHolder, with the item stored by its name.
 */
namespace Assets.Scripts.Models.SaveModels
{
    public class ItemHolderSaveModel
    {
        public string ItemName;
        public int Amount;
        public float Condition;
    }
}
