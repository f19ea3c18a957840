/*
 * Handles the button and close events for the in-game popups, as one part of GamePopupManager: the
 * trade-block filter panel, item linking, stat points, the illustrated book, target info, quests,
 * crafting, the shop and the world map. Most handlers check the popup or data they need, hide or
 * restore popups that would overlap, then pass the action to a sub-panel component and/or send a
 * request through m_NetWorkManager. SeparatePopupClose is the shared step that closes the book
 * popup and the trade-block panel before another panel acts. Crafting uses Unity's Invoke timer:
 * SendMakeRecipe is scheduled after a stance change, rescheduled by IsAutoMake while auto-make is
 * on, and cancelled by name on close or cancel.
 */
using UnityEngine;
using IgaworksUnityAOS;

public partial class GamePopupManager : MonoBehaviour {

	/// <summary>
	/// Opens the trade-block filter panel. It hides the stat popup, the post center popup and both
	/// crafting info popups so they do not overlap the panel. InventoryBlockTradeClose reverses
	/// this. It then sets the panel up from the inventory's current open position and the saved
	/// option data, and marks the inventory items that match the panel's current quality, tier and
	/// aging values.
	/// </summary>
	public void InventoryBlockTradeButton(){

		if ( m_BlockTradeFunc == null) {
			return;
		}

		TypeToItemInit();

		if(m_GamePopupStateFunc.gameObject.activeSelf){
			if(m_GamePopupStateFunc.m_MyStatPopup.activeSelf){
				m_GamePopupStateFunc.m_MyStatPopup.SetActive(false);
			}
		}

		if (m_GamePopupPostFunc.gameObject.activeSelf) {
			if(m_GamePopupPostFunc.m_CenterPopup.activeSelf){
				m_GamePopupPostFunc.m_CenterPopup.SetActive(false);
			}
		}

		//재료창 닫기
		if (m_GamePopupMakeFunc.gameObject.activeSelf) {

			if(m_GamePopupMakeFunc.m_MakeInfoPopup.gameObject.activeSelf){
				m_GamePopupMakeFunc.m_MakeInfoPopup.gameObject.SetActive(false);
			}
			if(m_GamePopupMakeFunc.m_MasterInfoPopup.gameObject.activeSelf){
				m_GamePopupMakeFunc.m_MasterInfoPopup.gameObject.SetActive(false);
			}
		}

		m_BlockTradeFunc.SetPopupToSetting(m_InventoryFunc.m_CurrentOpenPos, m_OptionManager.m_DataStruct );
		m_InventoryFunc.ExtractionSalesitemCheck(m_BlockTradeFunc.m_QulityValue,m_BlockTradeFunc.m_TierValue , m_BlockTradeFunc.m_AgingStepValue);
	}
	
	public void InventoryBlockTradeClose(){

		// Stops any scheduled ConditionItemInvoke so that no filter recheck runs after the panel
		// is gone.
		if ( this.IsInvoking("ConditionItemInvoke") ) {
			this.CancelInvoke("ConditionItemInvoke");
		}

		if(m_GamePopupStateFunc.gameObject.activeSelf){
			if(!m_GamePopupStateFunc.m_MyStatPopup.activeSelf){
				m_GamePopupStateFunc.m_MyStatPopup.SetActive(true);
			}
		}

		if (m_GamePopupPostFunc.gameObject.activeSelf) {
			if(!m_GamePopupPostFunc.m_CenterPopup.activeSelf){
				m_GamePopupPostFunc.m_CenterPopup.SetActive(true);
			}
		}

		// The crafting info popup stays hidden while the master info popup is shown again. This is
		// the reverse of what InventoryBlockTradeButton hid.
		if (m_GamePopupMakeFunc.gameObject.activeSelf) {

			if(m_GamePopupMakeFunc.m_MakeInfoPopup.gameObject.activeSelf){
				m_GamePopupMakeFunc.m_MakeInfoPopup.gameObject.SetActive(false);
			}
			if(!m_GamePopupMakeFunc.m_MasterInfoPopup.gameObject.activeSelf){
				m_GamePopupMakeFunc.m_MasterInfoPopup.gameObject.SetActive(true);
			}
		}

		// Clears the extraction/sale marks and resets the miscellaneous marks with false. The
		// panel is hidden only after this.
		m_InventoryFunc.ExtractionSalesCheckInit();
		m_InventoryFunc.MiscellaneousItemCheck(m_BlockTradeFunc.m_CurrentOpenType,false);

		if (m_BlockTradeFunc.gameObject.activeSelf) {
			m_BlockTradeFunc.gameObject.SetActive(false);
		}
	}


	//인벤토리 링크버튼
	public void InventoryLinkButton(){

		if ( m_InventoryFunc == null) {
			return;
		}
		
		// Linking needs the item info popup to be open with an item clicked. The item is handed to
		// chat, and then the current popup closes.
		if (!m_InventoryFunc.m_ItemInfoPopup.gameObject.activeSelf) {
			return;
		}

		if (m_InventoryFunc.m_ItemInfoPopup.m_Clickitem == null) {
			return;
		}

		m_ChatManager.SetItemLinkData (m_InventoryFunc.m_ItemInfoPopup.m_Clickitem);
		ClosePopup ();

	}

