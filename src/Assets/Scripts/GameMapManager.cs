/*
 * Drives the minimap and map overlays from the local player's world position. Init caches the
 * shared managers; GetCharacterPosition then picks the atlas, sprite, size, scale ratio and world
 * offset for the current room type, rebuilds the concealment overlay and starts a polling
 * coroutine. Each tick of that coroutine moves the minimap under the player, refreshes the
 * position label and compass, repositions quest marks and guide lines, places point marks for
 * nearby tangibles and checks the region name through a color-keyed texture lookup. Quest marks
 * and point marks live in two dictionaries that this class both fills and destroys.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
public class GameMapManager : MonoBehaviour
{
	private NetworkManager m_NetWorkManager;

	private SoundManager m_SoundManager;

	private GamePopupManager m_PopupManager;

	public GamePartyManager m_PartyManager;

	private UIManager m_UIManager;

	private GameNpcTalktManager m_QuestManager;

	private OptionManager m_OptionManager;

	private GameFontManager m_FontManager;

	/// <summary>
	/// Seconds between polling ticks in CheckMinimap and CheckMyCharacterWorldPos.
	/// </summary>
	public float m_CoroutineDelay;

	/// <summary>
	/// Tile sprites for the tiled world view. MapSpriteMove writes a 5 by 5 block into indices 0 to
	/// 24, so this list needs at least 25 entries.
	/// </summary>
	public List<UISprite> m_MapImage;

	public Transform m_MapOptionObject;

	public Transform m_MapTransform;

	public float m_MapMaxScale;

	public float m_MapMinScale;

	public float m_MapScalePercentValue;

	public GameObject m_MapViewPoint;

	public GameObject m_TextureMapViewPoint;

	public GameObject m_AcceptQuestPoint;

	public GameObject m_MapPointMark;

	public GameObject m_MapQuestPerformMark;

	public UIAtlas m_WorldMapAtlas;

	public UIAtlas m_InstanceMapAtlas;

	public UIAtlas m_InstanceDungeonAtlas;

	public UISprite m_MiniMapImage;

	public GameObject m_MiniMapObject;

	public Texture2D m_MapNameTexture;

	public Color m_CurrentMapColor;

	public GameObject m_TextureMiniMapGapObject;

	public GameMapMainName m_MainMiniMapNameFunc;

	public List<TweenAlpha> m_MainMiniMapTweenEvent;

	public bool m_IsMapNameView;

	public Color m_HierarchyColor;

	public UILabel m_NiniMapName;

	public UILabel m_MyPosLabel;

    public GameObject m_UiCompassSprite;

	/// <summary>
	/// Last position the map was moved for. Each move routine compares against it and skips all
	/// work when the avatar has not moved.
	/// </summary>
	private Vector3 m_MyPosition = Vector3.zero;

	private int m_MyPosIndex = -1;

	/// <summary>
	/// Tile column and row that MapSpriteMove last laid out. The 25 sprite names are only rewritten
	/// when either changes.
	/// </summary>
	private int m_MyPosX;

	private int m_MyPosZ;

	private Vector3 m_UIMyPosition = Vector3.zero;

	private Vector2 m_OpObjectPosPercent = Vector2.zero;

	private Vector3 m_OpObjectSaclepercent = Vector3.zero;

	private Vector3 m_PointObjectPosPercent = Vector3.zero;

	private int m_ScaleCount;

	public GamePopupWayPoint m_WayPoint;

	/// <summary>
	/// Point marks keyed by the same key as the NetworkManager tangible dictionary, so each
	/// tangible gets at most one mark until SetMapPointDelete removes it.
	/// </summary>
	private Dictionary<int, GameMiniMapPointMark> m_MapPointList = new Dictionary<int, GameMiniMapPointMark>();

	public float m_WayPointUseDistance;

	/// <summary>
	/// Quest marks keyed by QuestInfo. Lookups by quest index go through GetUIQuest, which scans
	/// the keys linearly.
	/// </summary>
	private Dictionary<QuestInfo, GameMapQusetMark> m_MapQusetPerformList = new Dictionary<QuestInfo, GameMapQusetMark>();

	/// <summary>
	/// Scale from world units to minimap UI units. MapTypeToSize resets it for every room type, and
	/// every position conversion multiplies by it.
	/// </summary>
	public float m_MapRatioFloat;

	/// <summary>
	/// Selects the position label format: true shows integer X and Z, false shows X, Y, Z and
	/// direction to four decimals. PositionTypeChange flips it.
	/// </summary>
	private bool m_PositionValue = true;

	/// <summary>
	/// Guide lines shorter than this, in minimap units, are hidden.
	/// </summary>
	public float m_QuestGuideLineMinDistance;

	/// <summary>
	/// Radius around the minimap origin beyond which point marks are hidden, quest positions are
	/// switched off and guide lines are capped.
	/// </summary>
	public float m_UserQuestPointMarkDistance;

	public GameObject m_ConcealmentMap;

	public List<GameConcealmentMap> m_ConcealmentMapList;

	public GameObject m_ConcealmentMapobject;

	public float m_Angle;

	public MiniMapType m_MiniMapType = MiniMapType.Type_IntegrationMap;

	/// <summary>
	/// World-space offset added to the avatar position before it is scaled onto the minimap.
	/// MapTypeToPosition sets it per room type.
	/// </summary>
	public Vector3 m_TypeToMapGap = Vector3.zero;

	private Dictionary<int, List<Vector2>> m_DisableList = new Dictionary<int, List<Vector2>>();

	private List<int> m_OpenDisableList = new List<int>();

	/// <summary>
	/// Must run before any other method, because every other routine dereferences the cached
	/// managers. It copies the controller's managers and stores the option object's local position
	/// and scale and the view point's local position, each multiplied by 0.01. It then yields once
	/// so the caller can drive it as a coroutine.
	/// </summary>
	public IEnumerator Init(GameController _controller)
	{
		this.m_NetWorkManager = _controller.m_NetworkManager;
		this.m_PopupManager = _controller.m_PopupManager;
		this.m_UIManager = _controller.m_UIManager;
		this.m_QuestManager = _controller.m_TalkManager;
		this.m_OptionManager = _controller.m_OptionManager;
		this.m_FontManager = _controller.m_FontManager;
		this.m_SoundManager = _controller.m_SoundManager;
		this.m_OpObjectPosPercent = this.m_MapOptionObject.localPosition * 0.01f;
		this.m_OpObjectSaclepercent = this.m_MapOptionObject.localScale * 0.01f;
		this.m_PointObjectPosPercent = this.m_MapViewPoint.transform.localPosition * 0.01f;
		yield return null;
	}

	private void DisableMapList()
	{
		if (this.m_NetWorkManager.m_GameData == null)
		{
			return;
		}
		if (this.m_NetWorkManager.m_GameData.m_WorldPoint == null)
		{
			return;
		}
		DB_WorldPoint dB_WorldPoint = null;
		foreach (KeyValuePair<Color, DB_WorldPoint> current in this.m_NetWorkManager.m_GameData.m_WorldPoint)
		{
			if (current.Value == null)
			{
				continue;
			}
			dB_WorldPoint = current.Value;
		}
	}

	private void GetWorldMapColor()
	{
		int width = this.m_MapNameTexture.width;
		int height = this.m_MapNameTexture.height;
		for (int i = 0; i < width; i++)
		{
			for (int j = 0; j < height; j++)
			{
				Color pixel = this.m_MapNameTexture.GetPixel(i, j);
				this.SetDisableList(pixel, i, j);
			}
		}
	}

	private void SetDisableList(Color _color, int _x, int _y)
	{
		DB_WorldPoint dB_WorldPoint;
		if (this.m_NetWorkManager.m_GameData.m_WorldPoint.TryGetValue(_color, out dB_WorldPoint))
		{
			List<Vector2> list = null;
			if (this.m_DisableList.TryGetValue(dB_WorldPoint.Idx, out list))
			{
				list.Add(new Vector2((float)_x, (float)_y));
			}
			else
			{
				list = new List<Vector2>();
				list.Add(new Vector2((float)_x, (float)_y));
				this.m_DisableList.Add(dB_WorldPoint.Idx, list);
			}
		}
	}

	/// <summary>
	/// Resets the per-map state. Clearing m_MyPosition forces the next tick to move the map, and
	/// setting m_CurrentMapColor to white makes the next region lookup count as a change. It also
	/// ends any running region-name effect and destroys all quest marks.
	/// </summary>
	public void MapDataInit()
	{
		this.m_MyPosition = Vector3.zero;
		this.m_CurrentMapColor = Color.white;
		this.m_MainMiniMapNameFunc.MapNameEventEnd();
		this.SetQuestPointDataInit();
	}

	/// <summary>
	/// Entry point when the player enters the world or an instance. The gap and size lookups come
	/// first because MapTypeToSize also sets m_MapRatioFloat, which the coroutine started here
	/// relies on. The world uses the fixed "AllWorld" sprite, while instances look their sprite up
	/// by room type. Any other order type keeps the previous sprite name.
	/// </summary>
	public void GetCharacterPosition(ClientOrderType _type)
	{
		this.m_TypeToMapGap = this.MapTypeToPosition(this.m_NetWorkManager.m_InstanceType);

		Vector2 vector = this.MapTypeToSize(this.m_NetWorkManager.m_InstanceType);
		this.m_MiniMapImage.atlas = this.GetSpriteAtlas(this.m_NetWorkManager.m_InstanceType);
		if (_type == ClientOrderType.Order_Game)
		{
			this.m_MiniMapImage.spriteName = "AllWorld";
		}
		else if (_type == ClientOrderType.Order_Instance)
		{
			string mapSpriteName = this.GetMapSpriteName(this.m_NetWorkManager.m_InstanceType);
			this.m_MiniMapImage.spriteName = mapSpriteName;
		}
		this.m_MiniMapImage.width = (int)vector.x;
		this.m_MiniMapImage.height = (int)vector.y;
		this.ConcealmentMapSetting();
		// CheckMinimap loops for the life of the component, and each call here starts another
		// instance of it.
		base.StartCoroutine(this.CheckMinimap());
		this.SetPossibleQuestPosition();
	}

    /// <summary>
    /// Folds room types above 2000 or above 1000 back into the base range before choosing. For
    /// example, 1005 becomes 5 and 2003 becomes 3, while exactly 2000 fails the first test and
    /// becomes 1000. Antark gets the world atlas, the arenas and flag domination get the instance
    /// map atlas, and every other value gets the dungeon atlas.
    /// </summary>
    public UIAtlas GetSpriteAtlas(GameRoomMinorType _type)
    {
        GameRoomMinorType temp = _type;
        if( temp > (GameRoomMinorType)2000)
        {
            temp = (GameRoomMinorType)( (int)temp - 2000);
        }
        else if(temp > (GameRoomMinorType)1000)
        {
            temp = (GameRoomMinorType)((int)temp - 1000);
        }
        switch( temp )
        {
            case GameRoomMinorType.GameRoomMinorType_Antark:
                return this.m_WorldMapAtlas;
            case GameRoomMinorType.GameRoomMinorType_Arena1:
            case GameRoomMinorType.GameRoomMinorType_Arena2:
            case GameRoomMinorType.GameRoomMinorType_Arena3:
            case GameRoomMinorType.GameRoomMinorType_Arena5:
            case GameRoomMinorType.GameRoomMinorType_Arena10:
            case GameRoomMinorType.GameRoomMinorType_FlagDomination:
                return this.m_InstanceMapAtlas;
            default:
                return this.m_InstanceDungeonAtlas;
        }
    }

    /// <summary>
    /// Applies the same 1000 and 2000 folding as GetSpriteAtlas, then maps the base type to a
    /// sprite name in the chosen atlas. A type with no case returns an empty string. The last four
    /// raid fortresses share one sprite name with the Human fortress.
    /// </summary>
    public string GetMapSpriteName(GameRoomMinorType _type)
    {
        GameRoomMinorType temp = _type;
        if (temp > (GameRoomMinorType)2000)
        {
            temp = (GameRoomMinorType)((int)temp - 2000);
        }
        else if (temp > (GameRoomMinorType)1000)
        {
            temp = (GameRoomMinorType)((int)temp - 1000);
        }
        string result = string.Empty;
        switch (temp)
        {
            case GameRoomMinorType.GameRoomMinorType_Arena1:
            case GameRoomMinorType.GameRoomMinorType_Arena2:
            case GameRoomMinorType.GameRoomMinorType_Arena3:
            case GameRoomMinorType.GameRoomMinorType_Arena5:
            case GameRoomMinorType.GameRoomMinorType_Arena10:
                result = "arena";
                break;
            case GameRoomMinorType.GameRoomMinorType_FlagDomination:
                result = "BattleGround";
                break;
            case GameRoomMinorType.GameRoomMinorType_Dungeon_TheMineofKobalan:
                result = "Dunjeon_5";
                break;
            case GameRoomMinorType.GameRoomMinorType_Dungeon_AddictedCoast:
                result = "Dunjeon_0";
                break;
            case GameRoomMinorType.GameRoomMinorType_Dungeon_FearofKingtongs:
                result = "Dunjeon_6";
                break;
            case GameRoomMinorType.GameRoomMinorType_Dungeon_HomeofViciousTeeth:
                result = "Dunjeon_1";
                break;
            case GameRoomMinorType.GameRoomMinorType_Dungeon_DevastatingBush:
                result = "Dunjeon_7";
                break;
            case GameRoomMinorType.GameRoomMinorType_Dungeon_Kratulan:
                result = "Dunjeon_2";
                break;
            case GameRoomMinorType.GameRoomMinorType_Dungeon_CaveofIronMolar:
                result = "Dunjeon_8";
                break;
            case GameRoomMinorType.GameRoomMinorType_Dungeon_IronChinCave:
                result = "Dunjeon_3";
                break;
            case GameRoomMinorType.GameRoomMinorType_Dungeon_CaveofWetness:
                result = "Dunjeon_9";
                break;
            case GameRoomMinorType.GameRoomMinorType_Dungeon_StickyPit:
                result = "Dunjeon_4";
                break;
            case GameRoomMinorType.GameRoomMinorType_Dungeon_RedFeatherRidge:
                result = "Dunjeon_10";
                break;
            case GameRoomMinorType.GameRoomMinorType_Dungeon_CaveofIronCalw:
                result = "Dunjeon_11";
                break;
            case GameRoomMinorType.GameRoomMinorType_Dungeon_FortressofPower:
                result = "Dunjeon_12";
                break;
            case GameRoomMinorType.GameRoomMinorType_Dungeon_AshesCave:
                result = "Dunjeon_13";
                break;
            case GameRoomMinorType.GameRoomMinorType_Dungeon_RestofTravelers:
                result = "Dunjeon_14";
                break;
            case GameRoomMinorType.GameRoomMinorType_Dungeon_GivennuRebellionHall:
                result = "Dunjeon_15";
                break;
            case GameRoomMinorType.GameRoomMinorType_Dungeon_HowlingSoul:
                result = "Dunjeon_16";
                break;
            case GameRoomMinorType.GameRoomMinorType_Dungeon_DesertPirates:
                result = "Dunjeon_17";
                break;
            case GameRoomMinorType.GameRoomMinorType_Dungeon_KoazinRebellionHall:
                result = "Dunjeon_18";
                break;
            case GameRoomMinorType.GameRoomMinorType_Dungeon_GoldMineofDeath:
                result = "Dunjeon_19";
                break;
            case GameRoomMinorType.GameRoomMinorType_Dungeon_DustvillageRebellionHall:
                result = "Dunjeon_20";
                break;
            case GameRoomMinorType.GameRoomMinorType_Dungeon_WastelandRebellionHall:
                result = "Dunjeon_21";
                break;
            case GameRoomMinorType.GameRoomMinorType_Dungeon_BlackRockRebellionHall:
                result = "Dunjeon_22";
                break;
            case GameRoomMinorType.GameRoomMinorType_Dungeon_BoneTombsoftheDead:
                result = "Dunjeon_23";
                break;
            case GameRoomMinorType.GameRoomMinorType_Dungeon_WetSnakeCave:
                result = "Dunjeon_24";
                break;
            case GameRoomMinorType.GameRoomMinorType_Dungeon_ThunderValley:
                result = "Dunjeon_25";
                break;
            case GameRoomMinorType.GameRoomMinorType_Dungeon_HomeofTheWolfKing:
                result = "Dunjeon_26";
                break;
            case GameRoomMinorType.GameRoomMinorType_Dungeon_NightmareofTheAngryFox:
                result = "Dunjeon_27";
                break;
            case GameRoomMinorType.GameRoomMinorType_Dungeon_FrozenCave:
                result = "Dunjeon_28";
                break;
            case GameRoomMinorType.GameRoomMinorType_Dungeon_RageofRock:
                result = "Dunjeon_29";
                break;

            case GameRoomMinorType.GameRoomMinorType_Raid_TheFortressofNaga:
                result = "raid_1";
                break;
            case GameRoomMinorType.GameRoomMinorType_Raid_TheFortressofBanshee:
                result = "raid_0";
                break;
            case GameRoomMinorType.GameRoomMinorType_Raid_TheFortressofHuman:
                result = "raid_2";
                break;
            case GameRoomMinorType.GameRoomMinorType_Raid_TheFortressofSpirit:
            case GameRoomMinorType.GameRoomMinorType_Raid_TheFortressofOrge:
            case GameRoomMinorType.GameRoomMinorType_Raid_TheFortressofTurkn:
            case GameRoomMinorType.GameRoomMinorType_Raid_TheFortressofHurua:
                result = "raid_2";
                break;
        }
        return result;
    }

	/// <summary>
	/// Returns the world offset that shifts this room's coordinates onto its minimap sprite. Unlike
	/// the atlas lookup, the raw type is matched with no 1000 or 2000 folding. For unlisted types
	/// it scans the room geometry table and negates the X and Z of the matching entry. There is no
	/// break, so when several entries match, the last one in dictionary order wins, and with no
	/// match the result stays zero.
	/// </summary>
	public Vector3 MapTypeToPosition(GameRoomMinorType _type)
	{
		if (_type == GameRoomMinorType.GameRoomMinorType_NONE)
		{
			return Vector2.zero;
		}
		Vector3 result = Vector2.zero;
		switch (_type)
		{
		case GameRoomMinorType.GameRoomMinorType_Antark:
			result = new Vector3(0f, 0f, 0f);
			break;
		case GameRoomMinorType.GameRoomMinorType_Arena1:
		case GameRoomMinorType.GameRoomMinorType_Arena2:
		case GameRoomMinorType.GameRoomMinorType_Arena3:
		case GameRoomMinorType.GameRoomMinorType_Arena5:
		case GameRoomMinorType.GameRoomMinorType_Arena10:
			result = new Vector3(-164f, 0f, -164f);
			break;
		default:
			foreach (KeyValuePair<int, DB_PROPERTY_ROOMSETTING_GEOMETRY> current in this.m_NetWorkManager.m_GameData.m_RoomSettingGeometry)
			{
				if (current.Value.RoomMinorKind != (int)_type)
				{
					continue;
				}
				result = new Vector3(current.Value.Postion.x * -1f, 0f, current.Value.Postion.z * -1f);
			}
			break;
		}
		return result;
	}

	/// <summary>
	/// Returns the sprite size in pixels and, as a side effect, sets m_MapRatioFloat. The ratio
	/// starts at 0.5, which only Antark keeps, giving 4096 pixels at 0.5. Arenas use 216 pixels at
	/// 3, and flag domination, raids and the default all use 1. For NONE it returns before
	/// resetting the ratio, so the previous ratio stays.
	/// </summary>
	private Vector2 MapTypeToSize(GameRoomMinorType _type)
	{
		if (_type == GameRoomMinorType.GameRoomMinorType_NONE)
		{
			return Vector2.zero;
		}
		this.m_MapRatioFloat = 0.5f;
		Vector2 result = Vector2.zero;
		switch (_type)
		{
		case GameRoomMinorType.GameRoomMinorType_Antark:
			result = new Vector2(4096f, 4096f);
			break;
		case GameRoomMinorType.GameRoomMinorType_Arena1:
		case GameRoomMinorType.GameRoomMinorType_Arena2:
		case GameRoomMinorType.GameRoomMinorType_Arena3:
		case GameRoomMinorType.GameRoomMinorType_Arena5:
		case GameRoomMinorType.GameRoomMinorType_Arena10:
			result = new Vector2(216f, 216f);
			this.m_MapRatioFloat = 3f;
			break;
		case GameRoomMinorType.GameRoomMinorType_FlagDomination:
			result = new Vector2(256f, 256f);
			this.m_MapRatioFloat = 1f;
			break;
		case GameRoomMinorType.GameRoomMinorType_Raid_TheFortressofNaga:
		case GameRoomMinorType.GameRoomMinorType_Raid_TheFortressofBanshee:
		case GameRoomMinorType.GameRoomMinorType_Raid_TheFortressofHuman:
		case GameRoomMinorType.GameRoomMinorType_Raid_TheFortressofSpirit:
		case GameRoomMinorType.GameRoomMinorType_Raid_TheFortressofOrge:
		case GameRoomMinorType.GameRoomMinorType_Raid_TheFortressofTurkn:
		case GameRoomMinorType.GameRoomMinorType_Raid_TheFortressofHurua:
			result = new Vector2(512f, 512f);
			this.m_MapRatioFloat = 1f;
			break;
		default:
			result = new Vector2(512f, 512f);
			this.m_MapRatioFloat = 1f;
			break;
		}
		return result;
	}

	/// <summary>
	/// Polling variant for the tiled world view. It skips ticks while the local client or avatar is
	/// missing or while in an instance, and on other ticks does the same refresh as CheckMinimap
	/// using the raw avatar position.
	/// </summary>
	private IEnumerator CheckMyCharacterWorldPos()
	{
		bool isBool = true;
		while (isBool)
		{
			yield return new WaitForSeconds(this.m_CoroutineDelay);
			if (this.m_NetWorkManager.m_MyClient == null)
			{
				continue;
			}
			if (this.m_NetWorkManager.m_MyClient.m_Avatar == null)
			{
				continue;
			}
			if (this.m_NetWorkManager.m_OrderType == ClientOrderType.Order_Instance)
			{
				continue;
			}
			Vector3 myClientPosition = this.m_NetWorkManager.m_MyClient.m_Avatar.transform.position;
			if (this.MapSpriteMove(myClientPosition))
			{
                this.SetMyPosition(this.m_NetWorkManager.m_MyClient);
				this.MapQuestPointMove();
			}
			this.NewGetCurrentPosMapName(myClientPosition);
			this.MapPointMove();
		}
		yield return null;
	}

	/// <summary>
	/// Lays out the tiled world view around the player in 128-unit tiles. Example: at x 300 and z
	/// 130, with a ratio of 0.5, the tile is (3, 2), so sprites "1_0" to "5_4" are assigned. The
	/// offset from the tile center at 3*128-64 = 320 is -20 on X, so the map's local X becomes
	/// round(10) = 10 and the stored UI X is -10 + 160 = 150.
	/// </summary>
	private bool MapSpriteMove(Vector3 _position)
	{
		if (this.m_MyPosition == _position)
		{
			return false;
		}
		int tileX = (int)(_position.x / 128f) + 1;
		int tileZ = (int)(_position.z / 128f) + 1;
		if (this.m_MyPosX != tileX || this.m_MyPosZ != tileZ)
		{
			int imageIndex = 0;
			// The outer loop steps X and the inner loop steps Z, so index = (i - tileX + 2) * 5 +
			// (j - tileZ + 2).
			for (int i = tileX - 2; i < tileX + 3; i++)
			{
				for (int j = tileZ - 2; j < tileZ + 3; j++)
				{
					this.m_MapImage[imageIndex].spriteName = i.ToString() + "_" + j.ToString();
					imageIndex++;
				}
			}
			this.m_MyPosX = tileX;
			this.m_MyPosZ = tileZ;
		}
		float halfTile = 64f;
		float offsetX = _position.x - (float)(this.m_MyPosX * 128 - (int)halfTile);
		float offsetZ = _position.z - (float)(this.m_MyPosZ * 128 - (int)halfTile);
		this.m_MapTransform.localPosition = new Vector3(Mathf.Round(offsetX * this.m_MapRatioFloat * -1f), Mathf.Round(offsetZ * this.m_MapRatioFloat * -1f), 0f);
		this.m_UIMyPosition = new Vector3(this.m_MapTransform.localPosition.x * -1f + 160f, this.m_MapTransform.localPosition.y * -1f + 160f, 0f);
		this.m_MyPosition = _position;
		return true;
	}

	/// <summary>
	/// Main per-tick driver. It adds m_TypeToMapGap to the avatar position and moves the minimap.
	/// The label, compass and quest marks refresh only when the map actually moved, while the
	/// region name and tangible point marks refresh on every tick.
	/// </summary>
	private IEnumerator CheckMinimap()
	{
		bool isBool = true;
		while (isBool)
		{
			yield return new WaitForSeconds(this.m_CoroutineDelay);
			if (this.m_NetWorkManager.m_MyClient == null)
			{
				continue;
			}
			if (this.m_NetWorkManager.m_MyClient.m_Avatar == null)
			{
				continue;
			}
			Vector3 myClientPosition = this.m_TypeToMapGap + this.m_NetWorkManager.m_MyClient.m_Avatar.transform.position;
			if (this.MoveMinimap(myClientPosition))
			{
                this.SetMyPosition(this.m_NetWorkManager.m_MyClient);
				this.MapQuestPointMove();
			}
			this.NewGetCurrentPosMapName(myClientPosition);
			this.MapPointMove();
		}
		yield return null;
	}

	/// <summary>
	/// Slides the minimap sprite opposite the player so the player stays at the UI origin. Example:
	/// with a ratio of 0.5, position (100, 0, 200) gives a local position of (-50, -100, 0). The
	/// concealment overlay, when active, is moved by the same amount so it stays aligned. It
	/// returns false, with no side effects, when the minimap object is missing or the position has
	/// not changed.
	/// </summary>
	private bool MoveMinimap(Vector3 _pos)
	{
		if (this.m_MiniMapObject == null)
		{
			return false;
		}
		if (this.m_MyPosition == _pos)
		{
			return false;
		}
		Vector3 localPosition = new Vector3(_pos.x * -this.m_MapRatioFloat, _pos.z * -this.m_MapRatioFloat, 0f);
		this.m_MiniMapObject.transform.localPosition = localPosition;
		if (this.m_ConcealmentMap.activeSelf)
		{
			this.m_ConcealmentMap.transform.localPosition = localPosition;
		}
		this.m_MyPosition = _pos;
		return true;
	}

	/// <summary>
	/// Rebuilds the fog overlay from scratch on each call. Only Antark shows it: other room types
	/// just hide it. For Antark it is aligned to the minimap's current position before being shown.
	/// </summary>
	public void ConcealmentMapSetting()
	{
		this.ConcealmentMapDelete();
		GameRoomMinorType instanceType = this.m_NetWorkManager.m_InstanceType;
		if (instanceType != GameRoomMinorType.GameRoomMinorType_Antark)
		{
			if (this.m_ConcealmentMap.activeSelf)
			{
				this.m_ConcealmentMap.SetActive(false);
			}
		}
		else
		{
			this.ConcealmentMapCreate();
			this.m_ConcealmentMap.transform.localPosition = this.m_MiniMapObject.transform.localPosition;
			if (!this.m_ConcealmentMap.activeSelf)
			{
				this.m_ConcealmentMap.SetActive(true);
			}
		}
	}

	/// <summary>
	/// Creates one overlay piece for every world point whose room kind matches the current instance
	/// and whose MapIndex is non-zero. When at least one piece exists, they are immediately put
	/// into their stored open or closed state.
	/// </summary>
	public void ConcealmentMapCreate()
	{
		if (this.m_NetWorkManager.m_MyClient == null)
		{
			return;
		}
		foreach (KeyValuePair<Color, DB_WorldPoint> current in this.m_NetWorkManager.m_GameData.m_WorldPoint)
		{
			if (current.Value.RoomMinorKind != (int)this.m_NetWorkManager.m_InstanceType)
			{
				continue;
			}
			if (current.Value.MapIndex == 0)
			{
				continue;
			}
			GameObject gameObject = NGUITools.AddChild(this.m_ConcealmentMap, this.m_ConcealmentMapobject);
			if (gameObject == null)
			{
				continue;
			}
			GameConcealmentMap component = gameObject.GetComponent<GameConcealmentMap>();
			component.SetData(current.Value);
			this.m_ConcealmentMapList.Add(component);
		}
		if (this.m_ConcealmentMapList.Count != 0)
		{
			this.ConcealmentMapUpdate();
		}
	}

	/// <summary>
	/// Applies each piece's stored open state from OptionManager. With an empty list it builds the
	/// pieces instead. ConcealmentMapCreate calls back here only when it produced pieces, so the
	/// two cannot recurse endlessly. Pieces whose sprite object is inactive are skipped.
	/// </summary>
	public void ConcealmentMapUpdate()
	{
		if (this.m_ConcealmentMapList == null)
		{
			return;
		}
		if (this.m_ConcealmentMapList.Count == 0)
		{
			this.ConcealmentMapCreate();
			return;
		}
		for (int i = 0; i < this.m_ConcealmentMapList.Count; i++)
		{
			if (this.m_ConcealmentMapList[i] == null)
			{
				continue;
			}
			if (!this.m_ConcealmentMapList[i].m_MyMapSprite.gameObject.activeSelf)
			{
				continue;
			}
			this.m_ConcealmentMapList[i].MapActive(this.m_OptionManager.GetMyConcealmentMapData(this.m_ConcealmentMapList[i].m_Mydata.MapIndex));
		}
	}

	/// <summary>
	/// Destroys every overlay piece's GameObject and empties the list so ConcealmentMapCreate can
	/// start fresh.
	/// </summary>
	private void ConcealmentMapDelete()
	{
		if (this.m_ConcealmentMapList.Count == 0)
		{
			return;
		}
		for (int i = 0; i < this.m_ConcealmentMapList.Count; i++)
		{
			if (this.m_ConcealmentMapList[i] == null)
			{
				continue;
			}
			UnityEngine.Object.Destroy(this.m_ConcealmentMapList[i].gameObject);
		}
		this.m_ConcealmentMapList.Clear();
	}

	/// <summary>
	/// Shows accept marks for quests the player could pick up nearby. A quest qualifies when its
	/// start position is set and lies within 250 units on the XZ plane, when the quest manager
	/// allows it to start, when its required level is within 3 of the player's (for example, level
	/// 20 accepts 17 to 23), when it is neither completed nor in progress, when it is in the
	/// current room and when it has a parchment entry. Existing marks are reused by quest index, so
	/// repeated calls do not duplicate them.
	/// </summary>
	public void SetPossibleQuestPosition()
	{
		if (this.m_NetWorkManager.m_MyClient == null)
		{
			return;
		}
		if (this.m_NetWorkManager.m_MyClient.m_Position == Vector3.zero)
		{
			return;
		}
		if (this.m_NetWorkManager.m_GameData == null)
		{
			return;
		}
		GameObject gameObject = null;
		foreach (KeyValuePair<int, QuestInfo> current in this.m_NetWorkManager.m_GameData.m_QuestData)
		{
			if (current.Value == null)
			{
				continue;
			}
			if (current.Value.m_QuestStartPos == Vector3.zero)
			{
				continue;
			}
			float distance = Vector3.Distance(new Vector3(current.Value.m_QuestStartPos.x, 0f, current.Value.m_QuestStartPos.z), new Vector3(this.m_NetWorkManager.m_MyClient.m_Position.x, 0f, this.m_NetWorkManager.m_MyClient.m_Position.z));
			if (distance > 250f)
			{
				continue;
			}
			if (!this.m_QuestManager.isCanQuestStart(current.Value, this.m_NetWorkManager.m_MyClient))
			{
				continue;
			}
			int levelGap = (int)this.m_NetWorkManager.m_MyClient.m_UserCon.LEVEL.GetLeftValue() - current.Value.m_RequireLevel;
			if (levelGap > 3 || levelGap < -3)
			{
				continue;
			}
			if (this.m_QuestManager.isQuestComplete(current.Value.m_Idx))
			{
				continue;
			}
			if (this.m_QuestManager.GetNormalDoingQuest(current.Value.m_Idx) != null)
			{
				continue;
			}
			if (current.Value.m_RoomMinorKind != (int)this.m_NetWorkManager.m_InstanceType)
			{
				continue;
			}
			QuestParchMent questIndexToParchMent = this.m_QuestManager.GetQusetIndexToParchMent(current.Value.m_Idx);
			if (questIndexToParchMent == null)
			{
				continue;
			}
			GameMapQusetMark gameMapQusetMark = this.GetUIQuest(current.Value.m_Idx);
			if (gameMapQusetMark == null)
			{
				gameObject = NGUITools.AddChild(this.m_MapViewPoint, this.m_MapQuestPerformMark);
				gameMapQusetMark = gameObject.GetComponent<GameMapQusetMark>();
				gameObject.transform.localPosition = this.GetMovePos(current.Value.m_QuestStartPos);
				this.m_MapQusetPerformList.Add(current.Value, gameMapQusetMark);
				gameMapQusetMark.m_QuestName = current.Value.m_QuestInfo;
			}
			gameMapQusetMark.SetQusetData(0, NpcTalkStatus.QuestAccept, null);
			QuestMarkType questMarkType = this.m_QuestManager.GetQuestMarkType(current.Value.m_RequireLevel, (int)this.m_NetWorkManager.m_MyClient.m_UserCon.LEVEL.GetLeftValue());
			gameMapQusetMark.SetQuestKind((QuestType)current.Value.m_QuestKind, questMarkType);
		}
	}

	/// <summary>
	/// Places or moves the mark for a quest in a given state. Quests with index 0 or from another
	/// room are ignored. Accept and complete use the quest's stored start or end position, while
	/// doing uses the first valid location entry. Room kind 100 scales location coordinates by 4
	/// and adds the room gap, and other kinds skip the gap. An unresolved position leaves the mark
	/// at the minimap origin.
	/// </summary>
	public void SetQuestPerform(int _listIndex, QuestInfo _quest, NpcTalkStatus _status)
	{
		if (_quest.m_Idx == 0)
		{
			return;
		}
		if (_quest.m_RoomMinorKind != (int)this.m_NetWorkManager.m_InstanceType)
		{
			return;
		}
		GameMapQusetMark gameMapQusetMark = this.GetUIQuest(_quest.m_Idx);
		if (gameMapQusetMark == null)
		{
			GameObject gameObject = NGUITools.AddChild(this.m_MapViewPoint, this.m_MapQuestPerformMark);
			gameMapQusetMark = gameObject.GetComponent<GameMapQusetMark>();
			this.m_MapQusetPerformList.Add(_quest, gameMapQusetMark);
		}
		DB_QuestLocation dB_QuestLocation = null;
		Vector3 vector = Vector3.zero;
		switch (_status)
		{
		case NpcTalkStatus.QuestAccept:
		case NpcTalkStatus.QuestComplete:
			vector = this.GetMovePos(this.GetQuestPotion(_quest, _status));
			break;
		case NpcTalkStatus.QuestDoing:
			for (int i = 0; i < _quest.m_Locations.Length; i++)
			{
				if (_quest.m_Locations[i] == null)
				{
					continue;
				}
				if (_quest.m_Locations[i].m_Idx == 0)
				{
					continue;
				}
				dB_QuestLocation = this.m_QuestManager.GetQuestLocation(_quest.m_Locations[i].m_Idx);
				if (dB_QuestLocation == null)
				{
					continue;
				}
				if (_quest.m_RoomMinorKind == 100)
				{
					vector = new Vector3(dB_QuestLocation.m_Position.x * 4f, 0f, dB_QuestLocation.m_Position.y * 4f);
					vector = this.GetMovePos(vector);
				}
				else
				{
					vector = new Vector3(dB_QuestLocation.m_Position.x, 0f, dB_QuestLocation.m_Position.y);
					vector = this.GetIndunMovePos(vector);
				}
				break;
			}
			break;
		}
		gameMapQusetMark.gameObject.transform.localPosition = vector;
		gameMapQusetMark.SetQusetData(_listIndex, _status, dB_QuestLocation);
		// The line object is offset by the negated mark position, and the guide line is measured
		// from Vector3.zero, which is where the player sits on the minimap.
		gameMapQusetMark.m_DistanceLineObject.transform.localPosition = new Vector2(vector.x * -1f, vector.y * -1f);
		float distance = Vector3.Distance(Vector3.zero, vector);
		if (distance > this.m_UserQuestPointMarkDistance)
		{
			gameMapQusetMark.QuestPositionOnOff(false);
		}
		else
		{
			gameMapQusetMark.QuestPositionOnOff(true);
		}
		this.SetMyPositionToQuestPositionLine(GuideLineType.Type_MiniMap, Vector3.zero, gameMapQusetMark);
	}

	/// <summary>
	/// Chooses the stored world position for a status: the doing, end or start position. It returns
	/// zero when that position is unset or the status is anything else, and callers treat a zero
	/// result as having no position to show.
	/// </summary>
	private Vector3 GetQuestPotion(QuestInfo _info, NpcTalkStatus _status)
	{
		if (_status == NpcTalkStatus.QuestDoing)
		{
			if (_info.m_QuestDoingPos != Vector3.zero)
			{
				return _info.m_QuestDoingPos;
			}
		}
		else if (_status == NpcTalkStatus.QuestComplete)
		{
			if (_info.m_QuestEndPos != Vector3.zero)
			{
				return _info.m_QuestEndPos;
			}
		}
		else if (_status == NpcTalkStatus.QuestAccept && _info.m_QuestStartPos != Vector3.zero)
		{
			return _info.m_QuestStartPos;
		}
		return Vector3.zero;
	}

	private GameMapQusetMark GetUIQuest(int _index)
	{
		foreach (KeyValuePair<QuestInfo, GameMapQusetMark> current in this.m_MapQusetPerformList)
		{
			if (current.Key.m_Idx == _index)
			{
				return current.Value;
			}
		}
		return null;
	}

	/// <summary>
	/// Removes the first mark whose quest index matches. The break right after Remove ends the
	/// enumeration before the changed dictionary is enumerated again.
	/// </summary>
	public void SetQusetPerformDelete(int _index)
	{
		if (this.m_MapQusetPerformList.Count == 0)
		{
			return;
		}
		foreach (KeyValuePair<QuestInfo, GameMapQusetMark> current in this.m_MapQusetPerformList)
		{
			if (current.Key.m_Idx != _index)
			{
				continue;
			}
			UnityEngine.Object.Destroy(current.Value.gameObject);
			this.m_MapQusetPerformList.Remove(current.Key);
			break;
		}
	}

	private void SetQuestPointDataInit()
	{
		if (this.m_MapQusetPerformList.Count == 0)
		{
			return;
		}
		foreach (KeyValuePair<QuestInfo, GameMapQusetMark> current in this.m_MapQusetPerformList)
		{
			if (current.Value == null)
			{
				continue;
			}
			UnityEngine.Object.Destroy(current.Value.gameObject);
		}
		this.m_MapQusetPerformList.Clear();
	}

	/// <summary>
	/// Recomputes guide lines for all quest marks, for use after the guide-line option or mark
	/// positions change.
	/// </summary>
	public void SetGuideLineOnOffCheck()
	{
		if (this.m_MapQusetPerformList.Count == 0)
		{
			return;
		}
		foreach (KeyValuePair<QuestInfo, GameMapQusetMark> current in this.m_MapQusetPerformList)
		{
			if (current.Key == null)
			{
				continue;
			}
			if (current.Value == null)
			{
				continue;
			}
			this.SetMyPositionToQuestPositionLine(GuideLineType.Type_MiniMap, Vector3.zero, current.Value);
		}
	}

	/// <summary>
	/// Orients and sizes a mark's guide line from _toPosition to the mark. It is hidden when option
	/// QuestGuideLine is 1, for accept marks and when shorter than m_QuestGuideLineMinDistance. The
	/// angle is measured from the -X axis and is negated when the mark lies above: a vector of (0,
	/// 10) gives 90, which becomes -90, and (10, 0) gives 180. On the minimap, a distance past
	/// m_UserQuestPointMarkDistance is capped, so with a limit of 100, a distance of 300 gives a
	/// width of 108.
	/// </summary>
	public void SetMyPositionToQuestPositionLine(GuideLineType _type, Vector3 _toPosition, GameMapQusetMark _mark)
	{
		if (!_mark.gameObject.activeSelf)
		{
			return;
		}
		if (this.m_OptionManager.m_DataStruct.QuestGuideLine == 1)
		{
			if (_mark.m_DistanceLine.gameObject.activeSelf)
			{
				_mark.m_DistanceLine.gameObject.SetActive(false);
			}
			return;
		}
		if (_mark.m_QuestStatus == NpcTalkStatus.QuestAccept)
		{
			if (_mark.m_DistanceLine.gameObject.activeSelf)
			{
				_mark.m_DistanceLine.gameObject.SetActive(false);
			}
			return;
		}
		float distance = Vector3.Distance(_toPosition, _mark.gameObject.transform.localPosition);
		if (distance < this.m_QuestGuideLineMinDistance)
		{
			if (_mark.m_DistanceLine.gameObject.activeSelf)
			{
				_mark.m_DistanceLine.gameObject.SetActive(false);
			}
			return;
		}
		Vector2 vector = _mark.gameObject.transform.localPosition - _toPosition;
		float angle = Vector2.Angle(new Vector2(-1f, 0f), vector);
		if (vector.y > 0f)
		{
			angle *= -1f;
		}
		_mark.m_DistanceLine.transform.localEulerAngles = new Vector3(0f, 0f, angle);
		if (_type == GuideLineType.Type_MiniMap)
		{
			if (distance > this.m_UserQuestPointMarkDistance)
			{
				_mark.m_DistanceLine.width = (int)this.m_UserQuestPointMarkDistance + 8;
			}
			else
			{
				_mark.m_DistanceLine.width = (int)distance;
			}
		}
		else
		{
			_mark.m_DistanceLine.width = (int)distance;
		}
		if (!_mark.m_DistanceLine.gameObject.activeSelf)
		{
			_mark.m_DistanceLine.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Keeps one minimap mark per tangible that has an avatar. Marks are created lazily, and
	/// tangibles whose type resolves to None get no mark. A mark is re-typed when party membership
	/// differs from its m_IsParty flag, and dead monsters are re-set with the second argument true.
	/// Marks past m_UserQuestPointMarkDistance from the origin are hidden, and visible marks are
	/// moved only when their position changed.
	/// </summary>
	private void MapPointMove()
	{
		if (this.m_NetWorkManager.m_Tangibles.Count == 0)
		{
			return;
		}
		GameMiniMapPointMark gameMiniMapPointMark = null;
		foreach (KeyValuePair<int, SyncClient.AClient> current in this.m_NetWorkManager.m_Tangibles)
		{
			if (current.Value.m_Avatar == null)
			{
				continue;
			}
			if (!this.m_MapPointList.TryGetValue(current.Key, out gameMiniMapPointMark))
			{
				MiniMapPointType mapPointType = this.GetMapPointType(current.Value);
				if (mapPointType == MiniMapPointType.Type_None)
				{
					continue;
				}
				GameObject gameObject = null;
				gameObject = NGUITools.AddChild(this.m_TextureMapViewPoint, this.m_MapPointMark);
				GameMiniMapPointMark component = gameObject.GetComponent<GameMiniMapPointMark>();
				component.SetPointSetting(mapPointType, false);
				this.m_MapPointList.Add(current.Key, component);
				gameMiniMapPointMark = component;
			}
			if (gameMiniMapPointMark == null)
			{
				continue;
			}
			if (this.m_PartyManager.GetMyPartyUIMember(current.Value))
			{
				if (!gameMiniMapPointMark.m_IsParty)
				{
					MiniMapPointType mapPointType2 = this.GetMapPointType(current.Value);
					gameMiniMapPointMark.SetPointSetting(mapPointType2, false);
				}
			}
			else if (gameMiniMapPointMark.m_IsParty)
			{
				MiniMapPointType mapPointType3 = this.GetMapPointType(current.Value);
				gameMiniMapPointMark.SetPointSetting(mapPointType3, false);
			}
			if (current.Value.Live == CharacterStatus.CharacterStatus_Dead)
			{
				MiniMapPointType mapPointType4 = this.GetMapPointType(current.Value);
				if (mapPointType4 == MiniMapPointType.Type_Monster || mapPointType4 == MiniMapPointType.Type_NoneTargerMonster || mapPointType4 == MiniMapPointType.Type_HighMonster || mapPointType4 == MiniMapPointType.Type_EliteMonster)
				{
					gameMiniMapPointMark.SetPointSetting(mapPointType4, true);
				}
			}
			// Object marks of this pilot and race are dropped once the quest manager no longer
			// reports them as quest objects.
			if (gameMiniMapPointMark.m_MyPointType == MiniMapPointType.Type_Etc && current.Value.m_UserCon.PILOT == 3 && current.Value.m_UserCon.RACE == 36)
			{
				QuestObjectType questObjectType = this.m_QuestManager.IsQuestObject(current.Value);
				if (questObjectType != QuestObjectType.Type_QuestObject)
				{
					this.SetMapPointDelete(current.Key);
				}
			}
			Transform transform = gameMiniMapPointMark.gameObject.transform;
			Vector3 movePos = this.GetMovePos(current.Value.m_Avatar.transform.position);
			float distance = Vector3.Distance(Vector3.zero, movePos);
			if (distance > this.m_UserQuestPointMarkDistance)
			{
				gameMiniMapPointMark.MarkViewOnOff(false);
			}
			else
			{
				gameMiniMapPointMark.MarkViewOnOff(true);
				if (movePos != transform.localPosition)
				{
					transform.localPosition = movePos;
				}
			}
		}
	}

	/// <summary>
	/// Repositions quest marks after the player moves. Doing marks use their location data, scaled
	/// by 4 with the room gap when the room kind is 100 and without the gap otherwise. A doing mark
	/// without location data stops the whole loop. Other marks use their stored position, and an
	/// accept mark more than 400 units from the player on XZ is deleted, which ends the call to
	/// avoid enumerating the changed dictionary. A zero result hides the mark, and moved marks get
	/// their guide line rebuilt.
	/// </summary>
	private void MapQuestPointMove()
	{
		if (this.m_NetWorkManager.m_MyClient == null)
		{
			return;
		}
		if (this.m_MapQusetPerformList.Count == 0)
		{
			return;
		}
		foreach (KeyValuePair<QuestInfo, GameMapQusetMark> current in this.m_MapQusetPerformList)
		{
			if (current.Value == null)
			{
				continue;
			}
			Vector3 vector = Vector3.zero;
			if (current.Value.m_QuestStatus == NpcTalkStatus.QuestDoing)
			{
				if (current.Value.m_MyLocationData == null)
				{
					break;
				}
				vector = new Vector3(current.Value.m_MyLocationData.m_Position.x, 0f, current.Value.m_MyLocationData.m_Position.y);
				if (current.Key.m_RoomMinorKind == 100)
				{
					vector = this.GetMovePos(new Vector3(vector.x * 4f, 0f, vector.z * 4f));
				}
				else
				{
					vector = this.GetIndunMovePos(vector);
				}
			}
			else
			{
				vector = this.GetQuestPotion(current.Key, current.Value.m_QuestStatus);
				float distanceToMe = Vector3.Distance(new Vector3(vector.x, 0f, vector.z), new Vector3(this.m_NetWorkManager.m_MyClient.m_Position.x, 0f, this.m_NetWorkManager.m_MyClient.m_Position.z));
				if (current.Value.m_QuestStatus == NpcTalkStatus.QuestAccept && distanceToMe > 400f)
				{
					this.SetQusetPerformDelete(current.Key.m_Idx);
					return;
				}
				vector = this.GetMovePos(vector);
			}
			if (vector == Vector3.zero)
			{
				if (current.Value.gameObject.activeSelf)
				{
					current.Value.MarkViewOnOff(false);
				}
			}
			else
			{
				if (!current.Value.gameObject.activeSelf)
				{
					current.Value.MarkViewOnOff(true);
				}
				Transform transform = current.Value.gameObject.transform;
				float distance = Vector3.Distance(Vector3.zero, vector);
				if (distance > this.m_UserQuestPointMarkDistance)
				{
					current.Value.QuestPositionOnOff(false);
				}
				else
				{
					current.Value.QuestPositionOnOff(true);
				}
				if (!(vector == transform.localPosition))
				{
					transform.localPosition = vector;
					Vector2 vector2 = new Vector2(current.Value.gameObject.transform.localPosition.x * -1f, current.Value.gameObject.transform.localPosition.y * -1f);
					current.Value.m_DistanceLineObject.transform.localPosition = vector2;
					this.SetMyPositionToQuestPositionLine(GuideLineType.Type_MiniMap, Vector3.zero, current.Value);
				}
			}
		}
	}

	/// <summary>
	/// Destroys and forgets the point mark for a tangible key, and does nothing when the key has no
	/// live mark.
	/// </summary>
	public void SetMapPointDelete(int _uuid)
	{
		if (this.m_MapPointList.Count == 0)
		{
			return;
		}
		GameMiniMapPointMark gameMiniMapPointMark = null;
		if (!this.m_MapPointList.TryGetValue(_uuid, out gameMiniMapPointMark))
		{
			return;
		}
		if (gameMiniMapPointMark == null)
		{
			return;
		}
		if (gameMiniMapPointMark.gameObject == null)
		{
			return;
		}
		UnityEngine.Object.Destroy(gameMiniMapPointMark.gameObject);
		this.m_MapPointList.Remove(_uuid);
	}

	/// <summary>
	/// Classifies a tangible for its minimap icon. In instances, pilot-1 users found in the party
	/// manager are Party when in the local party's Idx and Enemy when not. Outside instances, UI
	/// party members are Party. Otherwise, matching camp or camp 3 gives Friendly for pilot 1 and
	/// Friendly_Npc for others. Other camps default to Enemy, with NPCs graded by quality into
	/// Monster, Elite or High unless their race is one of the three listed, and NPC objects become
	/// Etc. Race-36 objects become None unless they are quest objects.
	/// </summary>
	private MiniMapPointType GetMapPointType(SyncClient.AClient _user)
	{
		MiniMapPointType result = MiniMapPointType.Type_None;
		if (this.m_NetWorkManager.m_MyClient == null)
		{
			return result;
		}
		if (this.m_NetWorkManager.m_OrderType == ClientOrderType.Order_Instance || this.m_NetWorkManager.m_OrderType == ClientOrderType.Order_Instance_Connect)
		{
			if (_user.m_UserCon.PILOT == 1 && this.m_PartyManager.m_MyInParty != null)
			{
				SyncClient.AParty partyUser = this.m_PartyManager.GetPartyUser(_user.m_UserCon.UUID);
				if (partyUser != null)
				{
					if (this.m_PartyManager.m_MyInParty.Idx == partyUser.Idx)
					{
						return MiniMapPointType.Type_Party;
					}
					return MiniMapPointType.Type_Enemy;
				}
			}
		}
		else if (this.m_PartyManager.GetMyPartyUIMember(_user))
		{
			result = MiniMapPointType.Type_Party;
			return result;
		}
		if (_user.m_UserCon.CAMPKIND == this.m_NetWorkManager.m_MyClient.m_UserCon.CAMPKIND || _user.m_UserCon.CAMPKIND == 3)
		{
			if (_user.m_UserCon.PILOT == 1)
			{
				result = MiniMapPointType.Type_Friendly;
			}
			else
			{
				result = MiniMapPointType.Type_Friendly_Npc;
			}
		}
		else
		{
			result = MiniMapPointType.Type_Enemy;
			if (_user.m_UserCon.PILOT != 1)
			{
				switch ((Pilot)_user.m_UserCon.PILOT)
				{
				case Pilot.Pilot_NPC:
					switch ((Race)_user.m_UserCon.RACE)
					{
					case Race.Race_Haroo:
					case Race.Race_Turk:
					case Race.Race_Human:
						break;
					default:
						switch ((CharacterQuality)_user.m_UserCon.QUALITY)
						{
						case CharacterQuality.CharacterQuality_Field_Normal:
						case CharacterQuality.CharacterQuality_Dungeon_Normal:
						case CharacterQuality.CharacterQuality_Raid_Normal:
							result = MiniMapPointType.Type_Monster;
							break;
						case CharacterQuality.CharacterQuality_Field_Elite:
						case CharacterQuality.CharacterQuality_Dungeon_Elite:
						case CharacterQuality.CharacterQuality_Raid_Elite:
							result = MiniMapPointType.Type_EliteMonster;
							break;
						default:
							result = MiniMapPointType.Type_HighMonster;
							break;
						}
						break;
					}
					break;
				case Pilot.Pilot_NPCObject:
					if (_user.m_UserCon.RACE == 36)
					{
						QuestObjectType questObjectType = this.m_QuestManager.IsQuestObject(_user);
						if (questObjectType != QuestObjectType.Type_QuestObject)
						{
							result = MiniMapPointType.Type_None;
							break;
						}
					}
					result = MiniMapPointType.Type_Etc;
					break;
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Converts a world position to minimap UI coordinates: it adds the room gap, scales X and Z by
	/// the ratio and adds the minimap's current offset. Because MoveMinimap sets that offset to
	/// -(gap + player) * ratio, the player's own position maps to (0, 0). Example: in an arena with
	/// a gap of -164 and a ratio of 3, with the player at (164, 0, 164), a point at (200, 0, 180)
	/// maps to (108, 48).
	/// </summary>
	private Vector3 GetMovePos(Vector3 _position)
	{
		Vector3 vector = this.m_TypeToMapGap + _position;
		Vector2 vector2 = new Vector3(vector.x * this.m_MapRatioFloat, vector.z * this.m_MapRatioFloat, 0f);
		return new Vector3(vector2.x + this.m_MiniMapObject.transform.localPosition.x, vector2.y + this.m_MiniMapObject.transform.localPosition.y, 0f);
	}

	/// <summary>
	/// Same conversion as GetMovePos but without the room gap, for positions that are already in
	/// the minimap's frame.
	/// </summary>
	private Vector3 GetIndunMovePos(Vector3 _position)
	{
		Vector2 vector = new Vector3(_position.x * this.m_MapRatioFloat, _position.z * this.m_MapRatioFloat, 0f);
		return new Vector3(vector.x + this.m_MiniMapObject.transform.localPosition.x, vector.y + this.m_MiniMapObject.transform.localPosition.y, 0f);
	}

	/// <summary>
	/// Updates the region name shown on the minimap. In instances it uses the localized name of the
	/// room list entry for the current type, with a fixed fallback, and writes it only when it
	/// differs. In the world it samples the name texture at one pixel per 8 units, so (1000, 0,
	/// 2000) reads pixel (125, 250). The sampled color is ignored while a name effect is showing or
	/// before the world has loaded.
	/// </summary>
	public void NewGetCurrentPosMapName(Vector3 _pos)
	{
		if (this.m_MapNameTexture == null)
		{
			return;
		}
		if (this.m_NetWorkManager.m_MyClient == null)
		{
			return;
		}
		if (this.m_NetWorkManager.m_OrderType == ClientOrderType.Order_Instance || this.m_NetWorkManager.m_OrderType == ClientOrderType.Order_Instance_Connect)
		{
			string text = string.Empty;
			DB_DATA_ROOMLIST dB_DATA_ROOMLIST = null;
			foreach (KeyValuePair<int, DB_DATA_ROOMLIST> current in this.m_NetWorkManager.m_GameData.m_InstanceRoomList)
			{
				dB_DATA_ROOMLIST = current.Value;
				if (dB_DATA_ROOMLIST.RoomMinorKind == (int)this.m_NetWorkManager.m_InstanceType)
				{
					text = ExtensionTools.MyLanguageString(dB_DATA_ROOMLIST.Name);
					break;
				}
			}
			if (text == string.Empty)
			{
				text = "던전";
			}
			if (text == this.m_NiniMapName.text)
			{
				return;
			}
			this.m_NiniMapName.text = text;
		}
		else
		{
			Color pixel = this.m_MapNameTexture.GetPixel((int)(_pos.x * 0.125f), (int)(_pos.z * 0.125f));
			if (this.m_IsMapNameView)
			{
				return;
			}
			if (!this.m_NetWorkManager.m_isWorldLoading)
			{
				return;
			}
			this.MainMapNameCheck(pixel);
		}
	}

	/// <summary>
	/// Treats each distinct texture color as a region. An unknown color sets m_ChangeBGM to 0 and
	/// leaves m_CurrentMapColor unchanged. A known one sets the background music fields, blocks
	/// further checks through m_IsMapNameView until MainMapNameEnd clears it, and records the
	/// color. When OptionManager reports the map index as newly updated, both overlays refresh and
	/// a chat notice is sent. It then updates the label and rescans nearby quests.
	/// </summary>
	private void MainMapNameCheck(Color _color)
	{
		if (this.m_CurrentMapColor == _color)
		{
			return;
		}
		DB_WorldPoint dB_WorldPoint;
		if (!this.m_NetWorkManager.m_GameData.m_WorldPoint.TryGetValue(_color, out dB_WorldPoint))
		{
			this.m_SoundManager.m_ChangeBGM = 0;
			return;
		}
		string positionToMapName = this.m_MainMiniMapNameFunc.GetPositionToMapName(dB_WorldPoint);
		this.m_SoundManager.m_ChangeBGM = dB_WorldPoint.BGMIdx;
		this.m_SoundManager.m_BGMName = dB_WorldPoint.BGMName;
		this.m_IsMapNameView = true;
		this.m_CurrentMapColor = _color;
		if (this.m_OptionManager.MyDataMapUpdate(dB_WorldPoint.MapIndex))
		{
			this.ConcealmentMapUpdate();
			this.m_PopupManager.m_GamePopupWayPoint.ConcealmentMapUpdate();
			this.m_PopupManager.m_ChatManager.SetMapOpenText(dB_WorldPoint.NameA);
		}
		this.MiniMapNameUpdate();
		this.SetPossibleQuestPosition();
	}

	/// <summary>
	/// Writes the localized name of the region for m_CurrentMapColor. It sets m_ChangeBGM to 0 when
	/// that color has no world point, for example the white set by MapDataInit.
	/// </summary>
	public void MiniMapNameUpdate()
	{
		DB_WorldPoint dB_WorldPoint;
		if (!this.m_NetWorkManager.m_GameData.m_WorldPoint.TryGetValue(this.m_CurrentMapColor, out dB_WorldPoint))
		{
			this.m_SoundManager.m_ChangeBGM = 0;
			return;
		}
		this.m_NiniMapName.text = ExtensionTools.MyLanguageString(dB_WorldPoint.NameA);
	}

	/// <summary>
	/// Ends the region-name effect and clears the flag that suspends region checks in
	/// NewGetCurrentPosMapName.
	/// </summary>
	public void MainMapNameEnd()
	{
		this.m_MainMiniMapNameFunc.MapNameEventEnd();
		this.m_IsMapNameView = false;
	}

    /// <summary>
    /// Rotates the compass by the avatar's facing on the XZ plane, measured from (0, -1) and
    /// negated when facing -X: forward (1, 0) gives 90 and (-1, 0) gives -90. In instances the
    /// label is cleared. Elsewhere its format follows m_PositionValue.
    /// </summary>
    public void SetMyPosition(SyncClient.AClient _myClient)
    {
        if (this.m_NetWorkManager.m_MyClient == null)
        {
            return;
        }
        if (this.m_UiCompassSprite != null && _myClient.m_Avatar != null)
        {
            Vector2 vector2 = new Vector2(_myClient.m_Avatar.transform.forward.x, _myClient.m_Avatar.transform.forward.z).normalized;
            var dot = Vector2.Angle(new Vector2(0, -1), vector2);
            if (vector2.x < 0)
            {
                dot *= -1;
            }
            this.m_UiCompassSprite.transform.eulerAngles = new Vector3(0, 0, dot);
        }

        if (this.m_NetWorkManager.m_OrderType == ClientOrderType.Order_Instance || this.m_NetWorkManager.m_OrderType == ClientOrderType.Order_Instance_Connect)
        {
            this.m_MyPosLabel.text = string.Empty;
        }
        else
        {
            if (this.m_MyPosLabel != null)
            {
                string xText = string.Empty;
                string yText = string.Empty;
                string zText = string.Empty;
                StringBuilder stringBuilder = new StringBuilder();
                if (this.m_PositionValue)
                {
                    xText = string.Format("( {0:n0} / ", (int)_myClient.m_Position.x);
                    zText = string.Format("{0:n0} )", (int)_myClient.m_Position.z);

                    stringBuilder.Append(string.Format(xText));
                    stringBuilder.Append(string.Format(zText));

                    m_MyPosLabel.text = stringBuilder.ToString();
                }
                else
                {
                    xText = string.Format("{0:n4}", _myClient.m_Position.x);
                    yText = string.Format("{0:n4}", _myClient.m_Position.y);
                    zText = string.Format("{0:n4}", _myClient.m_Position.z);

                    Vector3 direciton = _myClient.m_Direction.normalized;

                    stringBuilder.Append(string.Format("(  {0:n4} / ", xText));
                    stringBuilder.Append(string.Format("{0:n4} / ", yText));
                    stringBuilder.Append(string.Format("{0:n4} )\n", zText));

                    stringBuilder.Append(string.Format("( {0:n4} / ", direciton.x));
                    stringBuilder.Append(string.Format("{0:n4} / ", direciton.y));
                    stringBuilder.Append(string.Format("{0:n4} )", direciton.z));

                    m_MyPosLabel.text = stringBuilder.ToString();
                }
            }
        }
    }

	/// <summary>
	/// Flips the label format used on the next SetMyPosition call.
	/// </summary>
	public void PositionTypeChange()
	{
		if (this.m_PositionValue)
		{
			this.m_PositionValue = false;
		}
		else
		{
			this.m_PositionValue = true;
		}
	}
}
