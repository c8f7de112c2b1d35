/*
 * Runs a bird's idle animation loop. Each idle clip is cross-faded in and sets m_OnPlay, and
 * Update picks another random idle clip once the current one stops playing. The fly clip does not
 * set the flag, so it does not start the loop.
 */
using UnityEngine;

public class Bird : MonoBehaviour {

	public Animation m_BirdAnime;
	string m_AnimName;
	bool m_OnPlay;
	
	void Start() {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (m_OnPlay && m_BirdAnime.IsPlaying(m_AnimName) == false) {
			m_OnPlay = false;
			PlayStayAnim();
		}
	}
	
	void StartFly() {
		//飛んでくるアニメーション
		m_BirdAnime.Play("fly");
		
	}
	
	void StartStay() {
		//とまっているアニメーション
		PlayStayAnim();
	}
	
	void PlayStayAnim() {
		// Random.Range with ints excludes the upper bound, so rnd is 0 to 8. Values 7 and 8 both
		// fall to default, which means that clip is chosen 2 times in 9 and each other clip 1 time
		// in 9.
		int rnd = Random.Range(0, 9);
		switch (rnd) {
			case 0:
				m_AnimName = "ashiage";
				break;
			case 1:
				m_AnimName = "hidarikashige";
				break;
			case 2:
				m_AnimName = "jump";
				break;
			case 3:
				m_AnimName = "migikashige";
				break;
			case 4:
				m_AnimName = "nobi";
				break;
			case 5:
				m_AnimName = "sippopuru";
				break;
			case 6:
				m_AnimName = "tuibamu";
				break;
			default:
				m_AnimName = "uekashige";
				break;
		}
		
		m_BirdAnime.CrossFade(m_AnimName);
		m_OnPlay = true;
	}
}