	// 거래차단 품질 버튼
	// 거래차단 품질 왼쪽버튼
	public void QualityLeftButton(){
		
		m_BlockTradeFunc.QualityLeftButton();
		// Each arrow button first moves the panel's value one way, then re-marks the inventory
		// with the new quality, tier and aging values.
		ExtractionSalesItemCheck();
	}

	// 거래차단 품질 오른쪽버튼
	public void QualityRightButton(){
		
		m_BlockTradeFunc.QualityRightButton();
		ExtractionSalesItemCheck();
	}

	// 거래차단 티어버튼
	// 거래차단 티어 왼쪽버튼 
	public void TierLeftButton(){
		
		m_BlockTradeFunc.TierLeftButton();
		ExtractionSalesItemCheck();
	}

	// 거래차단 티어 오른쪽버튼
	public void TierRightButton(){
		
		m_BlockTradeFunc.TierRightButton();
		ExtractionSalesItemCheck();
	}

	// 거래차단 숙성 왼쪽버튼 
	public void AgingStepLeftButton(){
		
		m_BlockTradeFunc.AgingStepLeftButton();
		ExtractionSalesItemCheck();
	}

	// 거래차단 숙성 오른쪽버튼 
	public void AgingStepRightButton(){
		
		m_BlockTradeFunc.AgingStepRightButton();
		ExtractionSalesItemCheck();
	}

	// 거래차단 기타 거래버튼
	public void MiscellaneousButton(){

		m_BlockTradeFunc.MiscellaneousButton ();

		// Passes the panel's open type and its miscellaneous value, as set by the panel's own
		// handler, to the inventory marking.
		m_InventoryFunc.MiscellaneousItemCheck (m_BlockTradeFunc.m_CurrentOpenType, m_BlockTradeFunc.m_MiscellaneousValue);
	}

	/// <summary>
	/// Runs the recheck at once. ConditionItemInvoke is also the name that InventoryBlockTradeClose
	/// cancels as a scheduled Invoke.
	/// </summary>
	void ExtractionSalesItemCheck(){
		ConditionItemInvoke();
	}

	void ConditionItemInvoke(){

		// Does nothing while the trade-block panel is hidden, so a late call cannot re-mark the
		// inventory.
		if (!m_BlockTradeFunc.gameObject.activeSelf) {
			return;
		}

		m_InventoryFunc.ExtractionSalesitemCheck(m_BlockTradeFunc.m_QulityValue,
		                                         m_BlockTradeFunc.m_TierValue,
		                                         m_BlockTradeFunc.m_AgingStepValue);
	}

	//스텟 점수 전부 초기화
	public void SetStatReSet(){
		
		m_NetWorkManager.ResetStatPoint ();
	}

	/// <summary>
	/// The stat popup turns the clicked object into a stat number; 0 means no stat matched and
	/// nothing is sent. Otherwise one point goes to that stat, fresh user info for the own UUID is
	/// requested, and the number is cast to StatType to refresh that stat's view.
	/// </summary>
	public void SetStatButtonClick(GameObject _obj){

		if (m_NetWorkManager.m_MyClient == null) {
			return;
		}

		int _ResultNum = m_GamePopupStateFunc.SetStatClick (_obj);

		if (_ResultNum == 0) {
			return;
		}

		m_NetWorkManager.AddStatPoint (_ResultNum , 1);
		m_NetWorkManager.UserInfo(m_NetWorkManager.m_MyClient.m_UserCon.UUID);

		m_GamePopupStateFunc.UpdateView ((StatType)_ResultNum);
		SeparatePopupClose ();
	}

	//착용창 버튼
	public void SetEquipButton(){
		
		if (m_NetWorkManager.m_MyClient == null) {
			return;
		}

		SeparatePopupClose ();

		// Requests storage list 1 for the own UUID. TargetClientInfoButton sends the same request
		// for a targeted user.
		m_NetWorkManager.StorageList (1, m_NetWorkManager.m_MyClient.m_UserCon.UUID);
	}

	//의상창열기
	public void SetLookCostumeButton(){

		SeparatePopupClose ();

	}

	//도감 팝업창 닫기 
	public void IllustratedBookPopupClose(){

		// With no selected book data the method returns and the popup object stays active.
		if (m_IllustratedBookAvatarFunc.m_MyData == null) {
			return;
		}

		m_IllustratedBookAvatarFunc.m_MyData.SetItemClickOnOff (false);

		if (!m_GamePopupStateFunc.m_MyStatPopup.activeSelf) {
			m_GamePopupStateFunc.m_MyStatPopup.SetActive (true);
		}

		m_IllustratedBookAvatarFunc.gameObject.SetActive (false);
	}

	//도감 창 마운트 버튼
	public void SetIllustratedBookMountButton(){

		GettIllustratedBookList (IllustratedBookType.IllustratedBookType_Mount);
	}

