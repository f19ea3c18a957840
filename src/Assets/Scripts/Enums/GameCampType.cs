// 진영 변경 선택은 CampType 그대로 (CampChangeItemBuyFunc.m_CurrentClickCamp)
global using GameCampType = CampType;
