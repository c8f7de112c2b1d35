// Stand-in for Google Mobile Ads (GoogleMobileAds.Api) and its AppLovin mediation adapter: plain
// own code, not the SDK's. No ad network is reached: every load succeeds a frame later, or fails
// with a message when the example runs offline. Show raises what a shown ad raises, in order;
// then the ad must be loaded again.
using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
	// The stand-in's ad network: loads that finish on the next frame.
	internal static class AdNetwork
	{
		internal static bool s_Offline;
		internal static readonly List<KeyValuePair<int, Action>> s_Pending = new List<KeyValuePair<int, Action>>();

		internal static void Load(string kind, Action loaded, EventHandler<AdFailedToLoadEventArgs> failed, object sender)
		{
			s_Pending.Add(new KeyValuePair<int, Action>(UnityEngine.Engine.s_FrameCount, () =>
			{
				if (s_Offline)
				{
					UnityEngine.Debug.Log("Ads: " + kind + " failed to load");
					if (failed != null) { failed(sender, new AdFailedToLoadEventArgs("No internet connection")); }
				}
				else
				{
					loaded();
				}
			}));
		}

		// Ends the loads asked for before this frame; called by the engine stand-in.
		internal static void Step()
		{
			int frame = UnityEngine.Engine.s_FrameCount;
			List<KeyValuePair<int, Action>> due = s_Pending.FindAll(load => load.Key < frame);
			s_Pending.RemoveAll(load => load.Key < frame);
			foreach (KeyValuePair<int, Action> load in due) { load.Value(); }
		}
	}

	public static class MobileAds
	{
		public static void Initialize(string appId)
		{
			UnityEngine.Debug.Log("Ads: MobileAds started");
		}
	}

	public class AdRequest
	{
		public class Builder
		{
			/// <summary>
			/// The device id is dropped in this stub, while the SDK's builder adds it to the
			/// request's test devices.
			/// </summary>
			public Builder AddTestDevice(string deviceId)
			{
				return this;
			}

			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public enum AdPosition
	{
		Bottom
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public AdFailedToLoadEventArgs(string message)
		{
			Message = message;
		}

		public string Message { get; private set; }
	}

	/// <summary>
	/// Empty in this stub, while the SDK's Reward carries a Type and an Amount.
	/// </summary>
	public class Reward : EventArgs
	{
	}

	public class BannerView
	{
		bool m_Destroyed;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
		}

		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

		public void LoadAd(AdRequest request)
		{
			AdNetwork.Load("banner", () =>
			{
				if (!m_Destroyed) { UnityEngine.Debug.Log("Ads: banner shown"); }
			}, (s, e) => { if (OnAdFailedToLoad != null) { OnAdFailedToLoad(s, e); } }, this);
		}

		public void Destroy()
		{
			m_Destroyed = true;
			UnityEngine.Debug.Log("Ads: banner destroyed");
		}
	}

	public class InterstitialAd
	{
		bool m_Loaded;
		bool m_Destroyed;

		public InterstitialAd(string adUnitId)
		{
		}

		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<EventArgs> OnAdClosed;

		public void LoadAd(AdRequest request)
		{
			AdNetwork.Load("interstitial", () =>
			{
				if (m_Destroyed) { return; }
				m_Loaded = true;
				UnityEngine.Debug.Log("Ads: interstitial loaded");
			}, (s, e) => { if (OnAdFailedToLoad != null) { OnAdFailedToLoad(s, e); } }, this);
		}

		public bool IsLoaded()
		{
			return m_Loaded;
		}

		public void Show()
		{
			if (!m_Loaded) { return; }
			m_Loaded = false;
			UnityEngine.Debug.Log("Ads: interstitial shown");
			// Closed is raised at once in this stub, while the SDK raises it only after the user
			// dismisses the ad.
			if (OnAdClosed != null) { OnAdClosed(this, EventArgs.Empty); }
		}

		public void Destroy()
		{
			m_Destroyed = true;
			m_Loaded = false;
		}
	}

	public class RewardBasedVideoAd
	{
		internal static RewardBasedVideoAd s_Instance;
		bool m_Loaded;

		public static RewardBasedVideoAd Instance
		{
			get
			{
				if (s_Instance == null) { s_Instance = new RewardBasedVideoAd(); }
				return s_Instance;
			}
		}

		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<EventArgs> OnAdStarted;
		public event EventHandler<Reward> OnAdRewarded;
		public event EventHandler<EventArgs> OnAdClosed;

		public void LoadAd(AdRequest request, string adUnitId)
		{
			AdNetwork.Load("rewarded video", () =>
			{
				m_Loaded = true;
				UnityEngine.Debug.Log("Ads: rewarded video loaded");
				if (OnAdLoaded != null) { OnAdLoaded(this, EventArgs.Empty); }
			}, (s, e) => { if (OnAdFailedToLoad != null) { OnAdFailedToLoad(s, e); } }, this);
		}

		public bool IsLoaded()
		{
			return m_Loaded;
		}

		// The video plays to its end: started, rewarded, closed.
		public void Show()
		{
			if (!m_Loaded) { return; }
			m_Loaded = false;
			UnityEngine.Debug.Log("Ads: rewarded video shown");
			// All three events come within this one call in this stub, while the SDK raises them
			// as the video opens, is watched to its end and is closed.
			if (OnAdStarted != null) { OnAdStarted(this, EventArgs.Empty); }
			if (OnAdRewarded != null) { OnAdRewarded(this, new Reward()); }
			if (OnAdClosed != null) { OnAdClosed(this, EventArgs.Empty); }
		}
	}
}

namespace GoogleMobileAds.Api.Mediation.AppLovin
{
	public static class AppLovin
	{
		public static void Initialize()
		{
			UnityEngine.Debug.Log("Ads: AppLovin started");
		}
	}
}
