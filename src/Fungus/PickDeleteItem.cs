/*
 * Removes the inventory item at a given slot through the ItemBlockGrid singleton, then continues
 * without checking any result.
 */
using UnityEngine;
namespace Fungus
{
    [CommandInfo("游戏控制",
                 "删除背包物品",
                 "删除背包中对应位置一个物品",
                 0)]
    [AddComponentMenu("")]
    public class PickDeleteItem : Command
    {
        [Tooltip("物品背包中的位置id")]
        [SerializeField] protected IntegerData itemPos;


        public override void OnEnter()
        {
            // This takes a slot position in the inventory, not the item id that PickAddItem takes.
            ItemBlockGrid.instance.RemoveOneItem(itemPos.Value);

            Continue();
        }

        public override string GetSummary()
        {
            return "删除背包中对应位置一个物品";
        }

        public override Color GetButtonColor()
        {
            return new Color32(198, 117, 255, 255);
        }
    }
}
