/*
 * Tells the GameManager singleton that the current level has been won, then continues the
 * flowchart.
 */
using UnityEngine;
namespace Fungus
{
    [CommandInfo("游戏控制",
                 "游戏胜利",
                 "当前关卡胜利",
                 0)]
    [AddComponentMenu("")]
    public class ToGameWin : Command
    {
        public override void OnEnter()
        {
            GameManager.instance.GameWin();

            // Continue runs only after GameWin returns, so any state it changes is already set for
            // the following commands.
            Continue();
        }

        public override string GetSummary()
        {
            return "当前关卡胜利";
        }

        public override Color GetButtonColor()
        {
            return new Color32(198, 117, 255, 255);
        }
    }

}
