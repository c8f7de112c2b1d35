/*
 * Plays a blind-opening scene when the move ends. It hides the item slot, spawns two birds from
 * the Bird pool and raises the RoomController's blind to local y 5.4 over five seconds. The birds
 * fly to x -10 at the same time, the first after a three-second delay, and a chirp sound follows
 * at 3.5 seconds. When the blind finishes, every Bird-tagged object is despawned, the menu and
 * item slot return, and the screen moves to 171.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using PathologicalGames;

public class Screen172 : ScreenController {

	private GameObject	m_BlindObj;

	override protected void MoveEndProc() {
		GameObject.FindWithTag("UIController").SendMessage("SetActiveItemSlot",false);

		GameObject	roomObj = GameObject.FindWithTag("RoomController");
		m_BlindObj = roomObj.transform.Find("blind").gameObject;

		Transform	birdObj = PoolManager.Pools["Bird"].prefabs["flybird_ver1"];
		GameObject	bird1 = PoolManager.Pools["Bird"].Spawn(birdObj,new Vector3(10.0f,1.61f,6.73f),Quaternion.Euler(new Vector3(0,270,350))).gameObject;
		GameObject	bird2 = PoolManager.Pools["Bird"].Spawn(birdObj,new Vector3(10.0f,1.96f,7.25f),Quaternion.Euler(new Vector3(0,270,0))).gameObject;

		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenBlindSound");
		StartCoroutine("PlaySoundSaezuri");
		
		Vector3	pos1 = m_BlindObj.transform.localPosition;
		pos1.y = 5.4f;

		var seq = DOTween.Sequence();
		seq.Append(m_BlindObj.transform.DOLocalMove(pos1,5.0f,false)
		           .OnComplete (()=> {
			// Despawning by tag also returns any other Bird-tagged objects that exist at that
			// moment.
			GameObject[]	birdTBL = GameObject.FindGameObjectsWithTag("Bird");
			for(int i=0; i<birdTBL.Length; i++) {
				PoolManager.Pools["Bird"].Despawn(birdTBL[i].transform);
			}

			GameObject.FindWithTag("UIController").SendMessage("DispMenuButton");
			GameObject.FindWithTag("UIController").SendMessage("SetActiveItemSlot",true);
			
			GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton",171);
		}))
		.Join(bird1.transform.DOLocalMove(new Vector3(-10.0f,1.61f,6.73f),3.0f,false).SetDelay(3.0f))
		.Join(bird2.transform.DOLocalMove(new Vector3(-10.0f,1.96f,7.25f),3.0f,false));
	}

	private IEnumerator PlaySoundSaezuri() {
		yield return new WaitForSeconds(3.5f);
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySaezuriSound");
	}
}
