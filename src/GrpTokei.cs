/*
 * Animates a clock object with three hands, a dial that swings open and a bird that slides out.
 * Awake finds the child parts by path and saves their local poses. SetInitProc later either
 * restores those poses or places the parts in an opened layout, depending on an event flag.
 * TurnTokeiHari and OpenMojiban only store a callback and set a flag; Update then moves the parts
 * a little each frame and calls the callback when the motion ends. Opening the dial ends by
 * calling MoveToriProc, which tweens the bird forward and then calls the open callback.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class GrpTokei : MonoBehaviour
{
	public delegate void onTurnTokeiHariComplete();
	public delegate void onOpenMojibanComplete();

	private GameObject m_MojibanObj;
	private GameObject m_MojibanGridObj;
	/// <summary>
	/// Hands are indexed 0 to 2, in the same order that TurnTokeiHari's index uses; any other index
	/// throws.
	/// </summary>
	private GameObject[] m_TokeiHariObj = new GameObject[3];
	private GameObject m_TokeiHariJikuObj;
	private GameObject m_HatoObj;

	/// <summary>
	/// The saved poses are used by SetInitProc when the flag is off, and as the base for the bird's
	/// tween target.
	/// </summary>
	private Vector3 m_MojibanPosBK;
	private Quaternion m_MojibanRotateBK;
	private Vector3[] m_TokeiHariPosBK = new Vector3[3];
	private Quaternion[] m_TokeiHariRotateBK = new Quaternion[3];
	private Vector3 m_HatoPosBK;

	private bool m_OnTurn;
	/// <summary>
	/// Holds the angle reached before this frame's step, so a final step that goes past 30 degrees
	/// can be cut short.
	/// </summary>
	private float m_ZenkaiAngle;
	private float m_Angle;
	private float m_AngleZoukabun;
	private int m_TurnIndex;
	/// <summary>
	/// Called once when a turn finishes; it must be non-null, because it is invoked without a
	/// check.
	/// </summary>
	onTurnTokeiHariComplete m_TurnTokeiHariCallback;

	private bool m_OnOpenMojiban;
	private float m_Timer;
	onOpenMojibanComplete m_OpenMojibanCallback;

	//-----------------------------------------------------------------------
	//	Awake
	//-----------------------------------------------------------------------
	void Awake()
	{
		//対象オブジェクトの取得
		m_MojibanObj			= this.gameObject.transform.Find("GRP_tokei_mojiban").gameObject;
		m_MojibanGridObj		= this.gameObject.transform.Find("tokei_mojiban_GRID").gameObject;
		m_TokeiHariObj[0]		= this.gameObject.transform.Find("GRP_tokei_mojiban/tokei_hari_L").gameObject;
		m_TokeiHariObj[1]		= this.gameObject.transform.Find("GRP_tokei_mojiban/tokei_hari_M").gameObject;
		m_TokeiHariObj[2]		= this.gameObject.transform.Find("GRP_tokei_mojiban/tokei_hari_S").gameObject;
		// This is the same object as the dial, so the hands turn around the dial's position.
		m_TokeiHariJikuObj		= this.gameObject.transform.Find("GRP_tokei_mojiban").gameObject;
		m_HatoObj				= this.gameObject.transform.Find("GRP_tokei_hato").gameObject;

		//パーツの座標とかを保存
		m_MojibanPosBK		= m_MojibanObj.transform.localPosition;
		m_MojibanRotateBK	= m_MojibanObj.transform.localRotation;
		for( int i = 0; i < m_TokeiHariObj.Length; i++ ){
			m_TokeiHariPosBK[i]		= m_TokeiHariObj[i].transform.localPosition;
			m_TokeiHariRotateBK[i]	= m_TokeiHariObj[i].transform.localRotation;
		}
		m_HatoPosBK			= m_HatoObj.transform.localPosition;

		//初期化
		InitProc();
	}

	//-----------------------------------------------------------------------
	//	初期化処理
	//-----------------------------------------------------------------------
	void InitProc()
	{
		m_OnTurn = false;
		m_OnOpenMojiban = false;
	}

	//-----------------------------------------------------------------------
	//	初期配置の変更
	//-----------------------------------------------------------------------
	void SetInitProc()
	{
		//初期化処理
		InitProc();

		//イベントフラグがOFFの時は、バックアップしておいた情報で配置する
		if( ApplicationController.eventInfo[Const.Event.SHIKAKE23] == Const.EventInfo.OFF ){
			m_MojibanObj.transform.localPosition	= m_MojibanPosBK;
			m_MojibanObj.transform.localRotation	= m_MojibanRotateBK;
			for( int i = 0; i < m_TokeiHariObj.Length; i++ ){
				m_TokeiHariObj[i].transform.localPosition	= m_TokeiHariPosBK[i];
				m_TokeiHariObj[i].transform.localRotation	= m_TokeiHariRotateBK[i];
			}
			m_HatoObj.transform.localPosition	= m_HatoPosBK;
		}
		else{
			m_MojibanObj.transform.localPosition	= new Vector3( 2.568f, 2.325f, -6.077f );
			m_MojibanObj.transform.localRotation 	= Quaternion.Euler( new Vector3(0.0f, -113.732f, 0.0f) );
			m_TokeiHariObj[0].transform.localPosition = new Vector3( -0.005f, 0.0f, 0.0085f );
			m_TokeiHariObj[0].transform.localRotation = Quaternion.Euler( new Vector3(0.0f, -90.0f, 90.0f) );
			m_TokeiHariObj[1].transform.localPosition = new Vector3( 0.0045f, 0.0026f, 0.0089f );
			m_TokeiHariObj[1].transform.localRotation = Quaternion.Euler( new Vector3(-30.0f, 90.0f, -90.0f) );
			m_TokeiHariObj[2].transform.localPosition = new Vector3( 0.0026f, -0.0045f, 0.0093f );
			m_TokeiHariObj[2].transform.localRotation = Quaternion.Euler( new Vector3(60.0f, 90.0f, -90.0f) );

			// Moves the bird forward by the same 0.2 z offset that MoveToriProc tweens to, so this
			// layout matches the end of the opening animation.
			Vector3 HatoPos = m_HatoPosBK;
			HatoPos.z = HatoPos.z + 0.2f;
			m_HatoObj.transform.localPosition = HatoPos;
		}
	}

	//-----------------------------------------------------------------------
	//	Update
	//-----------------------------------------------------------------------
	void Update()
	{
		//ターン中の処理
		if( m_OnTurn == true ){
			m_ZenkaiAngle = m_Angle;
			// 30 times 8 gives 240 degrees per second; at 60 fps this is about 4 degrees per
			// frame.
			m_AngleZoukabun = 30.0f * Time.deltaTime * 8.0f;
			m_Angle = m_Angle + m_AngleZoukabun;
			// Example: the hand is at 28 degrees and the step is 4, giving 32, so only the
			// remaining 2 are applied and the turn totals exactly 30. A step landing exactly on 30
			// takes the else branch, and the next frame applies a remainder of 0.
			if( m_Angle > 30.0f ){
				//調整
				m_OnTurn = false;
				float Chosei = 30.0f - m_ZenkaiAngle;
				m_TokeiHariObj[m_TurnIndex].transform.RotateAround( m_TokeiHariJikuObj.transform.position, transform.forward, Chosei );	//時計回りに回転
				// The flag is cleared before the callback runs, so the callback can start another
				// turn.
				m_TurnTokeiHariCallback();
			}
			else{
				m_TokeiHariObj[m_TurnIndex].transform.RotateAround( m_TokeiHariJikuObj.transform.position, transform.forward, m_AngleZoukabun );	//時計回りに回転
			}
		}

		//文字盤を開く処理
		if( m_OnOpenMojiban == true ){
			//タイマー加算
			m_Timer += Time.deltaTime;

			//開く
			m_MojibanObj.transform.RotateAround( m_MojibanGridObj.transform.position, transform.up, -150.0f * Time.deltaTime * 1.5f );

			// The dial turns at 225 degrees per second, so the 0.5 s limit gives about 112.5
			// degrees. The exact angle depends on frame timing, because the last step is not
			// clamped.
			if( m_Timer >= 0.5f ){
				m_OnOpenMojiban = false;
				MoveToriProc();
			}
		}
	}

	//-----------------------------------------------------------------------
	//	時計の針をターンさせる
	//-----------------------------------------------------------------------
	public void TurnTokeiHari( int _index, onTurnTokeiHariComplete callback )
	{
		//コールバック関数保存
		m_TurnTokeiHariCallback = callback;

		//SE再生：ボタンタップ効果音
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayButtonTapSound");

		//ターンさせる
		m_TurnIndex = _index;
		// Calling this again mid-turn resets the count for the new index, and the earlier hand
		// stays at its partial angle.
		m_Angle = 0.0f;
		m_OnTurn = true;
	}

	//-----------------------------------------------------------------------
	//	文字盤を開く
	//-----------------------------------------------------------------------
	public void OpenMojiban( onOpenMojibanComplete callback )
	{
		//コールバック関数保存
		m_OpenMojibanCallback = callback;

		//戻るボタンを非表示にしておく
		GameObject.FindWithTag("PanelWall").SendMessage("UnDispMoveButton");

		//SE再生：左右に開く効果音
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenHirakidoSound");

		//文字盤を開く
		m_Timer = 0.0f;
		m_OnOpenMojiban = true;
	}

	void MoveToriProc()
	{
		// The tween waits 0.5 s and then moves the bird over 1 s. When it finishes, it plays the
		// sound, shows the back button that OpenMojiban hid, and calls the open callback, which
		// must be non-null.
		Vector3 TargetPos = m_HatoPosBK;
		TargetPos.z = TargetPos.z + 0.2f;
		Sequence sequence = DOTween.Sequence();
		sequence
			.Append(m_HatoObj.transform.DOLocalMove( TargetPos, 1.0f, false ).SetDelay( 0.5f ).OnComplete( () => {
				//SE再生：鳩時計の効果音
				GameObject.FindWithTag("AudioMixerController").SendMessage("PlayHatoTokeiSound");
				//戻るボタンを表示に戻す
				GameObject.FindWithTag("PanelWall").SendMessage("DispMoveButton");
				m_OpenMojibanCallback();
			} ));
	}
}
