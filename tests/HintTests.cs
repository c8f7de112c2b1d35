/*
 * Checks the hint and answer boards that open after AdController's rewarded-ad commands, reading
 * back camera, door and UI state after each button. PlayToTheHint starts from a save with event 2
 * on, shows the ad and returns the shelf door that the hint 7 board moves. The tests compare the
 * camera with SetCameraPos entries for screens 100 and 150, and the door with Shut, Open or
 * identity.
 */
using UnityEngine;
using Xunit;

// Hints and answers through rewarded ads, and the rules of the hint board.
public class HintTests
{
	static readonly Quaternion Shut = Quaternion.Euler(new Vector3(-90f, 0f, 0f));
	static readonly Quaternion Open = Quaternion.Euler(new Vector3(-90f, 0f, 98.5f));

	// From a save with puzzle 2 solved: the first unsolved puzzle with a hint is 7.
	static Transform PlayToTheHint(params string[] options)
	{
		// Options pass straight to Session.Start, so a test can add flags such as --debug-build.
		Session.Start(Session.Save(events: new[] { 2 }), options);
		// The 1.1 s wait lets play start before the ad is shown; the 0.1 s after it lets the
		// reward open the hint board.
		Session.Run("UIController DispGamePlay", "wait 1.1", "AdController ShowMovieAds", "wait 0.1");
		return Session.Room("GRP_tana_a/tana_a_hiraki_L");
	}

	/// <summary>
	/// While the hint is open, the game UI and item slots are hidden and the camera sits at screen
	/// 100's place. The right button moves it to 150 and opens the door. Closing brings back the
	/// UI, the slots and the camera, and sets the door to identity, not Shut.
	/// </summary>
	[Fact]
	public void TheHintOfTheFirstUnsolvedPuzzleOpensAfterTheAd()
	{
		Transform door = PlayToTheHint();
		Assert.Equal(7, ApplicationController.hintNo);
		Assert.Contains("ui title off, game off", Session.Run("state"));
		Assert.False(Session.Get<ItemController>("ItemController").m_GrpItemSlotObj.activeInHierarchy);
		Near.Equal(Session.CameraFor(100).cameraPos, Camera.main.transform.localPosition);
		Near.Equal(Shut, door.localRotation);

		Session.Run("Hint7 OnRightButton", "wait 0.2");
		Near.Equal(Session.CameraFor(150).cameraPos, Camera.main.transform.localPosition);
		Assert.Equal(Session.CameraFor(150).cameraFOV, Camera.main.fieldOfView);
		Near.Equal(Open, door.localRotation);

		string state = Session.Run("Hint7 OnCloseButton", "wait 0.2", "state");
		Assert.Contains("boards none", state);
		Assert.Contains("ui title off, game on", state);
		Assert.True(Session.Get<ItemController>("ItemController").m_GrpItemSlotObj.activeInHierarchy);
		Near.Equal(Session.CameraFor(100).cameraPos, Camera.main.transform.localPosition);
		Assert.Equal(Session.CameraFor(100).cameraFOV, Camera.main.fieldOfView);
		Near.Equal(Quaternion.identity, door.localRotation);
		Assert.Empty(Engine.s_Errors);
	}

