/*
 * Sets up a drink glass model from the drink currently stored in ApplicationController's static
 * drink fields. It runs once when the object starts. The full or half juice mesh is chosen by
 * whether the second drink type is set, and its material comes from the GrpCafe component on the
 * Cafe-tagged object. Then only the matching topping is shown. Unlike HintDrink, it reads no
 * passed-in data, so it always reflects the global current drink.
 */
using UnityEngine;

public class ItemDrink : MonoBehaviour {

	public GameObject m_DrinkGlassJuiceObj;
	public GameObject m_DrinkGlassJuiceHarfObj;
	
	public GameObject m_DrinkGlassCherryObj;
	public GameObject m_DrinkGlassHarbObj;
	public GameObject m_DrinkGlassLimeObj;
	public GameObject m_DrinkGlassIchigoObj;

	// Use this for initialization
	void Start() {
		SetDrink();
	}
	
	void SetDrink() {

		m_DrinkGlassJuiceObj.SetActive(false);
		m_DrinkGlassJuiceHarfObj.SetActive(false);

		//ハーフ処理で対象を変更
		if (ApplicationController.drinkType2 == Const.DrinkType.None) {
			if (ApplicationController.drinkType1 != Const.DrinkType.None) {
				
				m_DrinkGlassJuiceHarfObj.SetActive(true);
				
				DrinkInfo info = new DrinkInfo(ApplicationController.drinkType1, ApplicationController.drinkType2, ApplicationController.drinkTopping);
				GrpCafe cafeObj = GameObject.FindWithTag("Cafe").GetComponent<GrpCafe>();
				Material juiceMaterial = cafeObj.SetJuiceType("harf", info);
				
				m_DrinkGlassJuiceHarfObj.GetComponent<MeshRenderer>().material = juiceMaterial;
			}
		} else {
			m_DrinkGlassJuiceObj.SetActive(true);
			
			DrinkInfo info = new DrinkInfo(ApplicationController.drinkType1, ApplicationController.drinkType2, ApplicationController.drinkTopping);
			GrpCafe cafeObj = GameObject.FindWithTag("Cafe").GetComponent<GrpCafe>();
			Material juiceMaterial = cafeObj.SetJuiceType("full", info);
			
			m_DrinkGlassJuiceObj.GetComponent<MeshRenderer>().material = juiceMaterial;
		}

		// Each topping object is active only on its own topping value, so at most one appears.
		m_DrinkGlassCherryObj.SetActive(ApplicationController.drinkTopping == Const.ToppingType.Cherry);
		m_DrinkGlassHarbObj.SetActive(ApplicationController.drinkTopping == Const.ToppingType.Harb);
		m_DrinkGlassIchigoObj.SetActive(ApplicationController.drinkTopping == Const.ToppingType.Ichigo);
		m_DrinkGlassLimeObj.SetActive(ApplicationController.drinkTopping == Const.ToppingType.Lime);
	}
}
