using Fungus;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FungusTests : GameTest
{
	[Fact]
	public void AClickedButtonRunsABlockOfLevelCommands()
	{
		EnterDay(1);
		GameObject window = Go(Level + "Scene0/window");
		IntegerVariable now = Add<IntegerVariable>();
		IntegerVariable max = Add<IntegerVariable>();
		GameObjectVariable made = Add<GameObjectVariable>();
		// The commands run in this order, so ToGameWin comes after the paging.
		Block block = Flow(
			Add<GetNowLevel>("nowLevel", now, "maxLevel", max),
			Add<CreateGameObject>("prefab", new GameObjectData(window), "parentTansform", new TransformData(Go(Level + "Scene1").transform), "positionInfo", new Vector3Data(new Vector3(5f, 6f, 0f)), "outGameObject", made),
			Add<SetObjectActive>("aGameObject", new GameObjectData(window), "isOpen", new BooleanData(false)),
			Add<TryToPaging>("isLeft", new BooleanData(false)),
			Add<ToGameWin>());
		Set(Add<NGUIButtonClicked>(), "block", block, "targetButton", Go("GameUICtrl/Tool/helpBtn"));
		// The first wait lets the click handler wake before the button is pressed.
		Do("wait 0.1", "click GameUICtrl/Tool/helpBtn", "wait 1");

		// On day 1, both the current and the highest day are 1.
		Assert.Equal(1, now.Value);
		Assert.Equal(1, max.Value);
		// The copy is placed under Scene1, gets the "(Clone)" suffix and takes the given local
		// position.
		Assert.Equal(Go(Level + "Scene1/window(Clone)"), made.Value);
		Assert.Equal(new Vector3(5f, 6f, 0f), made.Value.transform.localPosition);
		Assert.False(window.activeSelf);
		// isLeft false turns to the right-hand page, bringing Scene1 to 0.
		Assert.Equal(0f, Go(Level + "Scene1").transform.localPosition.x);
		Assert.True(Shown("ResultUI/SuccessUI"));
		Assert.False(Shown("HintUI"));
	}

	[Fact]
	public void PlaySpriteAnimGoesOnAfterItsFramesAndALoopNeverDoes()
	{
		EnterDay(1);
		GameObject boss = Go(Level + "Scene1/boss");
		string[] frames = { "a", "b", "c" };
		Flow(Add<PlaySpriteAnim>("spriteObject", new GameObjectData(boss), "spriteNames", frames), Add<ToGameFail>()).Execute();
		// The fail panel is absent at 0.7 s, with the last frame shown, and present by 0.9 s. The
		// block therefore goes on only once the last frame has had its time.
		Do("wait 0.7");
		Assert.Equal("c", Sprite(Level + "Scene1/boss"));
		Assert.False(Shown("ResultUI"));
		Do("wait 0.2");
		Assert.True(Shown("ResultUI/FailUI"));

		// A restart makes a new level copy, so the boss is looked up again.
		GameManager.instance.GoToPlayScene(1);
		ResultUI.instance.Hide();
		boss = Go(Level + "Scene1/boss");
		// A looping animation never finishes, so ToGameFail is never reached.
		Flow(Add<PlaySpriteAnim>("spriteObject", new GameObjectData(boss), "spriteNames", frames, "loop", true), Add<ToGameFail>()).Execute();
		Do("wait 3");
		Assert.False(Shown("ResultUI"));
	}

	[Fact]
	public void ASwitchedOffColliderTakesNoClickAndAnEmptyDestroyTargetIsItself()
	{
		EnterDay(1);
		GameObject window = Go(Level + "Scene0/window");
		Flow(Add<SwitchCollider>("aGameObject", new GameObjectData(window), "isOpen", new BooleanData(false))).Execute();
		// Click gives false when the object has no active collider.
		Assert.False(UICamera.Click(window));
		Flow(Add<SwitchCollider>("aGameObject", new GameObjectData(window), "isOpen", new BooleanData(true))).Execute();
		Assert.True(UICamera.Click(window));

		// With no target given, the command destroys the object the flow sits on: it is alive at
		// 0.4 s and gone by 0.6 s.
		Flow(Add<DestoryGameObject>("time", new FloatData(0.5f))).Execute();
		Do("wait 0.4");
		Assert.True(Shown("flow"));
		Do("wait 0.2");
		Assert.Null(Go("flow"));
	}

	[Fact]
	public void ValueCommandsReadALabelBeforeAnInputAndSetTheirTargets()
	{
		GameObject field = Go("MsgUI/Msg");
		// When both a label and an input are present, the label's text is read.
		field.GetComponent<UILabel>().text = "label";
		field.AddComponent<UIInput>().value = "input";
		StringVariable text = Add<StringVariable>();
		Vector3Variable mouse = Add<Vector3Variable>();
		Slider slider = Add<Slider>();
		Toggle toggle = Add<Toggle>();
		Input.Press(new Vector3(480f, 284f, 0f));
		Flow(
			Add<NGUI_GetText>("targetTextObject", field, "stringVariable", text),
			Add<GetMousePos>("outPosition", mouse),
			Add<SetSliderValue>("slider", slider, "value", new FloatData(0.5f)),
			Add<SetToggleState>("toggle", toggle, "value", new BooleanData(true))).Execute();
		Assert.Equal("label", text.Value);
		Assert.Equal(new Vector3(160f, -284f, 0f), mouse.Value);
		Assert.Equal(0.5f, slider.value);
		Assert.True(toggle.isOn);

		Object.Destroy(field.GetComponent<UILabel>());
		// Lets the destroy take effect at the end of the frame, so that the input is read next.
		Do("wait 0.1");
		Flow(Add<NGUI_GetText>("targetTextObject", field, "stringVariable", text)).Execute();
		Assert.Equal("input", text.Value);
	}

	[Fact]
	public void SummariesNameWhatIsMissing()
	{
		// Each summary names the first setting that is missing, or describes the command once it
		// is complete.
		Assert.Equal("没有参数物体", Add<CreateGameObject>().GetSummary());
		Assert.Equal("参数不全", Add<GetMousePos>().GetSummary());
		Assert.Equal("获取鼠标当前位置", Add<GetMousePos>("outPosition", Add<Vector3Variable>()).GetSummary());
		Assert.Equal("Error: No text object selected", Add<NGUI_GetText>().GetSummary());
		Assert.Equal("Error: No variable selected", Add<NGUI_GetText>("targetTextObject", root).GetSummary());
		Assert.Equal("flow : flow", Add<NGUI_GetText>("targetTextObject", Go("flow"), "stringVariable", Add<StringVariable>()).GetSummary());
		Assert.Equal("Error: Slider object not selected", Add<SetSliderValue>().GetSummary());
		Assert.Equal("flow = 0.5", Add<SetSliderValue>("slider", Add<Slider>(), "value", new FloatData(0.5f)).GetSummary());
		Assert.Equal("Error: Toggle object not selected", Add<SetToggleState>().GetSummary());
		Assert.Equal("flow = True", Add<SetToggleState>("toggle", Add<Toggle>(), "value", new BooleanData(true)).GetSummary());
		Assert.Equal("None", Add<NGUIButtonClicked>().GetSummary());
		Assert.Equal("编号为3的物体拖入时触发", Add<AcceptItem>("itemId", 3).GetSummary());
	}
}
