/*
 * Shows one floating text label over a character, such as damage, recovery, money, experience or
 * an item drop, and animates it with position, scale and alpha tweens. The owner fills
 * m_ActionData, then calls SetAction to copy text, style, camera and target and start the tweens.
 * It then calls SetPosition to place the label at the target's center or overhead point and show
 * any icon. Get2DTo3DPos turns a world point into a 1280x720 screen position, offsets it by move
 * and label type and keeps it clear of the previous label. While following is on, FixedUpdate
 * repeats the placement; LabelDataInit returns the label to its idle state.
 */
using UnityEngine.UI;
using UnityEngine;
using SyncClient;

public class GameFontAction : MonoBehaviour
{
    public bool m_IsUse = false;
    public GameFontManager m_FontManager;
    public TweenPosition m_TweenPosition;
    public TweenScale m_TweenScale;
    public TweenAlpha m_TweenAlpha;
    public GameObject m_Obejct;
    public UILabel m_UILAbel;
    /// <summary>
    /// While true, FixedUpdate keeps moving the label to the target's overhead point. SetPosition
    /// sets it, and any missing target piece clears it.
    /// </summary>
    public bool m_isFixbool = false;
    /// <summary>
    /// The per-label request, filled in before SetAction. Its m_LastAction links to the previous
    /// label for stacking.
    /// </summary>
    public TextAction m_ActionData = new TextAction();

    //폰트 이동 방향 타입
    public TextActionEnum m_ActionType;

    //변경 이미지 들
    public GameObject m_GoldIcon = null;
    public UISprite m_ItemIcon = null;
    //타겟 0,0 좌표
    Vector2 m_TargetFontStartPos = Vector2.zero;

    //카메라
    Camera m_Camara = null;
    //타겟
    AClient m_TargerClient = null;

    //폰트 지난시간
    float m_PassTime = 0.0f;
    //폰트 남어있는 시간
    float m_RemainingTime = 0.0f;
    //위로 이동하다 만날때
    public float m_spacing = 2.0f;
    //변경 position y
    public float m_ChangeY = 20.0f;
    //변경 position x
    public float m_ChangeX = 60.0f;
    //라벨 폰트 사이즈
    public int m_BaseFontSize = 0;
    //이미지 Gab
    float m_ImageGap = 0.0f;

    //라벨 화면 위치 탑
    public float m_LabelLimitTop = 0.0f;
    //라벨 화면 위치 다운
    public float m_LabelLimitDown = 0.0f;


    /// <summary>
    /// Follows the target only while m_isFixbool is set. If the label object, the client, its basic
    /// part or its overhead point is gone, following stops and the label resets at once. The call
    /// passes false, so Get2DTo3DPos re-applies the stacking offset stored at first placement and
    /// only clamps.
    /// </summary>
    void FixedUpdate()
    {
        if (m_isFixbool == true)
        {
            if (m_Obejct == null)
            {
                m_isFixbool = false;
                LabelDataInit();
                return;
            }

            if (m_TargerClient == null)
            {
                m_isFixbool = false;
                LabelDataInit();
                return;
            }


            if (m_TargerClient.m_BasicPart == null)
            {
                m_isFixbool = false;
                LabelDataInit();
                return;
            }


            if (m_TargerClient.m_BasicPart.m_OverHead == null)
            {
                m_isFixbool = false;
                LabelDataInit();
                return;
            }

            m_Obejct.transform.localPosition = Get2DTo3DPos(false, m_TargerClient.m_BasicPart.m_OverHead.position);
        }
    }

    public void OnFinished()
    {
        // Hands the label back to the font manager together with its move type. Nothing happens
        // when no manager is set.
        if (m_FontManager == null)
            return;
        m_FontManager.FontActionEnd((TextActionEnum)m_ActionData.m_ActionMoveType, m_Obejct);
    }

    //데이터 초기화
    public void LabelDataInit()
    {
        // Restores the base font size and center pivot, undoing the size and the left pivot that
        // SetAction may have applied.
        m_UILAbel.fontSize = m_BaseFontSize;
        m_UILAbel.pivot = UIWidget.Pivot.Center;

        if (m_GoldIcon != null)
        { m_GoldIcon.SetActive(false); }

        if (m_ItemIcon != null)
        { m_ItemIcon.gameObject.SetActive(false); }

        m_IsUse = false;
        m_Obejct.transform.localPosition = Vector3.zero;
        m_Obejct.SetActive(false);
    }


