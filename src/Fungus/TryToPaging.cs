/*
 * Asks the GameUICtrl singleton to turn the scene page in the chosen direction, then continues.
 */
using UnityEngine;
namespace Fungus
{
    /// <summary>
    /// 控制游戏界面翻页
    /// </summary>
    [CommandInfo("游戏控制",
                 "翻页",
                 "控制场景翻页",
                 0)]
    [AddComponentMenu("")]
    public class TryToPaging : Command
    {
        [Tooltip("向左")]
        [SerializeField] protected BooleanData isLeft;


        public override void OnEnter()
        {
            // The direction flag is passed as it is. The command neither waits for nor inspects
            // the outcome, so the flow moves on straight away.
            GameUICtrl.instance.TryToPaging(isLeft.Value);

            Continue();
        }

        public override string GetSummary()
        {
            return "控制场景翻页";
        }

        public override Color GetButtonColor()
        {
            return new Color32(198, 117, 255, 255);
        }
    }

}
