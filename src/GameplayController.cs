/*
 * Starts a play session and owns the background music source. GameStart asks the PanelWall object
 * to initialise, normalises and saves the item states, clears the item frame image, then starts
 * the music unless it is already playing.
 */
using UnityEngine;
using UnityEngine.UI;

using DG.Tweening;

public class GameplayController : MonoBehaviour
{
    //-- 音楽 --
    public AudioSource m_AudioSource;

    private bool m_OnSpotSound;
    private float m_Timer;


    // Update is called once per frame
    void Update()
    {

    }


    // ゲーム開始
    void GameStart()
    {
        GameObject.FindWithTag("PanelWall").SendMessage("GameStartInitProc");

        // Each SELECT_ITEM or ZOOM_ITEM entry becomes GET_ITEM, so a session begins with nothing
        // selected or zoomed; other states are left unchanged. The save runs after the loop, so
        // the stored states match.
        for (int ii = 0; ii < ApplicationController.itemInfo.Length; ii++)
        {
            if (ApplicationController.itemInfo[ii] == Const.ItemInfo.SELECT_ITEM || ApplicationController.itemInfo[ii] == Const.ItemInfo.ZOOM_ITEM)
            {
                ApplicationController.itemInfo[ii] = Const.ItemInfo.GET_ITEM;
            }
        }
        ApplicationController.SaveItemInfoProc();

        GameObject.FindWithTag("ItemController").SendMessage("ClearFrameImage");

        PlayMusic();
    }


    /// <summary>
    /// 音楽を流す
    /// </summary>
    private void PlayMusic()
    {
        if (!m_AudioSource.isPlaying)
        {
            m_AudioSource.Play();
        }
    }

    // 音楽を止める
    private void StopMusic()
    {
        if (m_AudioSource.isPlaying)
        {
            m_AudioSource.Stop();

            // The spot-sound flag is cleared here only when music was actually playing.
            m_OnSpotSound = false;
        }
    }


    /// <summary>
    /// タイマー開始
    /// </summary>
    private void StartSpotSound()
    {
        m_Timer = 90;

        m_OnSpotSound = true;
    }

    /// <summary>
    /// タイマー停止
    /// </summary>
    private void StopSpotSound()
    {
        m_OnSpotSound = false;
    }
}
