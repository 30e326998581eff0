/*
 * An inventory bar with four slots, the children ItemBlock0 to ItemBlock3. itemList runs parallel
 * to them and holds each slot's item id, or -1 when empty. AddOneItem builds an item from itemPfb
 * in the first free slot. RemoveOneItem and CleanItemList destroy slot children through GameTools.
 * UpdateCleanItemList marks a slot free when it has no children, which covers items destroyed
 * elsewhere, such as by AcceptItem.
 */
using UnityEngine;

public class ItemBlockGrid : MonoBehaviour {

    public static ItemBlockGrid instance = null;
    //道具存放点
    private Transform[] blockList = null;
    private Item[] itemList;
    public GameObject itemPfb;
    //总共有几个sprite
    public int maxSprite = 130;

    void Awake()
    {
        instance = this;
    }

    // Use this for initialization
    void Start () {
        blockList = new Transform[4];
        itemList = new Item[4];
        for (int i = 0; i < 4; i++)
        {
            Transform t = transform.Find("ItemBlock" + i);
            blockList[i] = t;
            itemList[i] = new Item();
            itemList[i].id = -1;
        }




    }
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// Rejects a negative id or an empty sprite name. It returns false when all four slots are
    /// taken.
    /// </summary>
    public bool AddOneItem(int id,string spriteName)
    {
        if(id < 0 || string.IsNullOrEmpty(spriteName))
        {
            Debug.LogError("添加物品失败 传入错误信息");
            return false;
        }
        // Resyncs first, so slots whose item was destroyed by a drop can be reused.
        UpdateCleanItemList();
        for (int i = 0; i < 4; i++)
        {
            if(itemList[i].id < 0)
            {
                GameObject item =  GameObject.Instantiate(itemPfb, Vector3.zero, Quaternion.identity, blockList[i]);
                item.name = "item" + id;
                UISprite sp = item.transform.GetComponentInChildren<UISprite>();
                sp.spriteName = spriteName;
                sp.MakePixelPerfect();
                // Giving DragItem the id is what lets a drop on an AcceptItem match it.
                DragItem dragItem = item.GetComponent<DragItem>();
                dragItem.itemId = id;
                itemList[i].id = id;
                itemList[i].sprite = spriteName;
                item.transform.localPosition = Vector3.zero;
                item.SetActive(true);
                return true;
            }
        }
        return false;
    }

    public void RemoveOneItem(int id)
    {
        Transform block = null;
        int blockIndex = 0;
        // Only the first slot holding that id is cleared, even if the id appears twice.
        for (int i = 0; i < 4; i++)
        {
            if(itemList[i].id == id)
            {
                block = blockList[i];
                blockIndex = i;
                break;
            }
        }
        if(block == null)
        {
            Debug.LogError("删除列表中物体失败 传入错误ID");
            return;
        }
        GameTools.instance.CleanChildren(block);
        itemList[blockIndex].id = -1;
    }
    public void CleanItemList()
    {
        for(int i = 0; i < 4; i++)
        {
            Transform block = blockList[i];
            // A slot whose transform was not found is skipped but still marked free.
            if(block != null)
            {
                GameTools.instance.CleanChildren(block);
            }
            itemList[i].id = -1;
        }
    }
    public void UpdateCleanItemList()
    {
        for(int i = 0; i < 4; i++)
        {
            if(blockList[i].childCount <= 0)
            {
                itemList[i].id = -1;
            }
        }
    }
}
