/*
 * Drives navigation between screens on a canvas. Each screen is a prefab loaded by number from
 * Resources and parented under one canvas, replacing the previous screen. Left, right and back
 * targets are screen numbers held in fields, where 0 means no target; loading a screen zeroes
 * them, and SetMoveButton sets them again. ApplicationController's nowScreenNo and beforeScreenNo
 * record the current and previous screens, and onMoveLock blocks every move.
 */
using UnityEngine;

public class PanelWall : MonoBehaviour {
    public RectTransform m_PanelWallCanvasParent;
    public GameObject m_LeftButtonObj;
    public GameObject m_RightButtonObj;
    public GameObject m_BackButtonObj;
    public GameObject m_UndoButtonObj;

    int m_LeftNo;
    int m_RightNo;
    int m_BackNo;

    //押して直接戻る処理フラグ
    bool m_OnEventBack;
    int m_EventNo;
    int m_EventBackNo;

    // ゲーム開始時初期化
    void GameStartInitProc() {

        // The 3:4 layout spreads the side buttons to x=±310 and moves undo to (310, -165). Other
        // layouts keep their scene positions.
        if (ApplicationController.onAspect34) {
            m_LeftButtonObj.transform.localPosition = new Vector3(-310f, 0f, 0f);
            m_RightButtonObj.transform.localPosition = new Vector3(310f, 0f, 0f);
            m_UndoButtonObj.transform.localPosition = new Vector3(310f, -165f, 0f);
        }

        SetCameraPos setCameraPosScript = new SetCameraPos();

        // The camera pose and field of view come from SetCameraPos for screen 100, the same screen
        // loaded at the end of this method.
        ScreenCameraInfo cameraPosInfo = setCameraPosScript.ScreenPos(100);

        Camera.main.transform.localPosition = cameraPosInfo.cameraPos;
        Camera.main.transform.localRotation = Quaternion.Euler(cameraPosInfo.cameraRotate);
        if (ApplicationController.onAspect919) {
            Camera.main.GetComponent<Camera>().fieldOfView = cameraPosInfo.camera919FOV;
        } else {
            Camera.main.GetComponent<Camera>().fieldOfView = cameraPosInfo.cameraFOV;
        }

        OnScreenButton(100);
    }

    void SetMoveButton(MoveButtonInfo _info) {
        m_LeftNo = _info.leftNo;
        m_RightNo = _info.rightNo;
        m_BackNo = _info.backNo;
        m_OnEventBack = _info.onEventBack;
        m_EventNo = _info.eventNo;
        m_EventBackNo = _info.eventBackNo;
    }

    //戻る画面変更
    void SetBackButton(int _screenNo) {
        m_BackNo = _screenNo;
    }

    /// <summary>
    /// A target of 0 hides its button, and any other number shows it.
    /// </summary>
    void DispMoveButton() {
        if (m_LeftNo == 0) {
            m_LeftButtonObj.SetActive(false);
        } else {
            m_LeftButtonObj.SetActive(true);
        }

        if (m_RightNo == 0) {
            m_RightButtonObj.SetActive(false);
        } else {
            m_RightButtonObj.SetActive(true);
        }

        if (m_BackNo == 0) {
            m_BackButtonObj.SetActive(false);
        } else {
            m_BackButtonObj.SetActive(true);
        }
    }

    void UnDispMoveButton() {
        m_LeftButtonObj.SetActive(false);
        m_RightButtonObj.SetActive(false);
        m_BackButtonObj.SetActive(false);
    }

    public void OnLeftButton() {
        if (m_LeftNo == 0) {
            return;
        }

        OnScreenLeftRightButton(m_LeftNo);
    }

    void OnScreenLeftRightButton(int _buttonNo) {
        if (ApplicationController.onMoveLock) {
            return;
        }

        // Side moves set beforeScreenNo only while it is 0, so a run of left and right moves keeps
        // the screen recorded first. OnScreenButton instead always overwrites it.
        if (ApplicationController.beforeScreenNo == 0) {
            ApplicationController.beforeScreenNo = ApplicationController.nowScreenNo;
        }

        ApplicationController.nowScreenNo = _buttonNo;

        ScreenButtonProc(_buttonNo);
    }

    public void OnRightButton() {
        if (m_RightNo == 0) {
            return;
        }

        OnScreenLeftRightButton(m_RightNo);
    }

    public void OnBackButton() {
        if (m_BackNo == 0) {
            return;
        }

        // When the back target is tied to an event and that event's flag is ON, the alternate back
        // screen is used instead of m_BackNo.
        if (m_OnEventBack && ApplicationController.eventInfo[m_EventNo] == Const.EventInfo.ON) {
            OnScreenButton(m_EventBackNo);
            return;
        }

        OnScreenButton(m_BackNo);
    }

    void OnScreenButton(int _buttonNo) {

        if (ApplicationController.onMoveLock) {
            return;
        }

        ApplicationController.beforeScreenNo = ApplicationController.nowScreenNo;
        ApplicationController.nowScreenNo = _buttonNo;

        ScreenButtonProc(_buttonNo);
    }

    void ScreenButtonProc(int _buttonNo) {
        // The undo button is hidden on every load.
        m_UndoButtonObj.SetActive(false);

        ClearScreen();

        // The targets are zeroed so that the last screen's targets never carry over. Until new
        // ones arrive, every arrow press returns early.
        m_LeftNo = 0;
        m_RightNo = 0;
        m_BackNo = 0;

        //鍵表示OFF
        GameObject.FindWithTag("UIController").SendMessage("DispLockImage", false);

        // For example, screen 611 loads the prefab at Screen/Screen611. Destroy takes effect at
        // the end of the frame, so the old screen still exists during the rest of this frame.
        string resourcePath = "Screen/Screen" + _buttonNo;
        GameObject screenObj = Instantiate(Resources.Load(resourcePath)) as GameObject;
        screenObj.transform.SetParent(m_PanelWallCanvasParent, false);
        screenObj.transform.localPosition = new Vector3(0f, 0f, 0f);
    }

    void ClearScreen() {
        foreach (Transform child in m_PanelWallCanvasParent.transform) {
            Destroy(child.gameObject);
        }
    }

    /// <summary>
    /// Hiding and showing keep the current screen instance, unlike ClearScreen, which destroys it.
    /// </summary>
    void UnDispScreen() {
        foreach (Transform child in m_PanelWallCanvasParent.transform) {
            child.gameObject.SetActive(false);
        }
    }

    void DispScreen() {
        foreach (Transform child in m_PanelWallCanvasParent.transform) {
            child.gameObject.SetActive(true);
        }
    }
}
