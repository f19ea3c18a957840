/*
 * Formats one chat row for NGUI. SetTextData stores the manager, time, mode and ChatTextList
 * entry, then picks a formatter by the entry's text type. Player messages are built in
 * TypeToTextChange from a class color tag, the name and a channel-colored message, using NGUI
 * [RRGGBB]...[-] color tags. Drop, gold, experience and map rows have their own formatters, which
 * also move and resize the text label and may show or hide the icon sprite. The stored manager is
 * used later for item quality colors and for base-mode removal.
 */
using UnityEngine;

public class GameChatList : MonoBehaviour
{
    public UILabel                      m_NameLabel             = null;
    public UILabel                      m_TextLabel             = null;
    /// <summary>
    /// Icon beside item and gold rows; text rows hide it.
    /// </summary>
    public UISprite                     m_ItemDrapSprite        = null;

    public int                          m_ItemMentGap           = 0;

    public bool                         m_IsScroll              = true;
    public UIDragScrollView             m_ScrollViewItem        = null;

    public ChatTextList                 m_ListInfo              = null;

    /// <summary>
    /// Set only through SetTextData; ItemDrapText reads it for the quality color and
    /// SetBaseModeListAutoDelete hands objects to it.
    /// </summary>
    private ChattingManager             m_ChatManager           = null;

    public float                        m_CreateTime            = 0.0f;
    /// <summary>
    /// Read only by SetBaseModeListAutoDelete, which compares it with Type_BaseMode.
    /// </summary>
    public ChattingModeType             m_ChatMode;

    /// <summary>
    /// Must run before any formatter, since they all read m_ListInfo. A text type not listed in the
    /// switch stores the data but leaves the label untouched. Each formatter shifts the label from
    /// its current position, so a second call on the same row shifts it again.
    /// </summary>
    public void SetTextData(ChattingManager _manager, float _createTime, ChattingModeType _modeType, ChatTextList _listInfo)
    {
        m_ListInfo = _listInfo;
        m_ChatManager = _manager;
        m_CreateTime = _createTime;
        m_ChatMode = _modeType;

        switch (_listInfo.m_ChatTextType)
        {
            case ChattingTextType.Type_Text:
            case ChattingTextType.Type_CharacterDie:
            case ChattingTextType.Type_GameJoinMent:
                TypeToTextChange();
                break;
            case ChattingTextType.Type_ItemDrap:
                ItemDrapText();
                break;
            case ChattingTextType.Type_Gold:
                GoldDrapText();
                break;
            case ChattingTextType.Type_Exp:
                ExpDrapText();
                break;
            case ChattingTextType.Type_MapOpen:
                MapOpenText();
                break;
        }
    }

    /// <summary>
    /// Returns only an opening color tag for the sender's class; callers append the name and close
    /// it with [-]. A null client or an unlisted class gives the white tag.
    /// </summary>
    string ClassToNameColor(SyncClient.AClient _client)
    {
        string result   = string.Empty;
        Class tempClass = Class.Class_None;

        if (null != _client)
        {
            tempClass = (Class)_client.m_UserCon.ACLASS;
        }

        switch (tempClass)
        {
            case Class.Class_Warrior:
                // 전사  C44C37
                result = "[C44C37]";
                break;
            case Class.Class_Hunter:
                // 궁수  6DB00B
                result = "[6DB00B]";
                break;
            case Class.Class_Necromancer:
                //흑마법사 B0459F
                result = "[B0459F]";
                break;
            case Class.Class_Paladin:
                // 팔라딘 CAA92E
                result = "[CAA92E]";
                break;
            case Class.Class_Rogue:
                // 도적  DE8321
                result = "[DE8321]";
                break;
            case Class.Class_Mage:
                //법사  23ADC0
                result = "[23ADC0]";
                break;
            default:
                result = "[FFFFFF]";
                break;
        }

        return result;
    }

    /// <summary>
    /// Wraps the message in the channel color plus its closing [-], so the result is
    /// self-contained; an unknown type falls back to white.
    /// </summary>
    string MessageToColor(string _message, SyncClient.ChatType _type)
    {
        string result = string.Empty;

        switch (_type)
        {
            case SyncClient.ChatType.ChatType_Normal:
                {
                    result = "[FFFFFF]" + _message + "[-]";
                }
                break;
            case SyncClient.ChatType.ChatType_Wisper:
                {
                    result = "[F32CFF]" + _message + "[-]";
                }
                break;
            case SyncClient.ChatType.ChatType_Party:
                {
                    result = "[007FFF]" + _message + "[-]";
                }
                break;
            case SyncClient.ChatType.ChatType_Guild:
                {
                    result = "[47CA3D]" + _message + "[-]";
                }
                break;
            case SyncClient.ChatType.ChatType_Notice:
                {
                    result = "[E82E2E]" + _message + "[-]";
                }
                break;
            case SyncClient.ChatType.ChatType_Instance:
                {
                    result = "[2E6DE8]" + _message + "[-]";
                }
                break;
            case SyncClient.ChatType.ChatType_All:
                {
                    result = "[FFD20F]" + _message + "[-]";
                }
                break;
            default:
                {
                    result = "[FFFFFF]" + _message + "[-]";
                }
                break;
        }

        return result;
    }

