/*
 * Shows or hides a chosen GameObject by setting its active flag from a boolean, then continues.
 */
using UnityEngine;
namespace Fungus
{
	/// <summary>
	/// 设定物体显隐
	/// </summary>

	[CommandInfo("游戏控制",
				 "控制显隐",
				 "设置物体显隐",
				 0)]
	[AddComponentMenu("")]
	public class SetObjectActive : Command
	{
        [Tooltip("操作物体")]
        [SerializeField] protected GameObjectData aGameObject;

        [Tooltip("开关状态")]
        [SerializeField] protected BooleanData isOpen;


        public override void OnEnter()
		{
            // SetActive changes only this object's own flag. Its children stay hidden while it is
            // inactive, whatever their own flags are.
            aGameObject.Value.SetActive(isOpen.Value);

            Continue();
        }

		public override string GetSummary()
		{
			return "设置物体显隐";
		}

		public override Color GetButtonColor()
		{
			return new Color32(198, 117, 255, 255);
		}
	}
}