	//도감 창 펫 버튼
	public void SetIllustratedBookPetButton(){

		GettIllustratedBookList (IllustratedBookType.IllustratedBookType_Pet);
	}
	
	//도감 창 변신 버튼
	public void SetIllustratedBookTransformButton(){

		GettIllustratedBookList (IllustratedBookType.IllustratedBookType_Transform);
	}

	/// <summary>
	/// Closes any overlapping book or trade-block popup first, then asks the server for the list of
	/// the given book type, sent as its int value.
	/// </summary>
	public void GettIllustratedBookList(IllustratedBookType _type) {

		SeparatePopupClose ();

		m_NetWorkManager.C2SIllustratedBook ((int)_type);
	}


	//도관창 정렬 버튼 
	public void IllustratedBookSortButton(){

		// Changes the sort state first, then maps the current sub tab to a book type and requests
		// that list again. A sub tab outside the three cases sends IllustratedBookType_None.
		m_GamePopupStateFunc.IllustratedBookSortButtonChange ();

		IllustratedBookType _resultType = IllustratedBookType.IllustratedBookType_None;

		switch (m_GamePopupStateFunc.m_BookSubType) {

		case IllustratedBookSubType.m_MountTab:
			_resultType = IllustratedBookType.IllustratedBookType_Mount;
			break;
		case IllustratedBookSubType.m_petTab:
			_resultType = IllustratedBookType.IllustratedBookType_Pet;
			break;
		case IllustratedBookSubType.m_TransformScroll:
			_resultType = IllustratedBookType.IllustratedBookType_Transform;
			break;
		}

		m_NetWorkManager.C2SIllustratedBook ((int)_resultType);

		SeparatePopupClose ();
	}

	//도감 사용하기(탈 것 , 펫 , 변신 스크롤 사용)
	public void IllustratedBookUseButton(){

		if (m_NetWorkManager.m_MyClient == null) {
			return;
		}

		if (m_IllustratedBookAvatarFunc == null) {
			return;
		}


		if (m_IllustratedBookAvatarFunc.m_MyData == null) {
			m_IllustratedBookAvatarFunc.m_IllustratedBookObject.SetActive(false);
			return;
		}

		//변신은 한번에 변신을 풀고 사용못하게 막는다.
		if (m_IllustratedBookAvatarFunc.m_MyData.m_BookType == IllustratedBookType.IllustratedBookType_Transform && 
		    m_NetWorkManager.m_MyClient.m_UserCon.STANCE == (byte)Stance.Stance_Transform) {
			
			// A transform entry cannot be used while the character is already transformed. The
			// popup is hidden and a system message is shown instead of a request.
			if(m_IllustratedBookAvatarFunc.m_IllustratedBookObject.activeSelf){
				m_IllustratedBookAvatarFunc.m_IllustratedBookObject.SetActive(false);
			}
			
			m_UIManager.SystemMentClient (ClientLogType.Type_BoardRelease);
			return;
		}

		//변신의 경우 패킷으로 사용한후 바로 변신 시전음으로 간다.
		if (m_IllustratedBookAvatarFunc.m_MyData.m_BookType == IllustratedBookType.IllustratedBookType_Transform &&
		    m_IllustratedBookAvatarFunc.m_MyData.m_isUseBook) {
			// A transform entry already marked as used sends C2SVOTCancel with the fixed value
			// 13000001 instead of a page-use request. Every other entry sends its book type and
			// the Idx of its book info.
			m_NetWorkManager.C2SVOTCancel(m_NetWorkManager.m_MyClient, 13000001);
		} else {
			m_NetWorkManager.C2SUseIllustratedBookPage((int)m_IllustratedBookAvatarFunc.m_MyData.m_BookType, m_IllustratedBookAvatarFunc.m_MyData.m_ItemBookInfo.Idx);
		}
		
		if(m_IllustratedBookAvatarFunc.m_IllustratedBookObject.activeSelf){
			m_IllustratedBookAvatarFunc.m_IllustratedBookObject.SetActive(false);
		}

		if (m_GamePopupStateFunc.gameObject.activeSelf) {
			if(!m_GamePopupStateFunc.m_MyStatPopup.activeSelf){
				m_GamePopupStateFunc.m_MyStatPopup.SetActive(true);
			}

		}

		// Mount and pet lists are requested again right away. The transform list is not requested
		// here, because IllustratedBookUseUpdate requests it only while the stat popup is open on
		// the summons tab.
		switch (m_IllustratedBookAvatarFunc.m_MyData.m_BookType) {

		case IllustratedBookType.IllustratedBookType_Mount:
			SetIllustratedBookMountButton();
			break;
		case IllustratedBookType.IllustratedBookType_Pet:
			SetIllustratedBookPetButton();
			break;
		case IllustratedBookType.IllustratedBookType_Transform:

			break;
		default:
			break;
		}

	}


	//도감 사용 시 변신도감일때 데이타 업데이트
	public void IllustratedBookUseUpdate(){

		if (!m_GamePopupStateFunc.gameObject.activeSelf) {
			return;
		}

		if (m_GamePopupStateFunc.m_CurrentTabType != StatsPopupTabType.Tab_Summons) {
			return;
		}

		SetIllustratedBookTransformButton ();
	}

