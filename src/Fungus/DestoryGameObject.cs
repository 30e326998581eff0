/*
 * Destroys a chosen object after a delay in seconds, or the object this command sits on when none
 * is chosen. It calls Continue straight away, without waiting for the object to be destroyed.
 */
using UnityEngine;
namespace Fungus
{
	/// <summary>
	/// 销毁一个物体 为空则销毁自己
	/// </summary>

	[CommandInfo("游戏控制",
				 "销毁一个物体",
				 "控制销毁一个物体 为空则销毁自己",
				 0)]
	[AddComponentMenu("")]
	public class DestoryGameObject : Command
	{
        [Tooltip("延迟时间")]
        [SerializeField] protected FloatData time;

        [Tooltip("操作物体")]
        [SerializeField] protected GameObjectData aGameObject;


        public override void OnEnter()
		{
            if (aGameObject.Value == null)
            {//销毁自己

                aGameObject.Value = this.gameObject;
            }

            // Unity's Destroy with a delay schedules removal, and the object is not gone until at
            // least the end of the frame.
            Object.Destroy(aGameObject.Value, time.Value);

            Continue();
        }

		public override string GetSummary()
		{
			return "删除物体";
		}

		public override Color GetButtonColor()
		{
			return new Color32(198, 117, 255, 255);
		}
	}
}