    //데이터 셋팅
    public void SetAction()
    {
        // SetPosition and FixedUpdate use the camera and target stored here, so this call must
        // come first.
        m_Camara = m_ActionData.m_Camera;
        m_TargerClient = m_ActionData.m_Client;
        m_UILAbel.text = m_ActionData.m_Text;
        m_UILAbel.color = m_ActionData.m_Color;
        m_UILAbel.fontSize = m_ActionData.m_FontSize;

        // Clears the stacking offset and icon gap left over from the label's previous use.
        m_TargetFontStartPos = Vector2.zero;
        m_ImageGap = 0.0f;

        switch ((LabelChangeType)m_ActionData.m_LabelChangeType)
        {
            case LabelChangeType.Type_Money: //GetZen
                {
                    // The icon sits to the left of the label by half its width plus
                    // m_ChangePosition.x. An 80-wide label with x of 10 puts the icon at -50.
                    m_ImageGap = m_UILAbel.width * 0.5f;
                    if (m_GoldIcon != null)
                    {
                        m_GoldIcon.transform.localPosition = new Vector3(-(m_ImageGap + m_ActionData.m_ChangePosition.x), 0, 0);
                    }
                }
                break;
            case LabelChangeType.Type_Exp:
                {
                    // Exp and PvpExp labels grow rightward from their left edge. LabelDataInit
                    // switches the pivot back to center.
                    m_UILAbel.pivot = UIWidget.Pivot.Left;

                }
                break;
            case LabelChangeType.Type_PvpExp:
                {
                    m_UILAbel.pivot = UIWidget.Pivot.Left;
                }
                break;
            case LabelChangeType.Type_ItemDrap:
                {
                    m_ImageGap = m_UILAbel.width * 0.5f;
                    if (m_ItemIcon != null)
                    {
                        m_ItemIcon.gameObject.transform.localPosition = new Vector3(-(m_ImageGap + m_ActionData.m_ChangePosition.x), 0, 0);
                    }

                }
                break;
            default:
                break;
        }

        if (m_ActionData.m_LastAction != null && m_TweenPosition != null)
        {
            // If the previous label started at least one full position tween ago, its move is
            // over. The link is dropped so the new label is not stacked against it: with a 1 s
            // tween and 1.5 s elapsed, m_LastAction becomes null.
            m_PassTime = Time.time - m_ActionData.m_LastAction.m_ActionData.m_StartTime;

            if (m_PassTime >= m_TweenPosition.duration)
            {
                m_ActionData.m_LastAction = null;
            }
        }

        //위치 잡기
        switch ((TextActionEnum)m_ActionData.m_ActionMoveType)
        {
            // Size actions replay the scale tween, and every other listed move replays the
            // position tween from its start. The alpha tween below runs for every type.
            case TextActionEnum.Action_MoveTop:
                {
                    m_TweenPosition.ResetToBeginning();
                    m_TweenPosition.Play(true);

                }
                break;
            case TextActionEnum.Action_MoveSize:
                {
                    m_TweenScale.ResetToBeginning();
                    m_TweenScale.Play(true);

                }
                break;
            case TextActionEnum.Action_MoveDown:
                {
                    m_TweenPosition.ResetToBeginning();
                    m_TweenPosition.Play(true);
                }
                break;
            case TextActionEnum.Action_MoveLeftUp:
                {
                    m_TweenPosition.ResetToBeginning();
                    m_TweenPosition.Play(true);
                }
                break;
            case TextActionEnum.Action_MoveRightUp:
                {
                    m_TweenPosition.ResetToBeginning();
                    m_TweenPosition.Play(true);
                }
                break;
        }
        m_TweenAlpha.ResetToBeginning();
        m_TweenAlpha.Play(true);
        m_Obejct.SetActive(true);
    }
    