    public void TypeToTextChange()
    {
        string tempClassString = string.Empty;
        // Channel-wide (All) messages skip the class color, so the name stays uncolored and no [-]
        // follows it in that branch below.
        if (m_ListInfo.m_ChatType != SyncClient.ChatType.ChatType_All)
        {
            tempClassString = ClassToNameColor(m_ListInfo.m_SendClient);
        }

        string linkString = string.Empty;

        switch (m_ListInfo.m_ChatType)
        {
            case SyncClient.ChatType.ChatType_Normal:
                {
                    switch (m_ListInfo.m_ChatTextType)
                    {
                        case ChattingTextType.Type_Text:
                            // For a Warrior named A saying hi, this gives [C44C37]A[-]:
                            // [FFFFFF]hi[-].
                            tempClassString = tempClassString + m_ListInfo.m_SendName + "[-]: " + linkString + MessageToColor(m_ListInfo.m_SendMessage, m_ListInfo.m_ChatType);
                            break;
                        case ChattingTextType.Type_CharacterDie:
                            // A death notice drops the class-colored name and shows only the
                            // message in its own color.
                            tempClassString = "[FF0000]" + m_ListInfo.m_SendMessage + "[-]";
                            break;
                        case ChattingTextType.Type_GameJoinMent:
                            break;
                    }
                }
                break;
            case SyncClient.ChatType.ChatType_Wisper:
                {
                    // Whispers this client sent show the receiver's name; received whispers show
                    // the sender's name.
                    if (m_ListInfo.m_IsMyClient == true)
                    {
                        tempClassString = tempClassString + m_ListInfo.m_Receivename + "[-] " + ExtensionTools.MyLanguageString("&1님에게 귓속말: &&2Whisper Out: &") + linkString + MessageToColor(m_ListInfo.m_SendMessage, m_ListInfo.m_ChatType);
                    }
                    else
                    {
                        tempClassString = tempClassString + m_ListInfo.m_SendName + "[-] " + ExtensionTools.MyLanguageString("&1님의 귓속말: &&2Whisper In: &") + linkString + MessageToColor(m_ListInfo.m_SendMessage, m_ListInfo.m_ChatType);
                    }
                }
                break;
            case SyncClient.ChatType.ChatType_Party:
                {
                    tempClassString = tempClassString + m_ListInfo.m_SendName + "[-]: " + linkString + MessageToColor(m_ListInfo.m_SendMessage, m_ListInfo.m_ChatType);
                }
                break;
            case SyncClient.ChatType.ChatType_Guild:
                {
                    tempClassString = tempClassString + m_ListInfo.m_SendName + "[-]: " + linkString + MessageToColor(m_ListInfo.m_SendMessage, m_ListInfo.m_ChatType);
                }
                break;
            case SyncClient.ChatType.ChatType_Notice:
                {
                    // Notice ignores the class color: the prefix, sender and message are joined
                    // and wrapped whole in the notice color.
                    string Notice = ExtensionTools.MyLanguageString("&1<공지> &&2<Notice> &") + m_ListInfo.m_SendName + ": " + m_ListInfo.m_SendMessage;
                    tempClassString = MessageToColor(Notice, m_ListInfo.m_ChatType);
                }
                break;
            case SyncClient.ChatType.ChatType_Instance:
                {
                    tempClassString = tempClassString + m_ListInfo.m_SendName + "[-]: " + linkString + MessageToColor(m_ListInfo.m_SendMessage, m_ListInfo.m_ChatType);
                }
                break;
            case SyncClient.ChatType.ChatType_All:
                {
                    tempClassString = tempClassString + m_ListInfo.m_SendName + ": " + linkString + MessageToColor(m_ListInfo.m_SendMessage, m_ListInfo.m_ChatType);
                }
                break;
        }

        // Text-only rows move the label 15 units left and use width 560, unlike the +35 and 530
        // used by the item and gold rows that show the icon.
        m_TextLabel.text    = tempClassString;
        m_TextLabel.transform.localPosition = new Vector2(m_TextLabel.transform.localPosition.x - 15, m_TextLabel.transform.localPosition.y);
        m_TextLabel.width   = 560;

        if (true == m_ItemDrapSprite.gameObject.activeSelf)
        {
            m_ItemDrapSprite.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// A missing entry, item or item data returns before the label is touched. Here m_SendName
    /// holds the item's display string and is localized before use.
    /// </summary>
    public void ItemDrapText()
    {
        if (null == m_ListInfo) return;
        if (null == m_ListInfo.m_Item) return;
        if (null == m_ListInfo.m_ItemData) return;

        // Count above 1 appends the stack size, so Count 3 ends the name part with [-]]x3; a Count
        // of 1 or less adds nothing.
        if (1 < m_ListInfo.m_Item.Count)
        {
            m_TextLabel.text =  "[" + m_ChatManager.GetItemColorString(m_ListInfo.m_Item.Quality) + ExtensionTools.MyLanguageString(m_ListInfo.m_SendName) + "[-]]x" + m_ListInfo.m_Item.Count;
        }
        else
        {
            m_TextLabel.text = "[" + m_ChatManager.GetItemColorString(m_ListInfo.m_Item.Quality) + ExtensionTools.MyLanguageString(m_ListInfo.m_SendName) + "[-]]";
        }
		m_TextLabel.transform.localPosition = new Vector2(m_TextLabel.transform.localPosition.x + 35, m_TextLabel.transform.localPosition.y);
        m_TextLabel.width = 530;

        // Pet and transform-page indexes are reduced before the sprite name is built: pet data
        // Index 1005 gives icon_5, and a page with Index 2012 gives icon_12. Other kinds use the
        // index unchanged.
        int itemIndex = m_ListInfo.m_ItemData.Index;
        switch((ItemMinorType)m_ListInfo.m_Item.MinorKind)
        {
            case ItemMinorType.ItemMinorType_Pet:
                {
                    itemIndex = m_ListInfo.m_ItemData.Index - 1000;
                }
                break;
			case ItemMinorType.ItemMinorType_TransformBookPage:
				{
					itemIndex = m_ListInfo.m_ItemData.Index - 2000;
				}
				break;
        }

        m_ItemDrapSprite.spriteName = "icon_" + itemIndex;

        if (false == m_ItemDrapSprite.gameObject.activeSelf)
        {
            m_ItemDrapSprite.gameObject.SetActive(true);
        }

        // Appended after the icon setup, so the label reads as the bracketed name part followed by
        // this localized suffix.
        m_TextLabel.text += ExtensionTools.MyLanguageString("&1 아이템을 획득하였습니다.&&2 Drop.&");
    }

    /// <summary>
    /// m_SendName carries the gold text here. The row uses the fixed icon_7 sprite and the same +35
    /// / 530 layout as item drops.
    /// </summary>
    public void GoldDrapText()
    {
        if (null == m_ListInfo) return;

        m_TextLabel.text            = "[" + ExtensionTools.MyLanguageString(m_ListInfo.m_SendName) + "[-]]";
        m_TextLabel.transform.localPosition = new Vector2(m_TextLabel.transform.localPosition.x + 35, m_TextLabel.transform.localPosition.y);
        m_TextLabel.width           = 530;

        m_ItemDrapSprite.spriteName = "icon_7";

        if (false == m_ItemDrapSprite.gameObject.activeSelf)
        {
            m_ItemDrapSprite.gameObject.SetActive(true);
        }

        m_TextLabel.text  += ExtensionTools.MyLanguageString("&1 골드를 획득하였습니다.&&2 Drop.&");
    }

    /// <summary>
    /// Uses the text-row layout but never touches the icon sprite, so its visibility stays as it
    /// was.
    /// </summary>
    public void ExpDrapText()
    {
        if (null == m_ListInfo) return;

        m_TextLabel.text    =  "[ +" + ExtensionTools.MyLanguageString(m_ListInfo.m_SendName) + "[-] xp ]";
        m_TextLabel.transform.localPosition = new Vector2(m_TextLabel.transform.localPosition.x - 15, m_TextLabel.transform.localPosition.y);
        m_TextLabel.width   = 560;

        m_TextLabel.text += ExtensionTools.MyLanguageString("&1 경험치를 획득하였습니다.&&2 Drop.&");
    }

    public void MapOpenText()
    {
        if (null == m_ListInfo) return;

        m_TextLabel.transform.localPosition = new Vector2(m_TextLabel.transform.localPosition.x - 15, m_TextLabel.transform.localPosition.y);
        m_TextLabel.width = 560;

        // The localized template's {0} receives the localized m_SendName; the icon sprite is left
        // as it was.
        m_TextLabel.text = string.Format(ExtensionTools.MyLanguageString("&1{0} 지역을 발견했습니다.&&2Discovery the {0}&"), ExtensionTools.MyLanguageString(m_ListInfo.m_SendName));
    }

    /// <summary>
    /// Enables or disables the drag-scroll component to match the flag. With no component assigned,
    /// m_IsScroll is left unchanged too.
    /// </summary>
    public void SetScrollOnOff(bool _isScroll)
    {
        if (null == m_ScrollViewItem)
        {
            return;
        }

        m_IsScroll = _isScroll;

        if (true == _isScroll)
        {
            m_ScrollViewItem.enabled = m_IsScroll;
        }
        else
        {
            m_ScrollViewItem.enabled = m_IsScroll;
        }
    }

    /// <summary>
    /// Acts only for rows created in base mode with a manager set, handing the given object to the
    /// manager's SetBaseModeTextDelete.
    /// </summary>
    public void SetBaseModeListAutoDelete(GameObject _obj)
    {
        if (ChattingModeType.Type_BaseMode != m_ChatMode)
        {
            return;
        }

        if (null != m_ChatManager)
        {
            m_ChatManager.SetBaseModeTextDelete(_obj);
        }
    }
}
