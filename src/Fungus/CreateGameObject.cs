/*
 * Creates a copy of a prefab, optionally under a parent transform, places it at a given local
 * position and can store the new instance in a flowchart variable. OnEnter does all of this in one
 * step and then calls Continue, so the next command runs in the same frame with the object already
 * present.
 */
using UnityEngine;
namespace Fungus
{
    /// <summary>
    /// 用于创建一个物体 用来节省txt变量的内存
    /// </summary>
    [CommandInfo("游戏控制",
                 "创建一个物体",
                 "创建一个物体",
                 0)]
    [AddComponentMenu("")]
    public class CreateGameObject : Command
    {
        [Tooltip("预制物体")]
        [SerializeField] protected GameObjectData prefab;

        [Tooltip("父物体")]
        [SerializeField] protected TransformData parentTansform;

        [Tooltip("位置信息")]
        [SerializeField] protected Vector3Data positionInfo;

        [Tooltip("导出生成的物体")]
        [VariableProperty(typeof(GameObjectVariable))]
        [SerializeField] protected GameObjectVariable outGameObject;


        public override void OnEnter()
        {
            CreatGameObject();

            Continue();
        }

        /// <summary>
        /// 创建一个物体
        /// </summary>
        public void CreatGameObject()
        {
            GameObject ao = null;

            if(parentTansform.Value != null)
            {//有父物体
                // With a parent, the copy is placed as its child. The position passed here is
                // replaced at once by the assignment below. The rotation is taken from the
                // prefab's own localRotation.
                ao = Object.Instantiate<GameObject>(prefab.Value, Vector3.zero, prefab.Value.transform.localRotation, parentTansform.Value);
            }
            else
            {
                ao = Object.Instantiate<GameObject>(prefab.Value, Vector3.zero, prefab.Value.transform.localRotation);
            }

            // This is relative to the parent when one was given. Without a parent it equals the
            // world position, so (1,2,0) lands at world (1,2,0).
            ao.transform.localPosition = positionInfo.Value;

            // The output is optional. When none is selected the object is still created but is not
            // recorded anywhere.
            if (outGameObject != null)
            {//生成物体保存起来
                outGameObject.Value = ao;
            }

        }

        public override string GetSummary()
        {
            // The summary only checks the prefab; a missing parent or output is not reported.
            if (prefab.Value == null)
            {
                return "没有参数物体";
            }

            return "创建一个游戏物体";
        }

        public override Color GetButtonColor()
        {
            // Every "游戏控制" command in these files uses this same purple, so they share one colour
            // in the editor.
            return new Color32(198, 117, 255, 255);
        }
    }
}
