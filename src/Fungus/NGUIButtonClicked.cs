/*
 * A Fungus event handler that runs its block when the NGUI object targetButton is clicked.
 */
using UnityEngine;

namespace Fungus
{
	/*
	 * Executes when the user clicks a button.
	 */
	[EventHandlerInfo("游戏控制",
		"点击UI",
		"点击有碰撞盒的UI")]
	[AddComponentMenu("")]
	public class NGUIButtonClicked : EventHandler
	{
		[Tooltip("The UI Button that the user can click on")]
		[SerializeField] protected UnityEngine.GameObject targetButton;

		public virtual void Start()
		{
			if (targetButton != null)
            {
                // Assigning with = replaces any onClick listener already on that object, so only
                // the last one set receives clicks.
                UIEventListener.Get(targetButton).onClick = OnButtonClick;
            }
		}

		protected virtual void OnButtonClick(GameObject btn)
		{
			ExecuteBlock();
		}

		public override string GetSummary()
		{
			if (targetButton != null)
			{
				return targetButton.name;
			}
			return "None";
		}
	}
}
