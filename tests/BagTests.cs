using Fungus;
using UnityEngine;
using Xunit;

public class BagTests : GameTest
{
	/// <summary>
	/// The slot index and then "item" plus the item id are appended to this path.
	/// </summary>
	private const string Slot = "GameUICtrl/ItemBlockGrid/ItemBlock";

	/// <summary>
	/// A level object that accepts the item with this id, running a block that hides the window.
	/// </summary>
	private void Target(int id, bool destoryItem)
	{
		var target = new GameObject("door");
		target.AddComponent<BoxCollider>();
		target.transform.parent = Go(Level + "Scene0").transform;
		// With no isOpen given, the block hides the window; the tests rely on that hidden window
		// to tell that the block ran.
		Block onAccept = Flow(Add<SetObjectActive>("aGameObject", new GameObjectData(Go(Level + "Scene0/window"))));
		Set(target.AddComponent<AcceptItem>(), "block", onAccept, "itemId", id, "destoryItem", destoryItem);
		// Lets the new components wake before anything is dragged onto the target.
		Do("wait 0.1");
	}

	private bool Pick(int id, string sprite)
	{
		BooleanVariable picked = Add<BooleanVariable>();
		Flow(Add<PickAddItem>("itemInterId", new IntegerData(id), "spriteName", new StringData(sprite), "isSuccess", picked)).Execute();
		Do("wait 0.1");
		return picked.Value;
	}

	[Fact]
	public void APickedItemDraggedOntoItsTargetRunsTheBlockAndIsUsedUp()
	{
		EnterDay(1);
		Target(5, true);
		Assert.True(Pick(5, "key"));
		Assert.Equal("key", Sprite(Slot + "0/item5"));

		Do("drag " + Slot + "0/item5 GameUICtrl/Game_01(Clone)/Scene0/door");
		Assert.False(Shown(Level + "Scene0/window"));
		Assert.Null(Go(Slot + "0/item5"));
		Assert.True(Pick(6, "rope"));
		Assert.NotNull(Go(Slot + "0/item6"));
	}

	[Fact]
	public void TheBagRefusesBadItemsAndAFifthAndPutsReleasedItemsBack()
	{
		EnterDay(1);
		// A negative id and an empty sprite name are both refused.
		Assert.False(Pick(-1, "key"));
		Assert.False(Pick(1, ""));
		for (int id = 1; id <= 4; id++)
		{
			Assert.True(Pick(id, "item" + id));
		}
		// The bag is full at four items, so a fifth pick fails.
		Assert.False(Pick(5, "item5"));

		Target(2, false);
		// A drag onto a target with another id, or onto something that is not a target, leaves the
		// block unrun and puts the item back in its slot.
		Do("drag " + Slot + "1/item2 GameUICtrl/Game_01(Clone)/Scene0/door", "drag " + Slot + "2/item3 GameUICtrl/Game_01(Clone)/Scene0/door", "drag " + Slot + "3/item4 GameUICtrl/Tool/menuBtn");
		Assert.False(Shown(Level + "Scene0/window"));
		foreach (string item in new[] { "1/item2", "2/item3", "3/item4" })
		{
			Assert.Equal(Vector3.zero, Go(Slot + item).transform.localPosition);
		}

		// itemPos counts from 1, so 3 empties the slot with index 2.
		Flow(Add<PickDeleteItem>("itemPos", new IntegerData(3))).Execute();
		Do("wait 0.1");
		Assert.Null(Go(Slot + "2/item3"));
		// The freed slot is reused before any later one.
		Assert.True(Pick(7, "item7"));
		Assert.NotNull(Go(Slot + "2/item7"));

		// Restarting the level empties every slot.
		Do("click GameUICtrl/Tool/menuBtn", "click SetUI/PauseSetting/twoBtn", "wait 0.5");
		for (int i = 0; i < 4; i++)
		{
			Assert.Equal(0, Go(Slot + i).transform.childCount);
		}
		Assert.True(Pick(8, "item8"));
		Assert.NotNull(Go(Slot + "0/item8"));
	}
}