	//팝업겹쳤을때 토탈적으로 닫기
	public void SeparatePopupClose(){
		
		if (m_IllustratedBookAvatarFunc.m_IllustratedBookObject.activeSelf) {
			IllustratedBookPopupClose();
		}

		if (m_BlockTradeFunc.gameObject.activeSelf) {
			InventoryBlockTradeClose();
		}
	}

	//타겟 정보버튼
	public void TargetClientInfoButton(){

		// Only acts while the target stats popup is open and a target exists. For a user target,
		// its info and storage list 1 are requested from the server. For an NPC target, the data
		// is built locally and its appearance applied. Other pilot kinds do nothing.
		if (m_NetWorkManager.m_MyClient.m_Target == null) {
			return;
		}

		if (!m_GamePopupTargerStats.gameObject.activeSelf) {
			return;
		}

		switch ((Pilot)m_NetWorkManager.m_MyClient.m_Target.m_UserCon.PILOT) {

		case Pilot.Pilot_User:


			m_NetWorkManager.UserInfo (m_NetWorkManager.m_MyClient.m_Target.m_UserCon.UUID);
			m_NetWorkManager.StorageList (1, m_NetWorkManager.m_MyClient.m_Target.m_UserCon.UUID);
			break;
		case Pilot.Pilot_NPC:

			SyncClient.AClient _TargetClient = m_GamePopupTargerStats.SetTargerUserData (m_NetWorkManager.m_MyClient.m_Target, false, false, null);

			if(_TargetClient == null){
				return;
			}

			m_CharacterManager.CheckAppearance(_TargetClient);

			break;
		}
	}

	//내 정보
	public void MyClientInfoButton(){

		if (!m_GamePopupTargerStats.gameObject.activeSelf) {
			return;
		}

		// Fills the target stats popup with the own client. The equipment list is set before the
		// null check, so it is applied even when no client comes back for the appearance step.
		SyncClient.AClient _RC = m_GamePopupTargerStats.SetTargerUserData (m_NetWorkManager.m_MyClient, true, true, m_GamePopupStateFunc.m_AUserConstr);
		m_GamePopupTargerStats.SetTargetUsetEquipSetting (m_GamePopupStateFunc.GetMyUseItemList ());

		if (_RC == null) {
			return;
		}

		m_CharacterManager.CheckAppearance (_RC);
	}

	//퀘스트
	public void SetTabButton(GameObject _object){

		if(_object == null){
			return;
		}

		m_GamePopupQuestFunc.SetTabButton (_object);
	}

	//처치, 몬스터 출현, 아이템 획득
	public void QuestPopupSubjugationButton(GameObject _object){

		// Requests the server time and lets the subjugation panel check its list before the tab is
		// switched and the subjugation popup opened.
		m_NetWorkManager.C2SNowServerTime ();

		m_GamePopupSubjugationFunc.PopupOpenBeforeListCheck ();

		m_GamePopupQuestFunc.SetTabButton (_object);

		SetOpenPopupToCheck (PopupType.Popup_Subjugation);
	}

	//수락 취소 완료버튼
	public void QuestStartEndClose(){

		if ( m_GamePopupQuestFunc == null) {
			return;
		}

		// A click index of 0 means no quest is selected.
		if ( m_GamePopupQuestFunc.m_ClickQuestIndex == 0 ) {
			return ;
		}

		// The quest's status picks the request: accept starts the quest, doing cancels it and
		// complete ends it. Each request carries the UUID of the quest's NPC. The not-accept
		// status has already returned above.
		NpcTalkStatus _StatusType =  m_GamePopupQuestFunc.GetQusetType(m_GamePopupQuestFunc.m_ClickQuestIndex);

		if ( _StatusType == NpcTalkStatus.QuestNotAccept ) {
			return;
		}

		SyncClient.AClient _NpcAClient = m_QuestManager.GetNpcUuid (m_GamePopupQuestFunc.m_ClickQuestIndex);

		switch (_StatusType) {
		case NpcTalkStatus.QuestAccept:
			m_NetWorkManager.QuestStart(m_GamePopupQuestFunc.m_ClickQuestIndex, _NpcAClient.m_UserCon.UUID);
			break;
		case NpcTalkStatus.QuestDoing:
			m_NetWorkManager.QuestCancel(m_GamePopupQuestFunc.m_ClickQuestIndex,_NpcAClient.m_UserCon.UUID);
			break;
		case NpcTalkStatus.QuestComplete:
			m_NetWorkManager.QuestEnd(m_GamePopupQuestFunc.m_ClickQuestIndex,_NpcAClient.m_UserCon.UUID);
			break;
		case NpcTalkStatus.QuestNotAccept:

			break;
		}
	}