	/// <summary>
	/// The answer button adds WatchAdsAnswerBoard over the hint board. The answer ad then swaps the
	/// hint board for an Answer7 board while the door stays Open and the camera stays at 100.
	/// </summary>
	[Fact]
	public void TheAnswerOfThatHintOpensAndTheHintBoardCloses()
	{
		Transform door = PlayToTheHint();
		Assert.Contains("boards HintBoard, WatchAdsAnswerBoard", Session.Run("Hint7 OnAnserButton", "wait 0.2", "state"));

		string state = Session.Run("AdController ShowMovieAdsForAnswer", "wait 0.1", "state");
		Assert.Contains("AnswerBoard", state);
		Assert.DoesNotContain("HintBoard", state);
		Assert.NotNull(Object.FindObjectOfType(typeof(Answer7)));
		Near.Equal(Open, door.localRotation);
		Near.Equal(Session.CameraFor(100).cameraPos, Camera.main.transform.localPosition);

		Session.Run("Answer7 OnRightButton", "wait 0.2");
		Near.Equal(Session.CameraFor(150).cameraPos, Camera.main.transform.localPosition);
		state = Session.Run("Answer7 OnCloseButton", "wait 0.2", "state");
		Assert.Contains("ui title off, game on", state);
		Assert.Null(Session.Tagged("AnswerBoard"));
		Near.Equal(Quaternion.identity, door.localRotation);
		Near.Equal(Session.CameraFor(100).cameraPos, Camera.main.transform.localPosition);
	}

	/// <summary>
	/// With --offline, the rewarded load fails at start and the show-ad command opens
	/// ErrorAdsBoard. No retry is printed within 59 s, but banner, interstitial and rewarded loads
	/// all retry by 61 s. Back online, the rewarded video loads within another 60 s. Showing it
	/// then prints exactly one new rewarded load and one banner shown.
	/// </summary>
	[Fact]
	public void OfflineTheErrorBoardOpensAndEachAdAsksAgainAfterAMinute()
	{
		string output = Session.Start(Session.Save(), "--offline") + Session.Run("wait 0.1");
		Assert.Contains("Ads: rewarded video failed to load", output);
		Assert.Contains("boards ErrorAdsBoard", Session.Run("UIController DispGamePlay", "AdController ShowMovieAds", "state"));

		Assert.DoesNotContain("failed to load", Session.Run("wait 59"));
		output = Session.Run("wait 2");
		Assert.Contains("Ads: banner failed to load", output);
		Assert.Contains("Ads: interstitial failed to load", output);
		Assert.Contains("Ads: rewarded video failed to load", output);

		GoogleMobileAds.Api.AdNetwork.s_Offline = false;
		Assert.Contains("Ads: rewarded video loaded", Session.Run("wait 60"));
		output = Session.Run("AdController ShowMovieAds", "wait 0.1");
		Assert.Single(output.Split('\n'), line => line == "Ads: rewarded video loaded");
		Assert.Single(output.Split('\n'), line => line == "Ads: banner shown");
	}

	/// <summary>
	/// With events 2, 7, 9 and 13 to 17 on, the hint number is 23, and the board's first child
	/// carries a plain HintBase, not a subclass.
	/// </summary>
	[Fact]
	public void TheHintNumberIsTheFirstUnsolvedPuzzleWithAHintOrAnAnswer()
	{
		Session.Start(Session.Save(events: new[] { 2, 7, 9, 13, 14, 15, 16, 17 }));
		Session.Run("UIController DispGamePlay", "wait 1.1", "AdController ShowMovieAds", "wait 0.1");
		Assert.Equal(23, ApplicationController.hintNo);
		Transform hint = Session.Tagged("HintBoard").transform.GetChild(0);
		Assert.Equal(typeof(HintBase), hint.GetComponent<HintBase>().GetType());
	}

	/// <summary>
	/// Under --debug-build, the answer button opens the answer board at once and removes the hint
	/// board. Closing the answer still puts back the door the hint opened.
	/// </summary>
	[Fact]
	public void TheAnswerBoardPutsBackWhatTheHintPosed()
	{
		Transform door = PlayToTheHint("--debug-build");
		Session.Run("Hint7 OnRightButton", "wait 0.2");
		Near.Equal(Open, door.localRotation);

		Session.Run("Hint7 OnAnserButton", "wait 0.2");
		Assert.Null(Session.Tagged("HintBoard"));
		Assert.NotNull(Session.Tagged("AnswerBoard"));
		Session.Run("Answer7 OnCloseButton", "wait 0.2");
		Near.Equal(Quaternion.identity, door.localRotation);
	}
}
