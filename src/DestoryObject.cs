using UnityEngine;

public class DestoryObject : MonoBehaviour {

    public float time;
    // Use this for initialization
    void Start () {
        // With time zero the object is destroyed at the end of the first frame.
        Destroy(this.gameObject, time);
    }
}
