/*
 * Switches the lock image between its locked and unlocked sprites. Only unlocking also asks the
 * audio controller to play the unlock sound.
 */
using UnityEngine;

public class LockImageObj : MonoBehaviour {
    public UnityEngine.UI.Image m_LockImage;
    public Sprite m_LockSprite;
    public Sprite m_UnLockSprite;

    void UnlockKey() {
        m_LockImage.sprite = m_UnLockSprite;
        GameObject.FindWithTag("AudioMixerController").SendMessage("PlayUnlockKeySound");
    }
	void LockKey() {
        m_LockImage.sprite = m_LockSprite;
    }
}
