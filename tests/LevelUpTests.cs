using System.Threading;
using UnityEngine;
using Xunit;

public class LevelUpTests : GameTest
{
	static ui_col Button()
	{
		var go = new GameObject("syouhi_b2");
		go.AddComponent<AudioSource>();
		return go.AddComponent<ui_col>();
	}

	// ui_col times the hold by the clock, so the hold lasts real time.
	static void Hold(ui_col button, int milliseconds)
	{
		button.SendMessage("OnPress", true);
		Host.Frame();
		Thread.Sleep(milliseconds);
		Host.Frame();
		button.SendMessage("OnPress", false);
		Host.Frame();
	}

	[Fact]
	public void HoldingDrainsPointsIntoTheLevelNeedAndSaves()
	{
		score_total score = Score(s => s.score_point = 5000);
		ui_col button = Button();
		Host.Frame();
		Hold(button, 300);
		Assert.InRange(score.score_point, 4000, 4700);
		Assert.InRange(score.nlv0, 1800 - (5000 - score.score_point) - 20, 1800 - (5000 - score.score_point) + 20);
		Assert.Equal(score.score_point, PlayerPrefs.GetInt("score_point"));
		Assert.Equal(score.nlv0, PlayerPrefs.GetInt("nlv0"));
		Assert.Equal(0, score.chara_lv);
	}

	[Fact]
	public void NeedReachingZeroRaisesTheLevelAndKeepsTheSparePoints()
	{
		score_total score = Score(s => s.score_point = 2000);
		ui_col button = Button();
		Host.Frame();
		Hold(button, 1900);
		Assert.Equal(1, score.chara_lv);
		Assert.Equal(200, score.score_point);
		Assert.True(button.lvup);
		Assert.Equal(1, PlayerPrefs.GetInt("chara_lv"));
		Assert.Equal(200, PlayerPrefs.GetInt("score_point"));
		Assert.Equal(1, PlayerPrefs.GetInt("Serecthair"));
	}
}
