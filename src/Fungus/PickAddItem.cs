/*
 * Asks the ItemBlockGrid singleton to add one item, given by id and sprite name, to the inventory.
 * It stores whether the add worked in an optional boolean variable, then continues whether it
 * worked or not.
 */
using UnityEngine;
namespace Fungus
{
    [CommandInfo("游戏控制",
                 "添加背包物品",
                 "获得一个交互物 添加到交互列表",
                 0)]
    [AddComponentMenu("")]
    public class PickAddItem : Command
    {
        [Tooltip("物品id")]
        [SerializeField] protected IntegerData itemInterId;

        [Tooltip("物品 图片名")]
        [SerializeField] protected StringData spriteName;

        [Tooltip("是否拾取成功")]
        [SerializeField] [VariableProperty(typeof(BooleanVariable))] protected BooleanVariable isSuccess;

        public override void OnEnter()
        {
            // The add is attempted even when no result variable is selected; in that case the
            // outcome is simply dropped.
            bool successPick = ItemBlockGrid.instance.AddOneItem(itemInterId.Value, spriteName.Value);

            if(isSuccess != null)
            {
                // A flowchart can branch on this value after the command.
                isSuccess.Value = successPick;
            }

            Continue();
        }

        public override string GetSummary()
        {
            return "获得一个交互物 添加到交互列表";
        }

        public override Color GetButtonColor()
        {
            return new Color32(198, 117, 255, 255);
        }
    }
}
