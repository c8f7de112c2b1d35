/*
 * Checks sound through a scripted session whose text output logs each clip played or stopped. The
 * first test turns each public field of AudioMixerController into a "Play" command by dropping the
 * field name's first two characters, then expects the log to name the same suffix. The second test
 * compares positions in the output to check that music runs during play, stops on the title, and
 * stops and restarts around both full-screen ad kinds.
 */
using System.Linq;
using System.Reflection;
using Xunit;

// Sound effects and music.
public class SoundTests
{
	[Fact]
	public void EachSoundMessagePlaysItsOwnClip()
	{
		Session.Start(Session.Save());
		Session.Run("wait 0.1");
		string[] messages = typeof(AudioMixerController).GetFields().Select(f => "Play" + f.Name.Substring(2)).ToArray();
		// Fixes the public field count, so adding or removing a field on AudioMixerController
		// means changing this number.
		Assert.Equal(26, messages.Length);
		foreach (string message in messages)
		{
			// Substring(4) strips "Play", so the expected log line names the clip by the field's
			// suffix alone.
			Assert.Equal("Sound: play " + message.Substring(4) + "\n", Session.Run("AudioMixerController " + message));
		}
		Assert.Contains("Sound: play ItemGet", Session.Run("UIController DispGamePlay", "ItemController GetItem 8"));
	}

	[Fact]
	public void MusicPlaysInPlayAndStopsOnTheTitleAndDuringFullScreenAds()
	{
		Session.Start(Session.Save());
		Assert.Contains("music playing", Session.Run("UIController DispGamePlay", "wait 1.1", "state"));
		Assert.Contains("music stopped", Session.Run("UIController DispTitle", "state"));

		Session.Run("UIController DispGamePlay", "wait 1.1");
		string output = Session.Run("AdController ShowMovieInterstitialAds");
		// For the interstitial, the stop comes before the ad is shown; LastIndexOf makes the
		// restart the final play line.
		Assert.True(output.IndexOf("Sound: stop bgm") < output.IndexOf("Ads: interstitial shown"));
		Assert.True(output.IndexOf("Ads: interstitial shown") < output.LastIndexOf("Sound: play bgm"));
		output = Session.Run("AdController ShowMovieAds");
		// The rewarded video logs as shown before the stop, the reverse of the interstitial order.
		Assert.True(output.IndexOf("Ads: rewarded video shown") < output.IndexOf("Sound: stop bgm"));
		Assert.True(output.IndexOf("Sound: stop bgm") < output.LastIndexOf("Sound: play bgm"));
		Assert.Contains("music playing", Session.Run("state"));
	}
}
