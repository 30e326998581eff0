/*
 * Plays a frame animation on an NGUI UISprite by setting its spriteName to each entry of a name
 * list, one per fixed interval, inside a coroutine. OnEnter sets the sprite and the index, which
 * the coroutine then reads and advances. Continue is called only once a non-looping run has
 * finished, so the flowchart waits for the animation. With looping on, the coroutine never ends
 * and the flow does not move on from this command.
 */
using System.Collections.Generic;
using UnityEngine;
namespace Fungus
{
    /// <summary>
    /// 动画播放 通知调用
    /// </summary>
    [CommandInfo("游戏控制",
                 "播放动画",
                 "播放动画 通知调用",
                 0)]
    [AddComponentMenu("")]
    public class PlaySpriteAnim : Command
    {
        [Tooltip("播放动画物体")]
        [SerializeField] protected GameObjectData spriteObject;

        [Tooltip("动画播放列表")]
        [SerializeField] protected string[] spriteNames;

        [Tooltip("是否循环")]
        [SerializeField] protected bool loop;

        //正在播放的动画
        private int nowsp;

        //播放动画的对象
        private UISprite uisprite;

        [Tooltip("每帧间隔")]
        [SerializeField] protected float fireRate = 0.2f;

        public override void OnEnter()
        {
            uisprite = spriteObject.Value.GetComponent<UISprite>();
            // Turns the sprite on so that a hidden sprite becomes visible for the animation.
            uisprite.enabled = true;

            // Resets the index so that every run starts from the first name.
            nowsp = 0;
            StartCoroutine(WaitForFrames());
        }

        // Plays the frames and continues once they are over
        protected virtual System.Collections.IEnumerator WaitForFrames()
        {
            // Loop through the specified number of sprites
            while (true)
            {
                // The wait comes before each step, so the first frame also appears one interval
                // late. With three names at 0.2 s, they show at 0.2, 0.4 and 0.6 s, and a
                // non-looping run continues at 0.8 s.
                yield return new WaitForSeconds(fireRate);
                if (nowsp < spriteNames.Length)
                {
                    // Set the cached sprite renderer to this sprite
                    uisprite.spriteName = spriteNames[nowsp];

                    // Increment the current frame count
                    nowsp++;

                }
                else
                {
                    // When looping, the wrap uses up one interval without a change. In the example
                    // above the index resets at 0.8 s and the first name shows again at 1.0 s.
                    // With an empty list, looping waits forever and non-looping continues after
                    // one interval.
                    if (loop == true)
                    {
                        nowsp = 0;
                    }
                    else
                    {
                        break;
                    }
                }
            }

            Continue();

        }

        public override string GetSummary()
        {
            return "播放动画 通知调用";
        }

        public override Color GetButtonColor()
        {
            return new Color32(198, 117, 255, 255);
        }
    }
}
