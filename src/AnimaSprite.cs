/*
 * Plays a frame-by-frame animation on an NGUI UISprite by setting its sprite name to each entry of
 * ActivatorTexture in turn, one every fireRate seconds, once start is set. After the last name it
 * either wraps to the first or stops for good and enables the BoxCollider. Awake caches the
 * components and sets the collider's first state from isOpenTrigger. Update hands off to the
 * virtual ToUpdate, and the end of a run goes through the virtual OnAnimaFinish.
 */
using UnityEngine;

/// <summary>
/// UIsprite实现序列帧动画
/// </summary>
public class AnimaSprite : MonoBehaviour
{
    public float fireRate = 0.2f;
    public bool start;
    public bool loop;
    public bool isOpenTrigger;//播放完是构开启碰撞
    public string[] ActivatorTexture;
    private bool isfinish;
    private int i;
    private float nextFire;
    private UISprite uisprite;
    protected BoxCollider boxC;
    void Awake()
    {
        uisprite = GetComponent<UISprite>();
        boxC = GetComponent<BoxCollider>();
        if(boxC!= null)
        {
            boxC.enabled = isOpenTrigger;
        }
    }

    void Start()
    {

    }
    // Update is called once per frame
    void Update()
    {
        ToUpdate();
    }

    public virtual void ToUpdate()
    {
        // Once isfinish is set, nothing clears it, so PlayAnim cannot replay a finished animation.
        if (!start || isfinish) { return; }
        uisprite.enabled = true;
        if (i < ActivatorTexture.Length)
        {
            if (Time.time > nextFire)
            {
                // With fireRate 0.2, a frame set at t=1.0 is followed by the next one in the first
                // Update after t=1.2.
                nextFire = Time.time + fireRate;
                uisprite.spriteName = ActivatorTexture[i];
                i++;
            }
        }
        else
        {
            // This branch runs in the Update right after the last name is set, without waiting
            // fireRate. A non-looping run therefore finishes almost as soon as its last frame
            // appears.
            if (!loop)
            {
                isfinish = true;
                OnAnimaFinish();
            }
            else
            {
                i = 0;
            }
        }
    }
    public virtual void OnAnimaFinish()
    {
        Debug.Log("AAAAAAAAAAAAAAAAAAAA");
        if (boxC != null)
        {
            boxC.enabled = true;
        }
    }
    void OnClick()
    {
        Debug.Log("点击动画播放完成");
    }
    public void PlayAnim()
    {
        start = true;
    }
}
