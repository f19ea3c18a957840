/*
 * Keeps one avatar GameObject per avatar type, keyed by a type derived from a race and gender
 * code. SetAvatarObject registers an avatar, and GetAvatar looks it up by the same race and
 * gender. SetAvatarActive deactivates every registered avatar. DeleteAvatarList destroys them and
 * empties the map so a new set can be registered.
 */
using UnityEngine;
using System.Collections.Generic;

public class MainCharacterPoll : MonoBehaviour 
{
	private Dictionary<AvatarType, GameObject> m_AvatarList = new Dictionary<AvatarType, GameObject>();

//==========================================================================
//	
	public AvatarType GetAvatarType(int _race, int _gender)
	{
		// Type_None is returned for any race outside the three handled cases.
		AvatarType type = AvatarType.Type_None;
	
		switch((Race)_race)
		{
		case Race.Race_Haroo:
			// Only Gender_Birr selects the Birr variant, and any other gender value falls to the
			// Female type. For example, race Turk with gender 5 yields Type_TurkFemale.
			if(_gender == (int)Gender.Gender_Birr)
			{
				type = AvatarType.Type_HarooBirr;
			}
			else
			{
				type = AvatarType.Type_HarooFemale;
			}
			break;
			
		case Race.Race_Turk:
			if(_gender == (int)Gender.Gender_Birr)
			{
				type = AvatarType.Type_TurkBirr;
			}
			else
			{
				type = AvatarType.Type_TurkFemale;
			}
			break;
		case Race.Race_Human:
			if(_gender == (int)Gender.Gender_Birr)
			{
				type = AvatarType.Type_HumanBirr;
			}
			else
			{
				type = AvatarType.Type_HumanFemale;
			}
			break;
		}
		
		return type;
	}

//==========================================================================
//	
	public void SetAvatarObject(int _race, int _gender, GameObject _avatar)
	{
		AvatarType type = GetAvatarType(_race, _gender);

		// The first avatar registered for a type is kept, and later ones for the same type are
		// ignored rather than replacing it.
		if(m_AvatarList.ContainsKey(type))
		{
			return ;
		}

		m_AvatarList.Add(type , _avatar);
	}

//==========================================================================
//	
	public GameObject GetAvatar(int _race, int _gender)
	{
		if(m_AvatarList.Count == 0)
		{
			return null;
		}

		AvatarType type = GetAvatarType(_race, _gender);

		foreach(KeyValuePair<AvatarType , GameObject> pair in m_AvatarList)
		{
			if(type == pair.Key)
			{
				return pair.Value;
			}
		}

		return null;
	}

//==========================================================================
	public void SetAvatarActive()
	{
		if(m_AvatarList.Count == 0)
		{
			return;
		}

		foreach(KeyValuePair<AvatarType , GameObject> pair in m_AvatarList)
		{
			if(pair.Value.activeSelf)
			{
				pair.Value.SetActive(false);
			}
		}
	}

//==========================================================================
	public void DeleteAvatarList()
	{
		if(m_AvatarList.Count == 0)
		{
			return ;
		}

		foreach(KeyValuePair<AvatarType , GameObject> pair in m_AvatarList)
		{
			if(pair.Value != null)
			{
				Destroy(pair.Value);
			}
		}

		// Clearing after destroying lets SetAvatarObject register fresh avatars for the same
		// types.
		m_AvatarList.Clear();
	}
}