	//메인화면에 보여줄지 안보여줄지
	public void QuestMainScreenShow(){

		if ( m_GamePopupQuestFunc == null) {
			return;
		}

		if ( m_GamePopupQuestFunc.m_ClickQuestIndex == 0 ) {
			return ;
		}
		
		QuestInfo _Q_Info = m_QuestManager.GetQuestInfo (m_GamePopupQuestFunc.m_ClickQuestIndex);

		if ( _Q_Info == null ) {
			return;
		}

		SyncClient.AQuestDoing _Q_ADoing = null;

		// Area quests keep their progress in a separate doing list, so the lookup depends on the
		// quest kind.
		switch ((QuestType)_Q_Info.m_QuestKind) {

		case QuestType.QuestType_Area:

			_Q_ADoing = m_QuestManager.GetAreaDoingQuest(m_GamePopupQuestFunc.m_ClickQuestIndex);
			break;
		default:

			_Q_ADoing = m_QuestManager.GetNormalDoingQuest(m_GamePopupQuestFunc.m_ClickQuestIndex);
			break;
		}

		if ( _Q_ADoing == null ) {
			return;
		}

		//퀘스트 클릭
		if (_Q_ADoing.isLocked == 0) {
			// Toggles the quest's main-screen lock: 0 sends 1, and any other value sends 0.
			m_NetWorkManager.QuestLock (_Q_ADoing.QuestIdx, 1);
		} else {
			m_NetWorkManager.QuestLock (_Q_ADoing.QuestIdx, 0);
		}
	}

	//메인화면 퀘스트 클릭시에
	public void QuestMainUiClick(GameObject _obj){

		if (_obj == null) {
			return;
		}

		if ( m_GamePopupQuestFunc == null) {
			return;
		}

		GameMainUIQuest _Quest =  _obj.GetComponent<GameMainUIQuest> ();

		if (_Quest == null) {
			return;
		}

		if (_Quest.m_UseUIData == null) {
			return;
		}

		if (_Quest.m_UseUIData.m_DoingQuestData.QuestIdx == 0) {
			return;
		}

		// A slot whose quest fails the main UI check is removed from the main screen and logged,
		// and the quest popup is not opened.
		if (!m_QuestManager.MainQuestUISlotCheck (_Quest.m_UseUIData.m_DoingQuestData.QuestIdx)) {

			m_QuestManager.SetMainUISlotDelete(_Quest.m_UseUIData.m_DoingQuestData.QuestIdx);

			Debug.Log ("Error Quest Clear!");
			return;
		}

		m_GamePopupQuestFunc.m_ClickQuestIndex = _Quest.m_UseUIData.m_DoingQuestData.QuestIdx;

		OpenPopup (m_GamePopupQuestFunc.gameObject);
	}

	//보상 아이템 클릭
	public void QuestRewardItemClick(GameObject _obj){

		if (_obj == null) {
			return;
		}

		if (m_InventoryFunc == null) {
			return;
		}

		if (m_GamePopupQuestFunc.gameObject.activeSelf) {
			// The open position is set before the item component is checked, so it stays changed
			// even when the method returns early. It tells the inventory whether the click came
			// from the quest popup or from an NPC reward view.
			m_InventoryFunc.m_CurrentOpenPos = InventoryOpenPos.Open_PopupQuestRewardItem;
		} else {
			m_InventoryFunc.m_CurrentOpenPos = InventoryOpenPos.Open_NpcQuestRewardItem;
		}

		GameItemInfo _ItemInfo = _obj.GetComponent<GameItemInfo> ();

		if (_ItemInfo == null) {
			return;
		}

		//팝업창으로 열때는 퀘스트창을 닫기

		if ( m_InventoryFunc.InventoryItemClick(_ItemInfo) && m_GamePopupQuestFunc.gameObject.activeSelf && m_GamePopupQuestFunc.m_QuestCenterInfoPopup.activeSelf ) {
			m_GamePopupQuestFunc.m_QuestCenterInfoPopup.SetActive(false);
		}

	}

	//제작
	public void MakeTopButtonClick(GameObject _obj){
		
		if (_obj == null) {
			return;
		}

		SeparatePopupClose ();

		m_GamePopupMakeFunc.TopButtons (_obj); 
	}
	
	public void MakeTopSubButtonClick(GameObject _obj){
		
		if (_obj == null) {
			return;
		}
		
		SeparatePopupClose ();

		m_GamePopupMakeFunc.TypeToSubButton (_obj);
	}

	//레시피 버튼
	public void RecipeButton(GameObject _obj){

		if (_obj == null) {
			return;
		}

		// While auto-make runs, picking another recipe is refused with a message.
		if (m_GamePopupMakeFunc.m_IsAutoMake) {
			m_UIManager.SystemMentClient (ClientLogType.Type_AllProduction);
			return;
		}

		SeparatePopupClose ();

		m_GamePopupMakeFunc.RecipeButton (_obj);
	}
	
	public void RecipeNeedItemButton(GameObject _obj){

		if (_obj == null) {
			return;
		}

		m_GamePopupMakeFunc.RecipeNeedItemButton (_obj);
	}
	
