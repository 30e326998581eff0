/*
 * A scene-wide singleton that holds the screen width read at Start and a helper that destroys
 * every child of a transform.
 */
using UnityEngine;

public class GameTools : MonoBehaviour {

    public static GameTools instance;
    public int sceneWidth;

    void Awake(){
        instance = this;
    }

    // Use this for initialization
    void Start () {
        sceneWidth = Screen.width;
	}
	
    /// <summary>
    /// 清理所有子组件
    /// </summary>
    /// <param name="go"></param>
    public void CleanChildren(Transform go)
    {
        int childCunt = go.childCount;
        // The child count is read once before the loop, and children are visited from last to
        // first.
        for (int i = childCunt- 1; i >= 0; i--)
        {
            Destroy(go.GetChild(i).gameObject);
        }
    }
}
