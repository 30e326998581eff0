/*
 * Copies the current and the maximum level from the GameManager singleton into two optional
 * integer variables and then continues. Each variable is written only if it is selected, so either
 * one can be left empty on its own.
 */
using UnityEngine;
namespace Fungus
{
    [CommandInfo("游戏控制",
                 "获取关卡位置",
                 "获取当前关卡和最大关卡",
                 0)]
    [AddComponentMenu("")]
    public class GetNowLevel : Command
    {
        [Tooltip("当前关卡")]
        [SerializeField] [VariableProperty(typeof(IntegerVariable))] protected IntegerVariable nowLevel;

        [Tooltip("最大关卡")]
        [SerializeField] [VariableProperty(typeof(IntegerVariable))] protected IntegerVariable maxLevel;


        public override void OnEnter()
        {
            if (nowLevel != null)
            {
                // Reads the value at the moment the command runs. Later changes in GameManager are
                // not reflected in the variable.
                nowLevel.Value = GameManager.instance.nowLevel;
            }

            if (maxLevel != null)
            {
                maxLevel.Value = GameManager.instance.maxLevel;
            }

            Continue();
        }


        public override string GetSummary()
        {
            return "获取当前关卡和最大关卡";
        }

        public override Color GetButtonColor()
        {
            return new Color32(198, 117, 255, 255);
        }
    }

}