	/// <summary>
	/// Starts a single craft. It stops auto-make and clears its data. A transformed character first
	/// changes to its last stance, which becomes StanceType_First when it holds 0. SendMakeRecipe
	/// runs 0.5 s later and checks the status again at that time.
	/// </summary>
	public void MakeMainButton(){

		if(!MakeMyStatusCheck()){
			return;
		}

		m_GamePopupMakeFunc.DataInit ();
		m_GamePopupMakeFunc.m_IsAutoMake = false;
		m_GamePopupMakeFunc.AutoMakeDataInit ();


		if (m_CharacterManager.m_MyClient.m_UserCon.STANCE == (byte)Stance.Stance_Transform) {

			if ((byte)m_CharacterManager.m_MyClient.m_LastStanceType == 0) {
				m_CharacterManager.m_MyClient.m_LastStanceType = StanceType.StanceType_First;
			}	

			m_CharacterManager.ChangeStance (m_CharacterManager.m_MyClient.m_LastStanceType);
		}

		Invoke ("SendMakeRecipe", 0.5f);
	}

	//자동 제작 버튼 
	public void AutoMakeButton(){

		if(!MakeMyStatusCheck()){
			return;
		}

		m_GamePopupMakeFunc.m_IsAutoMake = true;
		m_GamePopupMakeFunc.AutoMakeDataInit ();

		// The total count for this auto run comes from the recipe shown in the info popup.
		m_GamePopupMakeFunc.m_TotalMakeCount = m_GamePopupMakeFunc.SetMakeCountCheck(m_GamePopupMakeFunc.m_MakeInfoPopup.m_MakeIndex);
		
		if (m_CharacterManager.m_MyClient.m_UserCon.STANCE == (byte)Stance.Stance_Transform) {
			
			if ((byte)m_CharacterManager.m_MyClient.m_LastStanceType == 0) {
				m_CharacterManager.m_MyClient.m_LastStanceType = StanceType.StanceType_First;
			}	
			
			m_CharacterManager.ChangeStance (m_CharacterManager.m_MyClient.m_LastStanceType);
		}

		Invoke ("SendMakeRecipe", 0.5f);
	}

	/// <summary>
	/// Maps the crafting tab to a fixed skill index used for SpellCancel. Cooking gives 10000001,
	/// blacksmithing 10000002 and alchemy 10000003; any other tab gives 0.
	/// </summary>
	public int GetMakeSkillIndex(){
		
		int _result_SkillIndex = 0;
		
		switch (m_GamePopupMakeFunc.m_CurrentTabType) {
			
		case makeType.Type_Cooking:
			
			_result_SkillIndex = 10000001;
			break;
			
		case makeType.Type_Blacksmithing:
			
			_result_SkillIndex = 10000002;
			
			break;
			
		case makeType.Type_Alchemy:
			
			_result_SkillIndex = 10000003;
			
			break;
		}
		
		return _result_SkillIndex;
	}

	public void MakePopupClose(){

		if (!m_GamePopupMakeFunc.gameObject.activeSelf) {
			return;
		}

		if (m_GamePopupMakeFunc.m_IsAutoMake) {
			m_GamePopupMakeFunc.AutoMakeCancel(false);
		}

		// A send still pending on the timer is dropped, and the casting display is cancelled with
		// it. The tab's skill is cancelled on the server whether or not a send was pending.
		if (this.IsInvoking ("SendMakeRecipe")) {
			this.CancelInvoke ("SendMakeRecipe");

			m_UIManager.GetCastingCancel();
		}

		int _resultSkillIndex = GetMakeSkillIndex ();

		m_NetWorkManager.SpellCancel (_resultSkillIndex);
		
		ClosePopup ();
	}
	//자동 제작 취소 버튼(완료버튼)
	public void AutoMakeCancel(){

		if (this.IsInvoking ("SendMakeRecipe")) {
			this.CancelInvoke ("SendMakeRecipe");
		}

		m_GamePopupMakeFunc.AutoMakeCancel (false);
		m_GamePopupMakeFunc.RecipeClickInit ();

		m_UIManager.GetCastingCancel();
		
		// An auto-make index of 0 falls back to the current tab's skill index for the spell
		// cancel; any other value is cancelled directly.
		if (m_GamePopupMakeFunc.m_IsAutoMakeIndex == 0) {

			int _resultSkillIndex = GetMakeSkillIndex();

			m_NetWorkManager.SpellCancel(_resultSkillIndex);

		} else {
			m_NetWorkManager.SpellCancel(m_GamePopupMakeFunc.m_IsAutoMakeIndex);
		}
	}

	/// <summary>
	/// Updates auto-make progress first. If auto-make is still on, the next SendMakeRecipe is
	/// scheduled after m_IsAutoMakeDelay seconds, and a pending one is cancelled first so at most
	/// one stays queued.
	/// </summary>
	public void IsAutoMake(){
		
		m_GamePopupMakeFunc.AutoMakeUpdate ();
		
		if (!m_GamePopupMakeFunc.m_IsAutoMake) {
			return;
		}
		
		if (this.IsInvoking ("SendMakeRecipe")) {
			this.CancelInvoke ("SendMakeRecipe");
		}

		this.Invoke ("SendMakeRecipe",m_GamePopupMakeFunc.m_IsAutoMakeDelay);
	}

