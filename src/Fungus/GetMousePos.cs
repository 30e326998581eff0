/*
 * Reads the current mouse position from the ClickEffect singleton and writes it into a chosen
 * Vector3 variable, then lets the flowchart continue.
 */
using UnityEngine;
namespace Fungus
{
    /// <summary>
    /// 获取鼠标当前位置
    /// </summary>

    [CommandInfo("游戏控制",
                 "获取鼠标位置",
                 "获取鼠标当前位置",
                 0)]
    [AddComponentMenu("")]
    public class GetMousePos : Command
    {
        [Tooltip("鼠标的位置")]
        [SerializeField] [VariableProperty(typeof(Vector3Variable))] protected Vector3Variable outPosition;

        
        public override void OnEnter()
        {
            // With no variable selected, the position is never read, but the flow still continues.
            if(outPosition != null)
            {
                outPosition.Value = ClickEffect.instance.GetMousePosition();
            }

            Continue();
        }

        public override string GetSummary()
        {
            // The summary marks the command as incomplete when the output variable is missing.
            if (outPosition == null)
            {
                return "参数不全";
            }

            return "获取鼠标当前位置";
        }

        public override Color GetButtonColor()
        {
            return new Color32(198, 117, 255, 255);
        }
    }
}
