using UnityEngine;
using Xunit;

public class EffectTests : GameTest
{
	[Fact]
	public void APressSpawnsTheClickEffectAtThePointerUntilItRemovesItself()
	{
		// If the screen is 640 by 1136, the press maps to (480 - 320, 284 - 568) = (160, -284)
		// from the centre.
		Do("click StartUI/StartWidget/setBtn 480 284");
		Transform effect = Go("ClickEffect").transform;
		Assert.Equal(1, effect.childCount);
		Assert.Equal(new Vector3(160f, -284f, 0f), effect.GetChild(0).localPosition);
		Do("wait 0.6");
		Assert.Equal(0, effect.childCount);
	}

	[Fact]
	public void DestroyTimesAndTheFadeBeforeRemoval()
	{
		var kept = new GameObject("kept");
		// A negative time means the object is never destroyed.
		kept.AddComponent<DestroyObject>().time = -1f;
		var timed = new GameObject("timed");
		timed.AddComponent<DestroyObject>().time = 0.3f;
		var faded = new GameObject("faded");
		UIWidget widget = faded.AddComponent<UIWidget>();
		TweenAlpha fade = faded.AddComponent<TweenAlpha>();
		fade.to = 0f;
		fade.duration = 0.2f;
		fade.enabled = false;
		DestoryTools tools = faded.AddComponent<DestoryTools>();
		tools.closetween = fade;
		tools.time = 0.2f;

		// timed is still alive at 0.2 s and gone by 0.34 s. The fade starts at 0.2 s and runs for
		// 0.2 s, so it is partway done at 0.34 s and finished, with the object removed, before
		// 0.54 s.
		Do("wait 0.2");
		Assert.True(timed);
		Assert.Equal(1f, widget.alpha);
		Do("wait 0.14");
		Assert.False(timed);
		Assert.InRange(widget.alpha, 0.01f, 0.99f);
		Assert.True(faded);
		Do("wait 0.2");
		Assert.False(faded);
		Assert.True(kept);
	}

	[Fact]
	public void TheViewportCameraFollowsItsCornersAndIsOffWithoutTheTopLeft()
	{
		// Half of a 1136-high view. On a 640-wide view the corners give x = (-256 + 320) / 640 =
		// 0.1, width 256 / 640 = 0.4, y = (-284 + 568) / 1136 = 0.25 and height 568 / 1136 = 0.5.
		Camera.main.orthographicSize = 1136f / 2f;
		var topLeft = new GameObject("topLeft");
		topLeft.transform.position = new Vector3(-256f, 284f, 0f);
		var bottomRight = new GameObject("bottomRight");
		bottomRight.transform.position = new Vector3(0f, -284f, 0f);
		var viewport = new GameObject("viewport");
		Camera viewCam = viewport.AddComponent<Camera>();
		UIViewport follow = viewport.AddComponent<UIViewport>();
		follow.topLeft = topLeft.transform;
		follow.bottomRight = bottomRight.transform;
		Do("wait 0.1");
		Rect r = viewCam.rect;
		Assert.Equal("0.1 0.25 0.4 0.5 0.5", $"{r.x:0.###} {r.y:0.###} {r.width:0.###} {r.height:0.###} {viewCam.orthographicSize:0.###}");
		Assert.True(viewCam.enabled);

		// Without an active top-left corner, the camera switches itself off.
		topLeft.SetActive(false);
		Do("wait 0.1");
		Assert.False(viewCam.enabled);
	}
}
