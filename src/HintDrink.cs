/*
 * Sets up a drink glass model from a DrinkInfo handed in by the sender rather than from global
 * state. It shows either the full or the half juice mesh, takes that mesh's material from the
 * GrpCafe component on the Cafe-tagged object, and then shows only the matching topping.
 */
using UnityEngine;

public class HintDrink : MonoBehaviour {

	public GameObject m_DrinkGlassJuiceObj;
	public GameObject m_DrinkGlassJuiceHarfObj;
	
	public GameObject m_DrinkGlassCherryObj;
	public GameObject m_DrinkGlassHarbObj;
	public GameObject m_DrinkGlassLimeObj;
	public GameObject m_DrinkGlassIchigoObj;

	void SetDrink(DrinkInfo _info) {

		m_DrinkGlassJuiceObj.SetActive(false);
		m_DrinkGlassJuiceHarfObj.SetActive(false);

		// If the second type is set, the full glass is shown. If only the first type is set, the
		// half glass is shown. If neither is set, both juice meshes stay hidden after being
		// switched off above.
		if (_info.drinkType2 == Const.DrinkType.None) {
			if (_info.drinkType1 != Const.DrinkType.None) {
				m_DrinkGlassJuiceHarfObj.SetActive(true);
				
				GrpCafe cafeObj = GameObject.FindWithTag("Cafe").GetComponent<GrpCafe>();
				Material juiceMaterial = cafeObj.SetJuiceType("harf", _info);
				
				m_DrinkGlassJuiceHarfObj.GetComponent<MeshRenderer>().material = juiceMaterial;
			}
		} else {
			m_DrinkGlassJuiceObj.SetActive(true);
			
			GrpCafe cafeObj = GameObject.FindWithTag("Cafe").GetComponent<GrpCafe>();
			Material juiceMaterial = cafeObj.SetJuiceType("full", _info);
			
			m_DrinkGlassJuiceObj.GetComponent<MeshRenderer>().material = juiceMaterial;
		}

		// Each topping object is active only when the topping equals its own value, so at most one
		// shows. Any other value hides all four.
		m_DrinkGlassCherryObj.SetActive(_info.drinkTopping == Const.ToppingType.Cherry);
		m_DrinkGlassHarbObj.SetActive(_info.drinkTopping == Const.ToppingType.Harb);
		m_DrinkGlassIchigoObj.SetActive(_info.drinkTopping == Const.ToppingType.Ichigo);
		m_DrinkGlassLimeObj.SetActive(_info.drinkTopping == Const.ToppingType.Lime);
		
	}
}
