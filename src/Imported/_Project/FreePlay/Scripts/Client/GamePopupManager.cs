/*
 * Routes item-popup and confirmation-popup button presses to network requests for the local
 * player. The public button handlers take the GameItemPopup component from the clicked object and
 * pass its item, storage and action type into GamePopUpToItem. That method switches on the action
 * type. Some cases run client-side checks and send an item packet at once. Scroll, rebirth,
 * destroy and disassemble actions go through GameItemUpgreade, which opens a confirmation popup.
 * IdentifyPopUpOk replays a confirmed item action through GamePopUpToItem and handles non-item
 * confirmations itself. IdentifyPopUpNo sends the matching refusals.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using IgaworksUnityAOS;

#region GamePopupManager
public partial class GamePopupManager : MonoBehaviour 
{
	//=======================================================================
	// 아이템 
	//=======================================================================
	private bool GamePopUpToItem(GameItemPopup _popup, SyncClient.AItem _item, PopupEnumList _type, StorageType _usepos)
	{
		// Returns false when there is no local client, no item or no action type, and for buy or
		// sell when no item info popup or shop is open. Every other path returns true, including
		// paths that stop after a failed check. So true means the action was handled, not that a
		// packet was sent.
		if (m_NetWorkManager.m_MyClient == null)
			return false;
		
		if (_item == null || _type == PopupEnumList.None)
			return false;

		switch(_type)
		{
		// 오른쪽 클릭 공통
		case PopupEnumList.ItemBase:			TypeToItemInit();																	break;
		// Wear, use and register share one path. Any check that returns true ends the handler with
		// true and sends nothing.
		case PopupEnumList.ItemWear:
		case PopupEnumList.ItemUse:
		case PopupEnumList.ItemRegister:
				if (isC2SItemPacketCheck(C2SItemPackerCheckType.Type_CoolDownCheck, _item))			return true;
				if (isC2SItemPacketCheck(C2SItemPackerCheckType.Type_NotUseCheck, _item))				return true;
				if (isC2SItemPacketCheck(C2SItemPackerCheckType.Type_IndunPotionCheck, _item))			return true;

				// A level limit of zero means no requirement. Otherwise the limit is compared with
				// LEVEL.GetLeftValue(): a limit of 30 against a value of 25 shows a message and
				// stops. A limit of 25 against 25 is not greater, so it passes.
				if (_popup.m_ItemlevelLimit == 0)
				{
				}
				else if (_popup.m_ItemlevelLimit > m_NetWorkManager.m_MyClient.m_UserCon.LEVEL.GetLeftValue())
				{
					m_UIManager.SystemMentClient(ClientLogType.Type_ItemlevelLimit);
					return true;
				}

				// When the state panel and its use-item info view are both open, and they hold a
				// last clicked item with two or more entries in m_UseItemList, that last clicked
				// item is released before the new item is used.
				if (m_GamePopupStateFunc.gameObject.activeSelf == true) 
				{
					if (m_GamePopupStateFunc.m_UseItemPopupInfo.gameObject.activeSelf == true)
					{
						if (m_GamePopupStateFunc.m_LastClickItem != null)
						{
							if (m_GamePopupStateFunc.m_UseItemList.Count >= 2)
							{
								m_NetWorkManager.ItemRelease((int)m_GamePopupStateFunc.m_LastClickItem.m_StorgeType, m_GamePopupStateFunc.m_LastClickItem.m_UseItem.StoragePos);
							}
						}
					}
				}

				// The use request targets the storage the caller passed, then TypeToItemInit
				// resets the popup state.
				m_NetWorkManager.ItemUse((int)_usepos, _item.StoragePos);
				TypeToItemInit();
				break;
		// Release runs only the not-clear check and skips the cooldown, usage and level checks
		// used above.
		case PopupEnumList.ItemClear:
				if (isC2SItemPacketCheck(C2SItemPackerCheckType.Type_NotClearCheck, _item))				return true;
				m_NetWorkManager.ItemRelease((int)_usepos, _item.StoragePos);
				break;

		// 아이템 강제연마
		case PopupEnumList.ItemPolish:
				// The aging popup records the storage, the item and an equip score before the
				// aging request goes out. Here GetEquipScore is called without the item.
				m_ItemAgingPopup.SetLastAgingItem(_usepos, _item, m_GamePopupStateFunc.GetEquipScore());
				m_NetWorkManager.ItemAging((int)_usepos, _item.StoragePos);
				break;
		// Rebirth sends its request directly, with no checks.
		case PopupEnumList.ItemRebirth:
				m_NetWorkManager.ItemRebirth((int)_usepos, _item.StoragePos);
				break;
		// Identification only resets the popup state and sends nothing from here.
		case PopupEnumList.ItemIdentified:
				TypeToItemInit();
				break;
		// 아이템 강화
		case PopupEnumList.ItemEquipmentScroll:
		// The scroll types and the polish button share one path that ends in GameItemUpgreade.
		case PopupEnumList.ItemEnchantWeaponScroll:
		case PopupEnumList.ItemEnchantArmorScroll:
		case PopupEnumList.ItemEnchantAccessoryScroll:
		case PopupEnumList.ItemPolishButton:
				// The polish button picks its real action. At or past m_ItemRebirthCount aging
				// steps, it becomes a rebirth confirmation. Below that, if GetItemAgingPercent
				// returns true for the item kind and step, it becomes a destroy confirmation.
				// Otherwise aging is sent at once. For example, with m_ItemRebirthCount at 10,
				// step 10 goes to rebirth and step 9 goes on to the aging-percent test.
				if (_type == PopupEnumList.ItemPolishButton)
				{
					if (_item.AgingStep >= m_ItemRebirthCount)
						_type = PopupEnumList.ItemPolishRebirth;
					else
					{
						if (GetItemAgingPercent(_item.ItemKind, _item.AgingStep) == true)
						{
							_type = PopupEnumList.ItemDestroy;
						}
						else
						{
							// Unlike the other aging paths, this equip score is computed for the
							// item being aged.
							m_ItemAgingPopup.SetLastAgingItem(_usepos, _item, m_GamePopupStateFunc.GetEquipScore(_item));
							m_NetWorkManager.ItemAging((int)_usepos, _item.StoragePos);	
							return true;
						}
					}
				}

				// Opens a confirmation or smelt popup through GameItemUpgreade instead of sending
				// a packet here.
				GameItemUpgreade(_popup, _type, _usepos);
				break;
		// 아이템 주문서 합성

		case PopupEnumList.ItemEquipment:		if (m_InventoryFunc.m_ScrollItem != null) {
														// Enhance and enchant need a scroll already selected
														// in the inventory. The scroll's position goes
														// first, then the target's storage and position.
														// With no scroll selected, nothing is sent and true
														// is still returned.
														m_NetWorkManager.ItemEnhance(m_InventoryFunc.m_ScrollItem.StoragePos, (int)_usepos, _item.StoragePos);
													}
													break;
		case PopupEnumList.ItemEnchant:			if (m_InventoryFunc.m_ScrollItem != null) {
														m_NetWorkManager.ItemEnchant(m_InventoryFunc.m_ScrollItem.StoragePos, (int)_usepos, _item.StoragePos);
													}
													break;

		// 상점
		case PopupEnumList.ItemBuy:
		case PopupEnumList.ItemSell:
				// Buy and sell read the quantity from whichever item info popup is open. The
				// general item popup takes precedence over the magic scroll popup.
				GameObject ItemInfoPopupObj = null;

				if (m_ItemInfoPopup.activeSelf == true)			ItemInfoPopupObj = m_ItemInfoPopup;
				else if (m_MasicScrollPopup.activeSelf == true)	ItemInfoPopupObj = m_MasicScrollPopup;

				if (ItemInfoPopupObj == null)	
				{	
					return false;
				}
			
				GameItemPopup ItemInfoComponent = ItemInfoPopupObj.GetComponent<GameItemPopup>();
			
				// 구매
				if (_type == PopupEnumList.ItemBuy)
				{
					if (m_GamePopupShopFunc.gameObject.activeSelf == false)
						return false;
				
					// Buying needs the shop panel open. The item is sent by its Index together
					// with the shop's current store type, not by a storage position.
					m_NetWorkManager.ItemBuy((int)m_GamePopupShopFunc.m_CurrentStoreType, _item.Index, ItemInfoComponent.m_UseItemCount);
					TypeToItemInit();
				}
				else
				{
					// A locked item cannot be sold. A quantity of zero or less sends nothing, and
					// the handler still returns true.
					if (isC2SItemPacketCheck(C2SItemPackerCheckType.Type_ItemLocked, _item))			
					{
						m_UIManager.SystemMentClient(ClientLogType.Type_LockedItemDontSell);
						return true;
					}

					// 판매
					if (ItemInfoComponent.m_UseItemCount > 0)
						m_NetWorkManager.ItemSell((int)_usepos, _item.StoragePos, ItemInfoComponent.m_UseItemCount);
				}
				break;

		// 분해
		case PopupEnumList.ItemDisassembleButton:
				// A locked item cannot be disassembled. Otherwise a two-button confirmation opens
				// through GameItemUpgreade.
				if (isC2SItemPacketCheck(C2SItemPackerCheckType.Type_ItemLocked, _item))			
				{
					m_UIManager.SystemMentClient(ClientLogType.Type_LockedItemsDisassembled);
					return true;
				}
				GameItemUpgreade(_popup, _type, _usepos);
				break;
		case PopupEnumList.ItemDisassemble:
				// The disassemble request takes a list of storage positions, and this path always
				// sends a list holding just this one item.
				List<int> Disassemblelist	= new List<int>();
				Disassemblelist.Add(_item.StoragePos);
				m_NetWorkManager.ItemDisassemble((int)_usepos, Disassemblelist);
				break;
		// Destroy sends the same aging request as ItemPolish. It is the type the polish-button
		// path switches to when GetItemAgingPercent returns true.
		case PopupEnumList.ItemDestroy:
				m_ItemAgingPopup.SetLastAgingItem(_usepos, _item, m_GamePopupStateFunc.GetEquipScore());
				m_NetWorkManager.ItemAging((int)_usepos, _item.StoragePos);
				break;
		case PopupEnumList.TradeItemIn:
				// Items are added only during a trade with a partner. TypeToItemInit runs before
				// any check, so the popup resets even when nothing is sent.
				if (m_GamePopupTradeFunc.m_TradeUser != null)
				{
					TypeToItemInit();
					// When GetIndexToItem returns false, the item counts as already registered, so
					// the handler shows a message and sends nothing.
					if (m_GamePopupTradeFunc.GetIndexToItem(_item) == false)
					{
						m_UIManager.SystemMentClient(ClientLogType.Type_AlreadyRegistered);
						break;
					}
					// If either side is ready, ready is switched off before the item packet. This
					// way any change to the offer clears a ready state.
					if (m_GamePopupTradeFunc.m_MyStageType == TradeStageType.Type_Ready ||
						m_GamePopupTradeFunc.m_TradeUserType == TradeStageType.Type_Ready)
					{
						m_NetWorkManager.C2STradeReady(m_GamePopupTradeFunc.m_TradeUser.m_UserCon.UUID, TradeReadyType.Type_Off);
					}

					// A locked item shows a message and is not offered. Only a Locked value of
					// exactly 1 blocks it.
					if (_item.Locked == 1)
					{
						m_UIManager.SystemMentClient(ClientLogType.Type_LockedItem);
					}
					else
					{
						// The trade packet takes the inventory item itself. So its Count is
						// briefly set to the quantity chosen in the item info popup, then set back
						// to SendItem.Count, which comes from a COPY made beforehand. For example,
						// a stack of 20 with 5 chosen is sent as 5 and then set back to 20.
						SyncClient.AItem SendItem = new SyncClient.AItem();
						SendItem.COPY(_item);
					
						GameItemPopup InventoryItemPoupFunc = m_ItemInfoPopup.GetComponent<GameItemPopup>();
					
						_item.Count = InventoryItemPoupFunc.m_UseItemCount;
					
						// TradeItemIn passes 1 as the second argument, and TradeItemOut passes 0.
						m_NetWorkManager.C2STradeItem(m_GamePopupTradeFunc.m_TradeUser.m_UserCon.UUID, 1, _item);
						_item.Count = SendItem.Count;
					}
				}
				break;

		case PopupEnumList.TradeItemOut:
				// Withdrawing an item also clears any ready state first. It sends the item
				// unchanged, with no lock or quantity handling.
				if (m_GamePopupTradeFunc.m_TradeUser != null)
				{
					if (m_GamePopupTradeFunc.m_MyStageType == TradeStageType.Type_Ready ||
 						m_GamePopupTradeFunc.m_TradeUserType == TradeStageType.Type_Ready)
					{
						m_NetWorkManager.C2STradeReady(m_GamePopupTradeFunc.m_TradeUser.m_UserCon.UUID, TradeReadyType.Type_Off);
					}

					m_NetWorkManager.C2STradeItem(m_GamePopupTradeFunc.m_TradeUser.m_UserCon.UUID, 0, _item);
					TypeToItemInit();
				}
				break;
		}
		return true;
	}
	/// <summary>
	/// Sends a use request straight away with none of the checks in GamePopUpToItem. It ignores a
	/// None storage or a null item.
	/// </summary>
	public void ItemUsePacket(StorageType _usepos, SyncClient.AItem _item)
	{
		if (_usepos == StorageType.StorageType_None || _item == null)
			return;

		m_NetWorkManager.ItemUse((int)_usepos, _item.StoragePos);
		return;
	}


	/// <summary>
	/// Dispatches the popup's current action type and does nothing when that type is None.
	/// </summary>
	public void GameItemMainButton(GameObject _obj)
	{
		if (_obj == null)
			return;

		GameItemPopup GameItemPopupFunc = _obj.GetComponent<GameItemPopup>();

		if (GameItemPopupFunc == null)
			return;

		if (GameItemPopupFunc.m_CurrentType != PopupEnumList.None)
			GamePopUpToItem(GameItemPopupFunc, GameItemPopupFunc.m_Clickitem, GameItemPopupFunc.m_CurrentType, GameItemPopupFunc.m_LastUsePos);
	}

	/// <summary>
	/// Always sends the popup's item as ItemPolishButton, whatever m_CurrentType holds.
	/// </summary>
	public void GameItemPolishButton(GameObject _obj)
	{
		if (_obj == null)
			return;
		
		GameItemPopup GameItemPopupFunc = _obj.GetComponent<GameItemPopup>();
		
		if (GameItemPopupFunc == null)
			return;
		
		GamePopUpToItem(GameItemPopupFunc, GameItemPopupFunc.m_Clickitem, PopupEnumList.ItemPolishButton, GameItemPopupFunc.m_LastUsePos);
	}

	/// <summary>
	/// Always dispatches ItemIdentified, which only resets the popup state.
	/// </summary>
	public void GameItemIdentifiedButton(GameObject _obj)
	{
		if (_obj == null)
			return;
		
		GameItemPopup GameItemPopupFunc = _obj.GetComponent<GameItemPopup>();
		
		if (GameItemPopupFunc == null)
			return;

		GamePopUpToItem(GameItemPopupFunc, GameItemPopupFunc.m_Clickitem, PopupEnumList.ItemIdentified, GameItemPopupFunc.m_LastUsePos);
	}
	
	/// <summary>
	/// Behaves like GameItemMainButton: it dispatches the popup's current type unless that type is
	/// None.
	/// </summary>
	public void GameItemUpgradeButton(GameObject _obj)
	{
		if (_obj == null)
			return;
		
		GameItemPopup GameItemPopupFunc = _obj.GetComponent<GameItemPopup>();
		
		if (GameItemPopupFunc == null)
			return;

		if (GameItemPopupFunc.m_CurrentType != PopupEnumList.None)
			GamePopUpToItem(GameItemPopupFunc, GameItemPopupFunc.m_Clickitem, GameItemPopupFunc.m_CurrentType, GameItemPopupFunc.m_LastUsePos);
	}
	/// <summary>
	/// Needs a current type other than None, but always dispatches ItemDisassembleButton, which
	/// leads to the disassemble confirmation.
	/// </summary>
	public void GameItemDisassembleButton(GameObject _obj)
	{
		if (_obj == null)
			return;

		GameItemPopup GameItemPopupFunc = _obj.GetComponent<GameItemPopup>();

		if (GameItemPopupFunc == null)
			return;

		if (GameItemPopupFunc.m_CurrentType != PopupEnumList.None)
			GamePopUpToItem(GameItemPopupFunc, GameItemPopupFunc.m_Clickitem, PopupEnumList.ItemDisassembleButton, GameItemPopupFunc.m_LastUsePos);
	}

	/// <summary>
	/// Toggles the lock. A Locked value of 1 asks to unlock, and any other value asks to lock.
	/// </summary>
	public void GameItemLockedButton(GameObject _obj)
	{
		if (_obj == null)
			return;

		GameItemPopup GameItemPopupFunc = _obj.GetComponent<GameItemPopup>();

		if (GameItemPopupFunc == null)
			return;

		if (GameItemPopupFunc.m_Clickitem == null)
			return;

		if (GameItemPopupFunc.m_Clickitem.Locked == 1)
		{
			m_NetWorkManager.ItemLocked((int)GameItemPopupFunc.m_LastUsePos, GameItemPopupFunc.m_Clickitem.StoragePos, false);
		}
		else
		{
			m_NetWorkManager.ItemLocked((int)GameItemPopupFunc.m_LastUsePos, GameItemPopupFunc.m_Clickitem.StoragePos, true);
		}
	}

	/// <summary>
	/// Works only while the item info popup is open. The slot's position in m_KeyboardList becomes
	/// the hotkey index. Null entries are skipped but still take up a position, so a slot at
	/// position 3 saves to hotkey 3.
	/// </summary>
	public void GameItemKeyboardRegisterButton(GameKeyboardSlot _slot)
	{
		if (_slot == null)
			return;

		if (m_ItemInfoPopup.activeSelf == false)
			return;

		GameItemPopup GameItemPopupFunc = m_ItemInfoPopup.GetComponent<GameItemPopup>();

		if (GameItemPopupFunc == null)
			return;

		for (int i=0; i<GameItemPopupFunc.m_KeyboardList.Count; i++)
		{
			if (GameItemPopupFunc.m_KeyboardList[i] == null)							continue;
			

			if (GameItemPopupFunc.m_KeyboardList[i] == _slot)
			{
				KeyboardRegisterSave(i, GameItemPopupFunc.m_Clickitem.Index);
				GameItemPopupFunc.KeyBoardButton();
				break;
			}
		}
	}


	#region - 도감 :: 키보드 슬롯 저장
	/// <summary>
	/// Does the same for the illustrated book panel. It registers the Index of the shown property
	/// item, and works only while that panel's object is active.
	/// </summary>
	public void PetEndScrollKeyboardRegisterButton(GameKeyboardSlot _slot)
	{
		if (_slot == null)
			return;
		
		if (m_IllustratedBookAvatarFunc.m_IllustratedBookObject.activeSelf == false)
			return;
		
		
		for (int i=0; i<m_IllustratedBookAvatarFunc.m_KeyboardList.Count; i++)
		{
			if (m_IllustratedBookAvatarFunc.m_KeyboardList[i] == null)				continue;
			
			
			if (m_IllustratedBookAvatarFunc.m_KeyboardList[i] == _slot)
			{
				KeyboardRegisterSave(i, m_IllustratedBookAvatarFunc.m_MyData.m_PropertyItemInfo.Index);
				m_IllustratedBookAvatarFunc.KeyBoardButton();
				break;
			}
		}
	}
	#endregion


	/// <summary>
	/// An item index of 0 is ignored, because 0 is the value written to clear a slot.
	/// </summary>
	private void KeyboardRegisterSave(int _slotIdx, int _ItemIdx)
	{
		if (m_NetWorkManager.m_MyClient == null)					return;

		if (_ItemIdx == 0)											return;

		// Slot data is stored under a hash of the local player's UUID.
		int JHash = m_NetWorkManager.m_MyClient.m_UserCon.UUID.GetJHash();

		// Clears every one of the eight hotkeys that already holds this item, so the item ends up
		// in one slot only. For example, item 501 in slot 2 registered to slot 5 leaves slot 2 at
		// 0 and slot 5 at 501.
		for (int i=0; i<8; i++)
		{
			int ItemIdx = m_UIManager.GetKeyboardListIndex(i);

			if (ItemIdx == _ItemIdx)
			{
				m_OptionManager.MyDataKeyboardSlotUpdate(JHash, i, 0);
			}
		}

		m_OptionManager.MyDataKeyboardSlotUpdate(JHash, _slotIdx, _ItemIdx);

		m_UIManager.SystemMentClient(ClientLogType.Type_Hotkeys);
	}

	//-----------------------------------------------------------------------
	// itemUpgread
	//-----------------------------------------------------------------------
	private bool GameItemUpgreade(GameItemPopup _popup, PopupEnumList _type, StorageType _usepos)
	{
		// Returns false only for a None type or a missing confirmation popup. Any type not listed
		// below still returns true and does nothing.
		if (_type == PopupEnumList.None)
			return false;

		if (m_IdentifyPopupFunc == null)
			return false;

		switch(_type)
		{
		case PopupEnumList.ItemEquipmentScroll:
		case PopupEnumList.ItemEnchantWeaponScroll:
		case PopupEnumList.ItemEnchantArmorScroll:
		case PopupEnumList.ItemEnchantAccessoryScroll:
				// The scroll types open a popup with no buttons and no storage. Then the state
				// panel and the inventory both enter smelt mode for that scroll type, until
				// GameItemSmeltCancel resets them.
				m_IdentifyPopupFunc.SetPopUpdate(StorageType.StorageType_None, PopButtonType.PopTypeNoButton, _type, null, true);

				m_GamePopupStateFunc.SetSmeltInfo(_type, true);
				m_InventoryFunc.SetSmeltInfo(_type, true);
				return true;

		// Rebirth and destroy open a two-button confirmation tied to the item's storage. They
		// differ from the disassemble call only in passing string.Empty instead of null.
		case PopupEnumList.ItemPolishRebirth:
		case PopupEnumList.ItemDestroy:
				m_IdentifyPopupFunc.SetPopUpdate(_usepos, PopButtonType.PopTypeTwoButton, _type, string.Empty, false);
				return true;

		case PopupEnumList.ItemDisassembleButton:
				m_IdentifyPopupFunc.SetPopUpdate(_usepos, PopButtonType.PopTypeTwoButton, _type, null, false);
				return true;
		}

		return true;	
	}

	/// <summary>
	/// Only sets the inventory's smelt-quit flag. Unlike GameItemSmeltCancel, it leaves the smelt
	/// info of both panels unchanged.
	/// </summary>
	public void SmeltPopupAutoQuit()
	{
		m_InventoryFunc.SetSmeltQuit(true);
	}

	/// <summary>
	/// Passes false to SetSmeltQuit and clears smelt mode on both the state panel and the
	/// inventory.
	/// </summary>
	public void GameItemSmeltCancel()
	{
		m_InventoryFunc.SetSmeltQuit(false);

		m_GamePopupStateFunc.SetSmeltInfo(PopupEnumList.None, false);
		m_InventoryFunc.SetSmeltInfo(PopupEnumList.None, false);
	}




	//=======================================================================
	//    확인 팝업 (ok)
	//=======================================================================
	public void IdentifyPopUpOk()
	{
		// Handles the OK button of the shared confirmation popup.
		if (m_IdentifyPopupFunc == null)
			return;

		SyncClient.AItem UseItem = null;

		// A storage type other than None means the confirmation was for an item. The item comes
		// from the last clicked entry of the equipment or inventory panel, matching that storage.
		// It is replayed through GamePopUpToItem with a null popup. Any other storage type leaves
		// UseItem null, so nothing is sent.
		if (m_IdentifyPopupFunc.m_LastStorageType != StorageType.StorageType_None)
		{
			switch(m_IdentifyPopupFunc.m_LastStorageType)
			{
			case		StorageType.StorageType_Equipment:		if (m_GamePopupStateFunc.m_LastClickItem != null)		UseItem = m_GamePopupStateFunc.m_LastClickItem.m_UseItem;
																break;
			case		StorageType.StorageType_Inventory:		if (m_InventoryFunc.m_LastClickItem != null)			UseItem = m_InventoryFunc.m_LastClickItem.m_MyData;
																break;
			}

			if (UseItem != null)
			{
				if (m_IdentifyPopupFunc.m_CurrentPopup != PopupEnumList.None)
					GamePopUpToItem(null, UseItem, m_IdentifyPopupFunc.m_CurrentPopup, m_IdentifyPopupFunc.m_LastStorageType);
			}
		} // if (m_IdentifyPopupFunc.m_LastStorageType != StorageType.StorageType_None)
		else
		{
			// With no storage type, the popup type alone chooses the action.
			switch(m_IdentifyPopupFunc.m_CurrentPopup)
			{
			case		PopupEnumList.GameQuit:
						// Camera sight is saved before the application quits, and the same happens
						// before the moves to the character list or the title.
						m_OptionManager.CameraSightSave();
						Application.Quit();
						break;
			#region - 게임서버시작
			case	PopupEnumList.EventServerConnect:
					// Closes the event wait popup if it is open. Then it sets m_DontOutParty and
					// accepts the game room with answer 1. Refusing clears the flag and sends 2.
					if (m_GamePopupEventWaitFunc.GetPopupOpen() == true)
					{
						m_GamePopupEventWaitFunc.SetPopupClose();
					}

					if (m_NetWorkManager.m_MyClient == null)
						break;

					m_UIManager.m_PartyManager.m_DontOutParty = true;
					m_NetWorkManager.C2SAcceptGameRoom(m_NetWorkManager.m_GameRoomBase.Idx, 1);
					break;
			#endregion

			#region - LeaveServer
			case	PopupEnumList.LeaveServer:
					// Popups are closed before the client leaves the server.
					ClosePopup();
					m_NetWorkManager.LeaveServer();
					break;
			#endregion

			#region - RyugenBuy
			case	PopupEnumList.RyugenBuy:
					// Sends ClientRevive with both arguments 0.
					m_NetWorkManager.ClientRevive(0, 0);
					break;
			#endregion

			#region - 캐릭캐릭터 선택으로
			case	PopupEnumList.MoveCharacterList:
					m_OptionManager.CameraSightSave();
					ClosePopup();
					m_NetWorkManager.GameToCharacterList();
					break;
			#endregion

			#region - 로그아웃
			case	PopupEnumList.LogoutToTitle:
					m_OptionManager.CameraSightSave();
					ClosePopup();
					m_NetWorkManager.GoogleLogout();
					break;
			#endregion

			#region - 캐릭터삭제
			case	PopupEnumList.CharacterDelete:
					// Deletes the character last clicked in the character list, using its
					// CharacterIdx. Nothing is sent when there is no list or no click.
					if (m_NetWorkManager.m_CharacterListFunc == null)
						break;

					if (m_NetWorkManager.m_CharacterListFunc.m_LastClickList != null)
					{
						m_NetWorkManager.C2LRemoveCharacter(m_NetWorkManager.m_CharacterListFunc.m_LastClickList.m_MyData.CharacterIdx);
					}
					break;
			#endregion
			#region - 파티신청
			case PopupEnumList.PartyInvitePopup:
					if (m_NetWorkManager.m_MyClient == null)
						break;

					m_NetWorkManager.C2SAccpetParty(true);
					break;
			#endregion
			#region - 거래 신청
			case PopupEnumList.TradeAccept:
					if (m_NetWorkManager.m_MyClient == null)
						break;

					if (m_GamePopupTradeFunc.m_TradeUser == null)
						break;

					// Trade acceptance sends the partner's UUID first and the local player's UUID
					// second.
					m_NetWorkManager.C2STradeAccept(m_GamePopupTradeFunc.m_TradeUser.m_UserCon.UUID, m_NetWorkManager.m_MyClient.m_UserCon.UUID, TradeAcceptType.Type_On);

					break;
			#endregion
			#region - 친구 초대
			case PopupEnumList.FriendInvite:
					if (m_NetWorkManager.m_MyClient == null)
						break;

					if (m_GamePopupSocialFunc.m_FriendInviteUser != null)
					{
						m_NetWorkManager.C2SInsertFriendMemberAccept(m_GamePopupSocialFunc.m_FriendInviteUser.m_UserCon.UUID, true);
					}
					break;
			#endregion
			#region - 길드 초대
			case PopupEnumList.GuildInvite:
					if (m_NetWorkManager.m_MyClient == null)
						break;

					if (m_GamePopupSocialFunc.m_GuildInviteUser == null)
						break;

					// Guild acceptance sends the inviter's UUID, the stored guild name and the
					// inviter's name.
					m_NetWorkManager.C2SInsertGuildMemberAccept(m_GamePopupSocialFunc.m_GuildInviteUser.m_UserCon.UUID, 
																m_GamePopupSocialFunc.m_InviteGuildName,
																m_GamePopupSocialFunc.m_GuildInviteUser.m_UserCon.NAME, 
																true);
					break;
			#endregion
			#region - 길드원 진급
			case PopupEnumList.GuildUserRankUp:
					if (m_NetWorkManager.m_MyClient == null)
						break;

					if (m_GamePopupSocialFunc.m_CurrentClickUser == null)
						break;
					
					// Promotion asks for the clicked member's GuildRank plus 1, and demotion asks
					// for it minus 1. For example, rank 2 asks for 3 or 1. No bounds are checked
					// here.
					m_NetWorkManager.C2SDoGuildAuthority(m_GamePopupSocialFunc.m_CurrentClickUser.m_ListUserSocialData.UUID, 5,
														 m_GamePopupSocialFunc.m_CurrentClickUser.m_ListUserSocialData.NAME, 
														 m_GamePopupSocialFunc.m_CurrentClickUser.m_ListUserSocialData.GuildRank + 1);
					break;
			#endregion
			#region - 길드원 강등
			case PopupEnumList.GuildUserRankDown:
					if (m_NetWorkManager.m_MyClient == null)
						break;
					if (m_GamePopupSocialFunc.m_CurrentClickUser == null)
						break;

					m_NetWorkManager.C2SDoGuildAuthority(m_GamePopupSocialFunc.m_CurrentClickUser.m_ListUserSocialData.UUID, 5, 
														 m_GamePopupSocialFunc.m_CurrentClickUser.m_ListUserSocialData.NAME, 
														 m_GamePopupSocialFunc.m_CurrentClickUser.m_ListUserSocialData.GuildRank - 1);
					break;
			#endregion
			#region - 연인 초대
			case PopupEnumList.LoverInvite:
					if (m_NetWorkManager.m_MyClient == null)
						break;

					if (m_GamePopupSocialFunc.m_FamilyInviteUser == null)
						break;

					m_NetWorkManager.C2SCreateFamilyAccept(m_GamePopupSocialFunc.m_FamilyInviteUser.m_UserCon.UUID, true);
					break;
			#endregion
			#region - 차단유저 삭제
			case PopupEnumList.BlockListDelete:
					if (m_NetWorkManager.m_MyClient == null)
						break;

					if (m_GamePopupSocialFunc.m_CurrentClickUser == null)
						break;

					m_NetWorkManager.C2SDeleteBlockMember(m_GamePopupSocialFunc.m_CurrentClickUser.m_ListUserSocialData.UUID);
					break;
			#endregion
			#region - 연인 소환
			case PopupEnumList.LoverRecall:
					if (m_NetWorkManager.m_MyClient == null)
						break;

					// Recall acceptance uses the partner's UUID from m_MyFamilySocialData, while
					// the refusal uses the local player's own UUID.
					m_NetWorkManager.C2SRecallAccept(m_GamePopupSocialFunc.m_MyFamilySocialData.UUID, true);
					break;
			#endregion
			#region - 연인 관계파탄
			case PopupEnumList.LoverDelete:
					if (m_NetWorkManager.m_MyClient == null)
						break;

					// Breaking up sends action code 2 with the partner's UUID and name and a final
					// 0.
					m_NetWorkManager.C2SDoFamilyAuthority(m_GamePopupSocialFunc.m_MyFamilySocialData.UUID, 2, 
														  m_GamePopupSocialFunc.m_MyFamilySocialData.NAME, 0);
					break;
			#endregion

			#region - 게임 다시 연결
			case PopupEnumList.GameReConnection:
					// Reconnecting closes popups first. Declining instead returns to the login
					// main.
					ClosePopup();
					m_NetWorkManager.ServerReConnecting();
					break;
			#endregion

			#region - 스킬 리셋
			case	PopupEnumList.SpellReSet:
					if (m_GamePopupSkillFunc == null)
						break;
					// Needs a clicked spell entry with option data and a local client.
					if (m_GamePopupSkillFunc.m_CurrentClickList.m_SubSpellOptionData == null)
						break;
					if (m_NetWorkManager.m_MyClient == null)
						break;

					// After the reset request, an analytics retention event is sent through the
					// Adbrix plugin and the panel's spell info is reset.
					m_NetWorkManager.C2SResetSpellPoint(m_GamePopupSkillFunc.m_CurrentClickList.m_SubSpellOptionData.UpgradeNumber);

					// add-on 분석때문에 Skill Reset 액션 분류
					IgaworksUnityPluginAOS.Adbrix.retention("Skill Reset");

					m_GamePopupSkillFunc.SetSpellInfoInit();
					break;
			#endregion

			#region - 부활하고 마을로 가기
			case PopupEnumList.ReviveAccept:
					if (m_DoReviveClient == null)
						break;

					if (m_NetWorkManager.m_MyClient == null)
						break;

					m_NetWorkManager.C2SReviveAccept(m_DoReviveClient.m_UserCon.UUID, true);
					// The stored reviver is cleared after answering, so a later popup cannot reuse
					// it. The refusal path does the same.
					m_DoReviveClient = null;
					break;
			#endregion

			#region - 장비탭 변경
			case PopupEnumList.EquipSetChange:
					// With no equip set selected, this case returns at once, so PopupClear at the
					// end does not run.
					if (m_GamePopupStateFunc.m_EquipTabSubType == EquipSetType.Type_None)
						return;

					switch(m_GamePopupStateFunc.m_EquipTabSubType)
					{
					// Set A uses tab sprite 0 and set B uses tab sprite 1. Each applies only when
					// that sprite exists.
					case EquipSetType.Type_ASet:
							if (m_GamePopupStateFunc.m_EquipTabSubTabSprite[0] != null)
								EquipASetSetting(m_GamePopupStateFunc.m_EquipTabSubTabSprite[0].gameObject);
							break;

					case EquipSetType.Type_BSet:
							if (m_GamePopupStateFunc.m_EquipTabSubTabSprite[1] != null)
								EquipBSetSetting(m_GamePopupStateFunc.m_EquipTabSubTabSprite[1].gameObject);
							break;
					}
					break;
			#endregion

			#region 장비장보의 저장
			case PopupEnumList.EquipSetSave:
					EquipSetSave();
				break;
			#endregion

			case		PopupEnumList.IndunRequest:
						IndunRequestButton();
						break;

			// Leaving an instance party only asks the party manager to quit.
			case		PopupEnumList.PartyIndunQuit:	m_UIManager.m_PartyManager.PartyQuit();
														break;

			// Behaves like MoveCharacterList: it saves camera sight, closes popups and returns to
			// the character list.
			case		PopupEnumList.CashitemBuyGameReconnection:		m_OptionManager.CameraSightSave();
																		ClosePopup();
																		m_NetWorkManager.GameToCharacterList();
																		break;
			}
		} // m_IdentifyPopupFunc.m_LastStorageType = StorageType.StorageType_None
		// Runs after every OK path except the equip-set early return.
		m_IdentifyPopupFunc.PopupClear();
	}


	//=======================================================================
	//    확인 팝업 (no)
	//=======================================================================
	public void IdentifyPopUpNo()
	{
		// Handles the No button. Types not listed send nothing and only reach PopupClear.
		if (m_IdentifyPopupFunc != null)
		{
			switch(m_IdentifyPopupFunc.m_CurrentPopup)
			{

			#region - 아이템 연마
			case	PopupEnumList.ItemPolish:
					// Declining a polish leaves smelt mode on both panels.
					m_GamePopupStateFunc.SetSmeltInfo(PopupEnumList.None, false);
					m_InventoryFunc.SetSmeltInfo(PopupEnumList.None, false);
					break;
			#endregion

			#region - 게임서버시작
			// Unlike OK, declining does not close the event wait popup.
			case	PopupEnumList.EventServerConnect:
					if (m_NetWorkManager.m_MyClient == null)
						break;

					m_UIManager.m_PartyManager.m_DontOutParty = false;
					m_NetWorkManager.C2SAcceptGameRoom(m_NetWorkManager.m_GameRoomBase.Idx, 2);
					break;
			#endregion
			#region - 파티신청
			case PopupEnumList.PartyInvitePopup:
					if (m_NetWorkManager.m_MyClient == null)
						break;
					m_NetWorkManager.C2SAccpetParty(false);
					break;
			#endregion
			#region - 거래 신청
			case PopupEnumList.TradeAccept:
					if (m_GamePopupTradeFunc.m_TradeUser == null)
						break;

					if (m_NetWorkManager.m_MyClient == null)
						break;

					m_NetWorkManager.C2STradeAccept(m_GamePopupTradeFunc.m_TradeUser.m_UserCon.UUID, m_NetWorkManager.m_MyClient.m_UserCon.UUID, TradeAcceptType.Type_Off);
					break;
			#endregion
			#region - 친구 초대
			case PopupEnumList.FriendInvite:
					if (m_GamePopupSocialFunc.m_FriendInviteUser == null)
						break;

					if (m_NetWorkManager.m_MyClient == null)
						break;

					m_NetWorkManager.C2SInsertFriendMemberAccept(m_GamePopupSocialFunc.m_FriendInviteUser.m_UserCon.UUID, false);
					break;
			#endregion
			#region - 길드 초대
			case PopupEnumList.GuildInvite:
					if (m_GamePopupSocialFunc.m_GuildInviteUser == null)
						break;

					if (m_NetWorkManager.m_MyClient == null)
						break;

					m_NetWorkManager.C2SInsertGuildMemberAccept(m_GamePopupSocialFunc.m_GuildInviteUser.m_UserCon.UUID, 
																m_GamePopupSocialFunc.m_InviteGuildName,
																m_GamePopupSocialFunc.m_GuildInviteUser.m_UserCon.NAME, false);
					break;
			#endregion
			#region - 연인 초대
			case PopupEnumList.LoverInvite:
					if (m_GamePopupSocialFunc.m_FamilyInviteUser == null)
						break;

					if (m_NetWorkManager.m_MyClient == null)
						break;

					m_NetWorkManager.C2SCreateFamilyAccept(m_GamePopupSocialFunc.m_FamilyInviteUser.m_UserCon.UUID, false);
					break;
			#endregion
			#region - 차단유저 삭제
			// Declining a block-list removal only deselects the clicked user and sends nothing.
			case PopupEnumList.BlockListDelete:
					if (m_GamePopupSocialFunc.m_CurrentClickUser == null)
						break;

					m_GamePopupSocialFunc.m_CurrentClickUser.ListClickOnOff(false);
					break;
			#endregion
			#region - 연인 소환
			case PopupEnumList.LoverRecall:
					if (m_NetWorkManager.m_MyClient == null)
						break;

					m_NetWorkManager.C2SRecallAccept(m_NetWorkManager.m_MyClient.m_UserCon.UUID, false);
					break;
			#endregion

			#region - 부활하고 마을로 가기
			case PopupEnumList.ReviveAccept:
					if (m_DoReviveClient == null)
						break;

					if (m_NetWorkManager.m_MyClient == null)
						break;

					m_NetWorkManager.C2SReviveAccept(m_DoReviveClient.m_UserCon.UUID, false);
					m_DoReviveClient = null;
					break;
			#endregion

			#region - 게임 다시 연결
			case PopupEnumList.GameReConnection:
					ClosePopup();
					// Declining a reconnection sends the client back to the login main.
					m_NetWorkManager.GameToLoginMain();
					break;
			#endregion
			}
		}
		m_IdentifyPopupFunc.PopupClear();
	}
	

	//=======================================================================
	// Inventory Tap (popup)
	//=======================================================================
	public void InventoryTapButtons()
	{
		// Any inventory tab switch resets the item popup state.
		TypeToItemInit();
	}


	public void InventorySortButton(GameObject _obj)
	{
		if (_obj == null)
			return;

		// InventorySortButton returns the chosen sort index, and a negative value means nothing is
		// saved.
		int Index = m_InventoryFunc.InventorySortButton(_obj);
		if (Index < 0)
			return;
	

		// The index is saved as a byte under ItemSort, so only values from 0 to 255 keep their
		// value.
		m_OptionManager.DataFileUpdate(DataGather.ItemSort, (byte)Index);
	}
}
#endregion
