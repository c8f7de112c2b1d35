/*
 * On Awake, tints this object's Image white at alpha 150 when
 * ApplicationController.m_OnDispButtonArea is set, and fully transparent otherwise. The flag is
 * read only once.
 */
using UnityEngine;
using UnityEngine.UI;


public class DebugColorForButton : MonoBehaviour
{

    // Use this for initialization
    void Awake()
    {
        if (ApplicationController.m_OnDispButtonArea)
        {
            gameObject.GetComponent<Image>().color = new Color32(255, 255, 255, 150);
        }
        else
        {
            gameObject.GetComponent<Image>().color = new Color32(255, 255, 255, 0);
        }
    }

}
