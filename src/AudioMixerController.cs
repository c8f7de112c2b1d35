/*
 * Turns named messages into one-shot sound effects: every Play...Sound method plays its own
 * AudioClip field through the AudioSource that Awake takes from the same GameObject. The methods
 * are private and reached by name through SendMessage, so a method's name is the message its
 * senders must use. Scene.Build adds the AudioSource before this script and names each clip after
 * its field.
 */
using UnityEngine;

/// <summary>
/// Plays the game's sound effects: each Play...Sound message plays its own clip through the
/// AudioSource beside it. Sits on the object tagged AudioMixerController.
/// </summary>
public class AudioMixerController : MonoBehaviour
{
	/// <summary>
	/// Every public field here is an AudioClip. Scene.Build casts each public field to AudioClip
	/// and names it after the field without m_, so a public field of another type makes that cast
	/// throw.
	/// </summary>
	public AudioClip m_BookTurnPageSound;
	public AudioClip m_ButtonTapSound;
	public AudioClip m_CardReaderSound;
	public AudioClip m_HatoTokeiSound;
	public AudioClip m_KabeSwitchOffSound;
	public AudioClip m_KabeSwitchOnSound;
	public AudioClip m_KokubanKesuSound;
	public AudioClip m_LockKeySound;
	public AudioClip m_OpenBlindSound;
	public AudioClip m_OpenBoxSound;
	public AudioClip m_OpenChuboDoorSound;
	public AudioClip m_OpenDoorSound;
	public AudioClip m_OpenHikidashiSound;
	public AudioClip m_OpenHirakidoSound;
	public AudioClip m_OpenMemoSound;
	public AudioClip m_OpenOvenSound;
	public AudioClip m_OpenRegiSound;
	public AudioClip m_PanYaketaSound;
	public AudioClip m_SaezuriSound;
	public AudioClip m_SetHanaPartsSound;
	public AudioClip m_SosoguDrinkSound;
	public AudioClip m_SystemButtonTapSound;
	public AudioClip m_TakaraBakoSound;
	public AudioClip m_TapSound;
	public AudioClip m_ToppingSound;
	public AudioClip m_UnlockKeySound;

	/// <summary>
	/// This field is private, so Scene.Build's loop over public fields skips it.
	/// </summary>
	AudioSource m_AudioSource;

	void Awake()
	{
		// This is null if the object has no AudioSource, and then every Play call below would
		// throw; Scene adds the source first.
		m_AudioSource = this.gameObject.GetComponent<AudioSource>();
	}

	void PlayBookTurnPageSound()
	{
		// PlayOneShot layers the clip over any sound already playing on the source instead of
		// replacing its clip, so quick repeated messages overlap.
		m_AudioSource.PlayOneShot(m_BookTurnPageSound);
	}

	void PlayButtonTapSound()
	{
		m_AudioSource.PlayOneShot(m_ButtonTapSound);
	}

	void PlayCardReaderSound()
	{
		m_AudioSource.PlayOneShot(m_CardReaderSound);
	}

	void PlayHatoTokeiSound()
	{
		m_AudioSource.PlayOneShot(m_HatoTokeiSound);
	}

	void PlayKabeSwitchOffSound()
	{
		m_AudioSource.PlayOneShot(m_KabeSwitchOffSound);
	}

	void PlayKabeSwitchOnSound()
	{
		m_AudioSource.PlayOneShot(m_KabeSwitchOnSound);
	}

	void PlayKokubanKesuSound()
	{
		m_AudioSource.PlayOneShot(m_KokubanKesuSound);
	}

	void PlayLockKeySound()
	{
		m_AudioSource.PlayOneShot(m_LockKeySound);
	}

	void PlayOpenBlindSound()
	{
		m_AudioSource.PlayOneShot(m_OpenBlindSound);
	}

	void PlayOpenBoxSound()
	{
		m_AudioSource.PlayOneShot(m_OpenBoxSound);
	}

	void PlayOpenChuboDoorSound()
	{
		m_AudioSource.PlayOneShot(m_OpenChuboDoorSound);
	}

	void PlayOpenDoorSound()
	{
		m_AudioSource.PlayOneShot(m_OpenDoorSound);
	}

	void PlayOpenHikidashiSound()
	{
		m_AudioSource.PlayOneShot(m_OpenHikidashiSound);
	}

	void PlayOpenHirakidoSound()
	{
		m_AudioSource.PlayOneShot(m_OpenHirakidoSound);
	}

	void PlayOpenMemoSound()
	{
		m_AudioSource.PlayOneShot(m_OpenMemoSound);
	}

	void PlayOpenOvenSound()
	{
		m_AudioSource.PlayOneShot(m_OpenOvenSound);
	}

	void PlayOpenRegiSound()
	{
		m_AudioSource.PlayOneShot(m_OpenRegiSound);
	}

	void PlayPanYaketaSound()
	{
		m_AudioSource.PlayOneShot(m_PanYaketaSound);
	}

	void PlaySaezuriSound()
	{
		m_AudioSource.PlayOneShot(m_SaezuriSound);
	}

	void PlaySetHanaPartsSound()
	{
		m_AudioSource.PlayOneShot(m_SetHanaPartsSound);
	}

	void PlaySosoguDrinkSound()
	{
		m_AudioSource.PlayOneShot(m_SosoguDrinkSound);
	}

	void PlaySystemButtonTapSound()
	{
		m_AudioSource.PlayOneShot(m_SystemButtonTapSound);
	}

	void PlayTakaraBakoSound()
	{
		m_AudioSource.PlayOneShot(m_TakaraBakoSound);
	}

	void PlayTapSound()
	{
		m_AudioSource.PlayOneShot(m_TapSound);
	}

	void PlayToppingSound()
	{
		m_AudioSource.PlayOneShot(m_ToppingSound);
	}

	void PlayUnlockKeySound()
	{
		m_AudioSource.PlayOneShot(m_UnlockKeySound);
	}
}
