/*
 * Slides two drawers, one in the counter and one in the register, with DOTween tweens. Each drawer
 * has its own open flag, so repeated open or close calls are ignored and a sound plays only on an
 * accepted call. Awake records both starting local positions, which closing tweens and SetInitProc
 * return to.
 */
using UnityEngine;
using DG.Tweening;

public class GrpRegi : MonoBehaviour
{
	// レジカウンター引き出し
	GameObject m_CounterHikidashiObj;
	Vector3 m_CounterHikidashiPosBK;
	bool m_OnCounterHikidashiOpen;

	// レジ引き出し
	GameObject m_RegiHikidashiObj;
	Vector3 m_RegiHikidashiPosBK;
	bool m_OnRegiHikidashiOpen;


	//-------------------------------------------------
	// 初期化処理
	//-------------------------------------------------
	void Awake()
	{
		// レジカウンター引き出し
		m_CounterHikidashiObj = this.gameObject.transform.Find("GRP_rezi_counter_hikidashi").gameObject;
		m_CounterHikidashiPosBK = m_CounterHikidashiObj.transform.localPosition;

		// レジ引き出し
		m_RegiHikidashiObj = this.gameObject.transform.Find("Grp_regi_hikidashi").gameObject;
		m_RegiHikidashiPosBK = m_RegiHikidashiObj.transform.localPosition;

		InitProc();
	}

	void InitProc()
	{
		m_OnCounterHikidashiOpen = false;
		m_OnRegiHikidashiOpen = false;
	}

	void SetInitProc()
	{
		InitProc();

		// Positions are set directly with no tween, after InitProc clears both open flags.
		m_CounterHikidashiObj.transform.localPosition = m_CounterHikidashiPosBK;
		m_RegiHikidashiObj.transform.localPosition = m_RegiHikidashiPosBK;
	}


	//-------------------------------------------------
	// レジカウンター引き出しを開く
	//-------------------------------------------------
	void OpenCounterHikidashi()
	{
		if (m_OnCounterHikidashiOpen == true)
		{
			return;
		}

		// The flag flips before the tween starts, so a close call made during the opening tween is
		// accepted and starts a tween back toward the Awake position.
		m_OnCounterHikidashiOpen = true;

		// SE
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenHikidashiSound");

		Vector3 posTmp = m_CounterHikidashiPosBK;
		// The counter drawer opens by moving 0.35 toward negative local z from its Awake position,
		// over 0.5 seconds.
		posTmp.z -= 0.35f;

		Sequence s = DOTween.Sequence();
		s
			.Append(m_CounterHikidashiObj.transform.DOLocalMove(posTmp, 0.5f));
	}


	//-------------------------------------------------
	// レジカウンター引き出しを閉める
	//-------------------------------------------------
	void CloseCounterHikidashi()
	{
		if (m_OnCounterHikidashiOpen == false)
		{
			return;
		}

		m_OnCounterHikidashiOpen = false;

		// SE
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenHikidashiSound");

		Sequence s = DOTween.Sequence();
		s
			.Append(m_CounterHikidashiObj.transform.DOLocalMove(m_CounterHikidashiPosBK, 0.5f));
	}


	//-------------------------------------------------
	// レジ引き出しを開く
	//-------------------------------------------------
	void OpenRegiHikidashi()
	{
		if (m_OnRegiHikidashiOpen == true)
		{
			return;
		}

		m_OnRegiHikidashiOpen = true;

		// SE
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenRegiSound");

		Sequence s = DOTween.Sequence();
		s
			.Append(m_RegiHikidashiObj.transform.DOLocalMove(new Vector3(1.251f, 0.9777f, -4.056f), 0.5f));
	}


	//-------------------------------------------------
	// レジ引き出しを閉める
	//-------------------------------------------------
	void CloseRegiHikidashi()
	{
		if (m_OnRegiHikidashiOpen == false)
		{
			return;
		}

		m_OnRegiHikidashiOpen = false;

		// SE
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenHikidashiSound");

		Sequence s = DOTween.Sequence();
		s
			.Append(m_RegiHikidashiObj.transform.DOLocalMove(m_RegiHikidashiPosBK, 0.5f));
	}
}