	/// <summary>
	/// Crafting is refused while casting, while not on land or while fishing. Each case shows its
	/// own system message.
	/// </summary>
	bool MakeMyStatusCheck(){
		
		//캐스팅중인가
		if (m_CharacterManager.m_IsCasting) {
			m_UIManager.SystemMentClient (ClientLogType.Type_CastingNotMake);
			return false;
		}

		//공중 상태 인가
		if (m_CharacterManager.m_TransState != TransState.Land) {
			m_UIManager.SystemMentClient (ClientLogType.Type_FlyNotMake);
			return false;
		}

		//낚시중
		if (m_UIManager.m_FishingOnOff) {
			m_UIManager.SystemMentClient (ClientLogType.Type_FishingNotMake);
			return false;
		}

		return true;
	}

	//서버로 제작패킷 보내기
	public void SendMakeRecipe(){
		
		//체크
		if(!MakeMyStatusCheck()){
			return;
		}
		
		//팝업에 보이는 레시피 테이블 인덱스 번호
		if ( m_GamePopupMakeFunc.m_MakeInfoPopup.m_MakeIndex == 0) {
			return ;
		}

		//자동제작시 돌아가는게 아니며 
		//초기 제작시 제작 가능한지 판단.
		if (m_GamePopupMakeFunc.m_MakeInfoPopup.m_IsCanMake != IsCanMakeType.Type_CanMake) {

			// When the materials run short, auto-make is switched off so IsAutoMake stops
			// rescheduling, and a missing-material message is shown.
			if(m_GamePopupMakeFunc.m_IsAutoMake){
				m_GamePopupMakeFunc.m_IsAutoMake = false;
			}
			
			m_UIManager.SystemMentClient(ClientLogType.Type_NotEnoughMaterial);
			return;
		}
		
		//패킷에 쓰일 재료아이템  4개 각각 유니크한 재료아이템 StoragePos
		DB_MakeRecipe _DB_recipe = m_GamePopupMakeFunc.GetDBRecipeData (m_GamePopupMakeFunc.m_MakeInfoPopup.m_MakeIndex);
		
		// The packet takes four material slots, each holding the storage position of that material
		// item. A material not found in the inventory is sent as -1. Slots beyond the recipe's
		// item count stay 0.
		int[] _Item_Pos = new int[4];
		for (int i = 0; i < _DB_recipe.m_Items.Length; ++i) {
			
			SyncClient.AItem _ItemClass = m_InventoryFunc.GetTypeToItem(_DB_recipe.m_Items[i]);
			if (_ItemClass == null) {
				//재료가 없으면 -1
				_Item_Pos[i] = -1;
			}else{
				_Item_Pos[i] = _ItemClass.StoragePos;
			}
			
		}
		
		//패킷 보내기
		m_NetWorkManager.ItemMake (_DB_recipe.m_ProfessionsKind, _DB_recipe.m_Index,
		                           _Item_Pos[0], _Item_Pos[1],_Item_Pos[2],_Item_Pos[3]);

		// Reports a "Try Make Item" retention event through the plugin with the recipe's localized
		// info text, using language index 1.
		string _InofMent = ExtensionTools.GetLanguageString (_DB_recipe.m_Info, 1);
		IgaworksUnityPluginAOS.Adbrix.retention ("Try Make Item", _InofMent);
	}

	//상점 팝업 열기
	public void ShopPopupOpen(StoreType _type){
		
		// StoreType_None is ignored. Otherwise the item list for the store type is requested
		// before the shop popup opens.
		if (_type == StoreType.StoreType_None) {
			return;
		}
		
		if (m_GamePopupShopFunc == null) {
			return;
		}
		
		m_NetWorkManager.StoreItemList ((int)_type);

		OpenPopup (m_GamePopupShopFunc.gameObject);
	}

	//상점 탭버튼
	public void ShopTopTabButton(GameObject _obj){
		
		if (_obj == null) {
			return;
		}

		// Only the weapon, armor and accessory tabs request a new item list; any other tab type
		// does nothing.
		switch (m_GamePopupShopFunc.GetTabButtoType (_obj)) {
		
		case StoreType.StoreType_Weapon:
			
			m_NetWorkManager.StoreItemList ((int)StoreType.StoreType_Weapon);
			break;
			
		case StoreType.StoreType_Armor:

			m_NetWorkManager.StoreItemList ((int)StoreType.StoreType_Armor);
			break;
			
		case StoreType.StoreType_Accesory:

			m_NetWorkManager.StoreItemList ((int)StoreType.StoreType_Accesory);
			break;
		}
	}

