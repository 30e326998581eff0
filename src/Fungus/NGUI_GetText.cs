using UnityEngine;
namespace Fungus
{
    /// <summary>
    /// Reads the text from an NGUI UILabel, or failing that from a UIInput, on a chosen object and
    /// stores it in a string variable. Every path ends in Continue, including the early exit, so
    /// the flowchart never stalls here.
    /// </summary>
    [CommandInfo("NGUI",
                 "获取 UI 文字",
                 "获取 UI 文字，并存放到变量里。",
                 0)]
    [AddComponentMenu("")]
    public class NGUI_GetText : Command
    {
        [Tooltip("获取Label的物体")]
        [SerializeField] protected GameObject targetTextObject;

        [Tooltip("获取的文字")]
        [VariableProperty(typeof(StringVariable))]
        [SerializeField] protected StringVariable stringVariable;

        public override void OnEnter()
        {
            // With no variable there is nowhere to store the text, so the command skips the lookup
            // but still continues.
            if (stringVariable == null)
            {
                Continue();
                return;
            }

            if (targetTextObject != null)
            {
                // The label is checked first. If an object has both a UILabel and a UIInput, the
                // label's text is the one stored.
                UILabel text = targetTextObject.GetComponent<UILabel>();

                if (text != null)
                {
                    stringVariable.Value = text.text;

                }
                else
                {
                    // Used only when there is no label. If neither component is found, the
                    // variable keeps whatever value it had before.
                    UIInput inputText = targetTextObject.GetComponent<UIInput>();
                    if (inputText != null)
                    {
                        stringVariable.Value = inputText.value;
                    }
                }
            }

            Continue();
        }
        public override string GetSummary()
        {
            // The object is checked first, so when both fields are empty only the missing object
            // is reported.
            if (targetTextObject == null)
            {
                return "Error: No text object selected";
            }
            if (stringVariable == null)
            {
                return "Error: No variable selected";
            }

            return targetTextObject.name + " : " + stringVariable.name;
        }

        public override Color GetButtonColor()
        {
            return new Color32(235, 191, 217, 255);
        }
    }

}
