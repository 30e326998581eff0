/*
 * Sets a Unity UI Slider to a float value taken from a constant or a variable, then continues.
 * Nothing happens when no slider is assigned, but the flow still moves on.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Fungus
{
    /// <summary>
    /// Sets the value of a Unity UI Slider.
    /// </summary>
    [CommandInfo("UI",
                 "设置滑动条的值",
                 "设置滑动条的值",
        0)]
    public class SetSliderValue : Command
    {
        [Tooltip("Target slider object to set the value on")]
        [SerializeField] protected Slider slider;

        [Tooltip("Float value to set the slider value to.")]
        [SerializeField] protected FloatData value;

        #region Public members

        public override void OnEnter()
        {
            if (slider != null)
            {
                // This relies on FloatData converting implicitly to float. Unity clamps the value
                // to the slider's min and max and fires its onValueChanged event.
                slider.value = value;
            }

            Continue();
        }

        public override Color GetButtonColor()
        {
            return new Color32(235, 191, 217, 255);
        }

        public override string GetSummary()
        {
            if (slider == null)
            {
                // A missing slider shows up in the summary, while at run time it is skipped
                // without any error.
                return "Error: Slider object not selected";
            }

            // GetDescription shows either the constant or the name of the variable.
            return slider.name + " = " + value.GetDescription();
        }

        #endregion
    }

}
