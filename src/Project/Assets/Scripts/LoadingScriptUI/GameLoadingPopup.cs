/*
 * Shows one of two loading backgrounds and hides it again. SetLoadingAction picks the gray or
 * title background, sets the info label and activates the object. SetLoadingActionEnd hides the
 * gray screen at once, but for the title screen it only clears m_IsTitleLoading. FixedUpdate then
 * keeps timing the title screen and hides it once m_TitleLoadingTime has also passed.
 */
using UnityEngine;

public class GameLoadingPopup : MonoBehaviour
{

    public NetworkManager m_NetWorkManager;
    public GamePopupManager m_PopupManager;
	public GameObject m_LoadBackgroundA;
    public GameObject m_LoadBackgroundB;    
    public UILabel m_LoadingBInformationLabel;

    private LoadType m_LoadType = LoadType.Type_None;
    private bool m_IsTitleLoading = false;
    
    public float m_TitleLoadingTime = 0;
    private float m_TitleLoadingTimeCheck;

    void FixedUpdate()
    {
        if (!this.gameObject.activeSelf)
            return;

        SetTitleBackGroundCheck();
    }
    
    public void SetLoadingAction(LoadType _type)
    {
        switch (_type)
        { 
            case LoadType.Type_GrayBackGround:
                SetLoadBInformationLabel(false);
                m_LoadBackgroundA.SetActive(true);
                m_IsTitleLoading = false;
                break;
            // Any open popup is closed first so it does not stay over the title loading screen.
            case LoadType.Type_TitleBackGround:                
                if (m_PopupManager.m_OpenPopup != null)
                    m_PopupManager.ClosePopup();
                
                SetLoadBInformationLabel(true);
                m_LoadBackgroundB.SetActive(true);
                // Restarts the elapsed-time count so the minimum display time is measured from
                // this call.
                m_TitleLoadingTimeCheck = 0.0f;
                m_IsTitleLoading = true;
                break;
        }
        
        m_LoadType = _type;        
        
        if (!gameObject.activeInHierarchy)
            gameObject.SetActive(true);
    }

    void SetLoadBInformationLabel(bool _isView)
    {
        if (_isView)
        {
            if (m_NetWorkManager.m_GameData.m_InformationMent.Count == 0)
            {
                m_LoadingBInformationLabel.text = string.Empty;
                return;
            }

            // Integer Random.Range excludes the max, so with 3 entries this gives key 0, 1 or 2.
            int _randInt = Random.Range(0, m_NetWorkManager.m_GameData.m_InformationMent.Count);
            DB_InformationMent _ment = null;

            // 인덱스 있을 경우 출력 없을경우 첫번재 정보 출력
            if (m_NetWorkManager.m_GameData.m_InformationMent.TryGetValue(_randInt, out _ment))
                m_LoadingBInformationLabel.text = _ment.Ment.MyLanguageString();
            else if (m_NetWorkManager.m_GameData.m_InformationMent.TryGetValue(1, out _ment))
                m_LoadingBInformationLabel.text = _ment.Ment.MyLanguageString();
        }
        else
        {
            m_LoadingBInformationLabel.text = string.Empty;
        }
    }

    public void SetLoadingActionEnd()
    {
        switch (m_LoadType)
        {
            case LoadType.Type_GrayBackGround:
                
                m_LoadBackgroundA.SetActive(false);

                if (gameObject.activeInHierarchy)
                    gameObject.SetActive(false);
                
                m_LoadType = LoadType.Type_None;
                break;
            // The title screen is not hidden here; clearing the flag lets SetTitleBackGroundCheck
            // hide it once the timer has run out.
            case LoadType.Type_TitleBackGround:
                m_IsTitleLoading = false;
                break;
        }
    }

    void SetTitleBackGroundCheck()
    {
        if (m_LoadType != LoadType.Type_TitleBackGround)
            return;

        // Both conditions must hold. With m_TitleLoadingTime 2, an end call at 0.5s keeps the
        // screen until about 2s, while an end call at 3s hides it on the next fixed step.
        if(m_TitleLoadingTimeCheck > m_TitleLoadingTime && !m_IsTitleLoading)
        {
            SetTitleLoadStop();
            return;
        }

        // Inside FixedUpdate, Time.deltaTime returns the fixed timestep, so this adds one physics
        // step per call.
        this.m_TitleLoadingTimeCheck += Time.deltaTime;
    }

    void SetTitleLoadStop()
    {
        m_IsTitleLoading = false;
        m_TitleLoadingTimeCheck = 0.0f;
        
        m_LoadBackgroundB.SetActive(false);

        if (gameObject.activeInHierarchy)
            gameObject.SetActive(false);
    }
}
