/*
 * A Fungus event handler that runs its block when a DragItem whose id equals itemId is dropped
 * onto this object. Start finds or adds a DragItemContainer and subscribes OnDragDown to it. Drops
 * with other ids are ignored. When destoryItem is set, the dropped object is destroyed before the
 * block runs.
 */
using System;
using UnityEngine;

namespace Fungus
{
    /// <summary>
    /// 拖拽测试点击
    /// </summary>
    [EventHandlerInfo("游戏控制", 
                        "接收拖拽物",
                        "接收一个拖拽物触发事件")]
    [AddComponentMenu("")]
    public class AcceptItem : EventHandler
    {
        [Tooltip("触发事件的物品ID")]
        [SerializeField] protected int itemId;

        private DragItemContainer container;

        [Tooltip("是否销毁拖拽物体 默认销毁")]
        [SerializeField]protected bool destoryItem = true;

        public virtual void Start()
        {
            container = GetComponent<DragItemContainer>();
            if(container == null)
            {
                container = gameObject.AddComponent<DragItemContainer>();
            }
            // Uses += so several handlers on one object can share the same container.
            container.onDragDown += OnDragDown;
        }

        protected virtual void OnDragDown(GameObject item, int id)
        {
            if(itemId == id)
            {
                if (destoryItem)
                {
                    Destroy(item);
                }
                ExecuteBlock();
            }
        }

        public override string GetSummary(){
            return "编号为" + itemId + "的物体拖入时触发";
        }
    }
}