    //Global 좌표 셋팅
    public void SetPosition(bool _fontPos,bool _isMyClient)
    {
        // Uses the target stored by SetAction. A target without a basic part resets the label
        // instead of placing it.
        if (m_TargerClient.m_BasicPart == null)
        {
            m_isFixbool = false;
            LabelDataInit();
            return;
        }

        if (_fontPos == true)
        {
            //폰트 위치 받음
            m_Obejct.transform.localPosition = Get2DTo3DPos(true, m_TargerClient.m_BasicPart.m_Center.position);
        }
        else
        {
            //폰트 머리 위치 받음
            m_Obejct.transform.localPosition = Get2DTo3DPos(true, m_TargerClient.m_BasicPart.m_OverHead.position);
        }

        ////이미지 상태
        switch ((LabelChangeType)m_ActionData.m_LabelChangeType)
        {
            case LabelChangeType.Type_Money: //GetZen
                {
                    m_GoldIcon.SetActive(true);
                }
                break;
            case LabelChangeType.Type_ItemDrap:
                {
                    // The item icon is picked by sprite name, so item index 12 gives icon_12.
                    m_ItemIcon.spriteName = "icon_" + m_ActionData.m_ItemIndex;
                    m_ItemIcon.gameObject.SetActive(true);
                }
                break;
            default:
                break;
        }

        // Only labels placed with _isMyClient true keep following the target in FixedUpdate.
        m_isFixbool = _isMyClient;
    }

    //2D 스크린에 3D월드 포스트 입력
    Vector2 Get2DTo3DPos(bool _myClient, Vector3 _3dPos)
    {
        //2D 스크린에 3D월드 포스트 입력
        Vector2 _screenPoint = m_Camara.WorldToScreenPoint(_3dPos);

        //                  현재 해상도   맥시멈 해상도
        _screenPoint.x *= (1280f/ Screen.width);
        // Scales the screen point to a 1280x720 reference. On a 1920x1080 screen, x 960 becomes
        // 640 and y 540 becomes 360.
        _screenPoint.y *= (720f / Screen.height);
        //넘어갔는지 체크
        _screenPoint = ScreenOutCheck(_screenPoint);

        //폰트 이동시 위치 변경
        switch ((TextActionEnum)m_ActionData.m_ActionMoveType)
        {
            // Top and size moves start m_ChangeY higher. Left-up moves start m_ChangeX to the
            // right and right-up moves start m_ChangeX to the left, opposite to their travel.
            case TextActionEnum.Action_MoveTop:
            case TextActionEnum.Action_MoveSize:
                {
                    _screenPoint.y += m_ChangeY;
                }
                break;
            case TextActionEnum.Action_MoveLeftUp:
                {
                    _screenPoint.x += m_ChangeX;
                }
                break;
            case TextActionEnum.Action_MoveRightUp:
                {
                    _screenPoint.x -= m_ChangeX;
                }
                break;
        }

        //폰트 이동시 위치 변경
        switch ((LabelChangeType)m_ActionData.m_LabelChangeType)
        {
            // Critical labels take both offset components, Exp and PvpExp take only x, and money
            // takes none.
            case LabelChangeType.Type_CriticalRecovery:
            case LabelChangeType.Type_CriticalDamge:
                {
                    _screenPoint.x +=  m_ActionData.m_ChangePosition.x;
                    _screenPoint.y +=  m_ActionData.m_ChangePosition.y;
                }
                break;
            case LabelChangeType.Type_Money: //GetZen
                { 
                }
                break;
            case LabelChangeType.Type_Exp:
                {
                    _screenPoint.x += m_ActionData.m_ChangePosition.x;

                }
                break;
            case LabelChangeType.Type_PvpExp:
                {
                    _screenPoint.x += m_ActionData.m_ChangePosition.x;
                }
                break;
        }

        // 다른 클라이언트 여부
        if (_myClient == false )
        {
            // Follow updates reuse the offset found at first placement and only clamp vertically.
            return ChangePosScreenOutCheck(_screenPoint - m_TargetFontStartPos);
        }

        //라스트가 없다면말이닷!.
        if (m_ActionData.m_LastAction == null)
        {
            // With no previous label to stack against, the point is returned without the vertical
            // clamp.
            return _screenPoint;
        }

        float ColiationGap = 0.0f;
        float TargetFontSize = 0.0f;
        //라벨 충돌체크. 움직이는 방향에 따라서 계산이 다름.
        //위로.
        if (m_ActionData.m_ActionMoveType == (byte)TextActionEnum.Action_MoveTop ||
            m_ActionData.m_ActionMoveType == (byte)TextActionEnum.Action_MoveLeftUp||
            m_ActionData.m_ActionMoveType == (byte)TextActionEnum.Action_MoveRightUp)
        {
            // Upward moves count as overlapping when this y, raised by the previous label's font
            // size plus m_spacing, passes the previous label's y (its object plus its label
            // offset). Example: y 400, previous object at 380 with label offset 0, font size 30
            // and spacing 2 gives 432 > 380. The gap is 20, grows by 30 to 50, the offset becomes
            // 52, and y drops to 348, one font size plus spacing below the previous label.
            float CurrentPosY = _screenPoint.y + m_ActionData.m_LastAction.m_UILAbel.fontSize + m_spacing;
            float LastPosY = m_ActionData.m_LastAction.m_Obejct.transform.localPosition.y + m_ActionData.m_LastAction.m_UILAbel.transform.localPosition.y;

            if (CurrentPosY > LastPosY)
            {
                ColiationGap = _screenPoint.y - m_ActionData.m_LastAction.m_Obejct.transform.localPosition.y;
                TargetFontSize = m_ActionData.m_LastAction.m_UILAbel.transform.localPosition.y;

                if (TargetFontSize < m_ActionData.m_LastAction.m_UILAbel.fontSize)
                {
                    ColiationGap += (m_ActionData.m_LastAction.m_UILAbel.fontSize - TargetFontSize);
                }
                else
                {
                    ColiationGap -= (TargetFontSize - m_ActionData.m_LastAction.m_UILAbel.fontSize);
                }

                m_TargetFontStartPos = new Vector2(0,ColiationGap + m_spacing);
            }
            // Without an overlap the offset keeps its earlier value, zero after SetAction, so the
            // point does not move.
            _screenPoint -= m_TargetFontStartPos;
        }
        //아래로
        else if (m_ActionData.m_ActionMoveType == (byte)TextActionEnum.Action_MoveDown)
        {
            // Downward moves always stack, with no overlap test. With y 400, previous label at
            // 380, label offset 0 and font size 30, the gap goes from -20 to 10, the offset is 12,
            // and y becomes 412.
            ColiationGap = m_ActionData.m_LastAction.m_Obejct.transform.localPosition.y - _screenPoint.y;
            TargetFontSize = m_ActionData.m_LastAction.m_UILAbel.transform.localPosition.y * -1.0f;
            
            if (TargetFontSize < m_ActionData.m_LastAction.m_UILAbel.fontSize)
            {
                ColiationGap += (m_ActionData.m_LastAction.m_UILAbel.fontSize - TargetFontSize);
            }
            else
            {
                ColiationGap -= (TargetFontSize - m_ActionData.m_LastAction.m_UILAbel.fontSize);
            }

            m_TargetFontStartPos = new Vector2(0, ColiationGap + m_spacing);
            _screenPoint += m_TargetFontStartPos;
        }
        return ChangePosScreenOutCheck(_screenPoint);
    }

