/*
 * Sets a Unity UI Toggle on or off from a boolean constant or variable, then continues. Nothing
 * happens when no toggle is assigned, but the flow still moves on.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Fungus
{
    /// <summary>
    /// Sets the state of a Unity UI Toggle.
    /// </summary>
    [CommandInfo("UI",
                 "设定单选框状态",
                 "设定 UI 单选框状态",
                 0)]
    public class SetToggleState : Command
    {
        [Tooltip("Target toggle object to set the state on")]
        [SerializeField] protected Toggle toggle;

        [Tooltip("Boolean value to set the toggle state to.")]
        [SerializeField] protected BooleanData value;

        #region Public members

        public override void OnEnter()
        {
            if (toggle != null)
            {
                // Unity raises the toggle's onValueChanged event when isOn changes, so listeners
                // run just as if it had been clicked.
                toggle.isOn = value.Value;
            }

            Continue();
        }

        public override Color GetButtonColor()
        {
            return new Color32(235, 191, 217, 255);
        }

        public override string GetSummary()
        {
            if (toggle == null)
            {
                // A missing toggle shows up in the summary, while at run time it is skipped
                // without any error.
                return "Error: Toggle object not selected";
            }

            // GetDescription shows either the constant or the name of the variable.
            return toggle.name + " = " + value.GetDescription();
        }

        #endregion
    }

}
