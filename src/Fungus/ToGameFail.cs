/*
 * Tells the GameManager singleton that the current level has failed, then continues the flowchart.
 */
using UnityEngine;
namespace Fungus
{
    [CommandInfo("游戏控制",
                 "游戏失败",
                 "当前关卡失败",
                 0)]
    [AddComponentMenu("")]
    public class ToGameFail : Command
    {
        public override void OnEnter()
        {
            GameManager.instance.GameFail();

            // Continue runs only after GameFail returns, so any state it changes is already set
            // for the following commands.
            Continue();
        }

        public override string GetSummary()
        {
            return "当前关卡失败";
        }

        public override Color GetButtonColor()
        {
            return new Color32(198, 117, 255, 255);
        }
    }

}
