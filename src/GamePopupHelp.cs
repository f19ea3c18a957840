/*
 * Runs a tabbed help popup: choosing a tab highlights it, sets a heading and fills a text label
 * with every help entry of the matching category from the game data. Tab index i maps to category
 * value i + 1, and the grid and scroll view are repositioned after the text changes.
 */
using System.Collections.Generic;
using UnityEngine;

public class GamePopupHelp : MonoBehaviour {

	public NetworkManager m_NetworkManager;
	public List<GameObject> m_HelpList;
	public List<UILabel> m_HelpListLabel;
	public HelpType m_CurrentHelpType = HelpType.Type_Control;
	public UILabel m_TextLabel;
	public UILabel m_MainTextLabel;
	public UIScrollView m_ScrollView;
	public UIGrid m_Grid;
	
	
	// Use this for initialization
	public void SetPopupInit() {
		// Opens the tab at index 2 (category value 3), so the list needs at least three entries.
		ListButton(m_HelpList[2]);
	}
	
	public void ListButton(GameObject _obj) {
		if(_obj == null) {
			return;
		}
		
		// m_HelpListLabel is indexed in step with m_HelpList, so it must be at least as long.
		for(int i = 0; i < m_HelpList.Count; i ++) {
			m_HelpList[i].SetActive(false);
			// Every tab is deactivated and dimmed first; if _obj is not in the list, all tabs end
			// up off and the texts stay unchanged.
			m_HelpListLabel[i].color = new Color(0.749f, 0.7098f, 0.6039f);
			if(m_HelpList[i] == _obj)
			{
				m_HelpList[i].SetActive(true);
				m_HelpListLabel[i].color = Color.white;
				// Index 0 gives category 1, so the list order must follow the enum order.
				MainText((HelpType)(i + 1));
				TypeToInfo((HelpType)(i + 1));
			}
		}
	}
	
	private void TypeToInfo(HelpType _type) {
		List<string> TempVt = new List<string>();
		foreach(KeyValuePair<int, DB_HELP_MENT> item in m_NetworkManager.m_GameData.m_HelpMent) {
			
			if(item.Value == null) {
				continue;
			}
			
			if(item.Value.MentType != (int)_type) {
				continue;
			}
			TempVt.Add(ExtensionTools.MyLanguageString(item.Value.m_Info));
		}
		// With no matching entries, the text is cleared and Reposition is skipped.
		if(TempVt.Count == 0) {
			m_TextLabel.text = string.Empty;
			return;
		}
		
		string Temp = string.Empty;
		for(int i = 0; i < TempVt.Count; i ++) {
			// Two entries "A" and "B" give "A\nB\n", with a trailing newline.
			Temp += TempVt[i] + "\n";
		}
		m_TextLabel.text = Temp;
		Reposition();
	}
	public void Reposition() {
		m_Grid.Reposition();
		m_ScrollView.ResetPosition();
	}
	
	void MainText(HelpType _type) {
		string strtemp = string.Empty;
		switch(_type) {
			case HelpType.Type_Notice:
				strtemp = ExtensionTools.MyLanguageString("&1공지사항&&2Notice&");
				break;
			case HelpType.Type_LatestPatchNote:
				strtemp = ExtensionTools.MyLanguageString("&1최근 패치노트&&2latest Patch Note&");
				break;
			case HelpType.Type_Control:
				strtemp = ExtensionTools.MyLanguageString("&1조작&&2Control&");
				break;
			case HelpType.Type_Skills:
				strtemp = ExtensionTools.MyLanguageString("&1스킬&&2Skills&");
				break;
			case HelpType.Type_Grinding:
				strtemp = ExtensionTools.MyLanguageString("&1아이템연마&&2Grinding&");
				break;
			case HelpType.Type_Stats:
				strtemp = ExtensionTools.MyLanguageString("&1아이템 옵션&&2Stats&");
				break;
			case HelpType.Type_JobSkills:
				strtemp = ExtensionTools.MyLanguageString("&1전문기술&&2Job Skills&");
				break;
		}
		// Any other type leaves the heading empty.
		m_MainTextLabel.text = strtemp;
	}
}