    Vector2 ScreenOutCheck(Vector2 _screenPoint)
    {
        // A point that leaves the reference screen is pulled back in. An x below 0 or above 1280
        // moves to half the label width from that edge. A y above m_LabelLimitTop goes to
        // ChangeGap, and a y below m_LabelLimitDown goes to half the label height.
        float ChangeGap = 482.4f;

        if (_screenPoint.x < 0)
        { _screenPoint = new Vector2(m_UILAbel.width * 0.5f, _screenPoint.y); }
        if (_screenPoint.x > 1280)
        { _screenPoint = new Vector2((1280 - m_UILAbel.width * 0.5f), _screenPoint.y); }

        if (_screenPoint.y > m_LabelLimitTop)
        { _screenPoint = new Vector2(_screenPoint.x, ChangeGap); }

        if (_screenPoint.y < m_LabelLimitDown)
        { _screenPoint = new Vector2(_screenPoint.x, m_UILAbel.height * 0.5f); }

        return _screenPoint;
    }

    Vector2 ChangePosScreenOutCheck(Vector2 _screenPoint)
    {
        // Only y is clamped, between m_LabelLimitDown and m_LabelLimitTop; x is left as given.
        Vector2 ChangePos = _screenPoint;

        if (_screenPoint.y > m_LabelLimitTop)
        { ChangePos = new Vector2(ChangePos.x, m_LabelLimitTop); }
        else if (_screenPoint.y < m_LabelLimitDown)
        { ChangePos = new Vector2(ChangePos.x, m_LabelLimitDown); }

        return ChangePos;
    }
}