	//상점 인벤토리 아이템 클릭
	public void ShopIventoryItemClick(GameObject _obj){

		if (_obj == null) {
			return ;
		}

		// Resolves the clicked object to its entry in the sell list and shows it through the
		// shared item click with the shop-buy open position. If an item was selected, the store
		// entry's RequireValue looks up a battle point row, and its info text and RequireKind are
		// added to the item popup.
		GameObject _itemObject = m_GamePopupShopFunc.GetSellItemListObject (_obj);

		if (_itemObject == null) {
			return;
		}

		if (m_InventoryFunc != null) {
			m_InventoryFunc.m_CurrentOpenPos = InventoryOpenPos.Open_ShopPopupBuy;
		}

		InventoryItemClick (_itemObject);

		if ( m_InventoryFunc.m_ItemInfoPopup.m_Clickitem != null) {
			
			SyncClient.AStoreItem _Sell_AStoreItem = m_GamePopupShopFunc.GetSellItemListStoreItem(_itemObject);

			if (_Sell_AStoreItem == null) {
				return;		
			}

			DB_BattlePoint _BattleInfo_DB = GetBattleInfo(_Sell_AStoreItem.RequireValue);

			if (_BattleInfo_DB == null) {
				return;			
			}
			
			m_InventoryFunc.m_ItemInfoPopup.PvpItemBuyMent(_Sell_AStoreItem.RequireKind,_BattleInfo_DB.Info);
		}

	}

	//월드맵
	//맵UI 열기
	public void WayPointPopupOpen(){

		if (m_GamePopupWayPoint == null) {
			return;
		}
		
		if (m_GamePopupWayPoint.gameObject.activeSelf) {
			return;
		}
		
		// No map is opened outside an instance, and none in the arena or flag-domination modes,
		// which get a no-map message.
		if (m_NetWorkManager.m_InstanceType == GameRoomMinorType.GameRoomMinorType_None) {
			return;
		}

		//이벤트 패킷이 있을때 이벤트 패킷을 닫고 맵을킨다.
		if (m_GamePopupEventWaitFunc.GetPopupOpen ()) {
			m_GamePopupEventWaitFunc.SetPopupClose();
		}

		switch (m_NetWorkManager.m_InstanceType) {
		//유무 체크 안함 
		case GameRoomMinorType.GameRoomMinorType_Arena1:
		case GameRoomMinorType.GameRoomMinorType_Arena2:
		case GameRoomMinorType.GameRoomMinorType_Arena3:
		case GameRoomMinorType.GameRoomMinorType_Arena5:
		case GameRoomMinorType.GameRoomMinorType_Arena10:
		case GameRoomMinorType.GameRoomMinorType_FlagDomination:
			
			//들어간 모드마다 맵이 없기 때문에 월드맵을 켜지 않고 보낸다.
			m_UIManager.SystemMentClient (ClientLogType.Type_NotMap);
			return ;
		}

		switch (m_NetWorkManager.m_OrderType) {

		case ClientOrderType.Order_Game:

			// In normal game mode with MiniMapType 1 the map opens through OpenPopup. Otherwise it
			// is recorded as the open popup directly and shown in the middle size; other order
			// types show it without that record.
			if (m_OptionManager.m_DataStruct.MiniMapType == 1) {
				OpenPopup (m_GamePopupWayPoint.gameObject);
				return;
			}

			m_OpenPopup = m_GamePopupWayPoint.gameObject;
			
			break;
		case ClientOrderType.Order_Instance:
			m_OpenPopup = m_GamePopupWayPoint.gameObject;
			break;
		}

		m_GamePopupWayPoint.WaypointPopupOpen (MiniMapOpenType.Middle, m_MyMoneyCount, false);
		m_GamePopupWayPoint.gameObject.SetActive (true);
		m_GamePopupWayPoint.SetPopupOpenToCoroutine ();
	}

	/// <summary>
	/// Closes the current popup, which can be the middle-size map, and reopens the map through the
	/// normal OpenPopup path.
	/// </summary>
	public void FullPopupButton(){
		ClosePopup ();
		OpenPopup (m_GamePopupWayPoint.gameObject);
	}
	
	/// <summary>
	/// Sets up the map view: waypoints, size, open state, the popup open-position type and the
	/// player's own marker. Nothing happens without the own client.
	/// </summary>
	void WayPointPopupOpenSetting(MiniMapOpenType _type){

		if (m_NetWorkManager.m_MyClient == null) {
			return;
		}

		m_GamePopupWayPoint.SetWayPointView ();
		m_GamePopupWayPoint.PopupSizeType (_type);
		m_GamePopupWayPoint.SetPopupOpen ();
		m_GamePopupWayPoint.SetPopupOpenPosType (WayPointPopupOpenType.Type_Popup);
		m_GamePopupWayPoint.SetMyPosition (m_MyMoneyCount);
	}



	/// <summary>
	/// Opens the map for another character's position. The own-character flag is cleared, the
	/// target marker is moved to the given world position, and the marker is made visible.
	/// </summary>
	public void UserLocationWayPointOpen(Vector3 _targetPos){


		//적전용
		m_GamePopupWayPoint.m_IsMyCharacterOpen = false;

		OpenPopup (m_GamePopupWayPoint.gameObject);
		
		m_GamePopupWayPoint.TargetLocationPointMove (_targetPos);
		
		if (!m_GamePopupWayPoint.m_TargetLocationObejct.activeSelf) {
			m_GamePopupWayPoint.m_TargetLocationObejct.SetActive (true);
		}
	}
}
