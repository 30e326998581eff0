/*
 * Turns the BoxCollider on a chosen object on or off, which in NGUI decides whether the object
 * gets clicks, then continues.
 */
using UnityEngine;
namespace Fungus
{
	/// <summary>
	/// 设定UI碰撞盒的开关
	/// </summary>

	[CommandInfo("游戏控制",
				 "控制碰撞盒",
				 "设置UI的碰撞盒开关",
				 0)]
	[AddComponentMenu("")]
	public class SwitchCollider : Command
	{
        [Tooltip("操作物体")]
        [SerializeField] protected GameObjectData aGameObject;

        [Tooltip("开关状态")]
        [SerializeField] protected BooleanData isOpen;


        public override void OnEnter()
		{
            // Only a 3D BoxCollider is looked up. Other collider types on the object, 2D ones
            // included, are left alone.
            BoxCollider collider = aGameObject.Value.GetComponent<BoxCollider>();

            // An object with no BoxCollider is skipped without any error.
            if (collider != null)
            {
                collider.enabled = isOpen.Value;
            }

            Continue();
        }

		public override string GetSummary()
		{
			return "控制物体碰撞盒开关";
		}

		public override Color GetButtonColor()
		{
			return new Color32(198, 117, 255, 255);
		}
	}
}
