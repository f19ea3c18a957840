/*
 * Saves and loads local player data as BinaryFormatter files, one file per kind of data: settings,
 * user info, per-character data, the character list, message macros and chat setup. Each Write
 * method overwrites its file. Each Read method deserializes the file if it exists; otherwise it
 * fills the passed-in object with defaults, writes it out, and returns it, so the first read
 * always leaves a file on disk. Every path comes from pathForDocumentsFile, which picks a
 * platform-specific folder.
 */
using UnityEngine;
using System;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary; // BinaryFormatter


public class GameData  {
	private const int C1 = 65481;
	private const int C2 = 31548;
	int m_key;

	private String Decrypt(String _data) 
	{
		String result = null;

		return result;
	}

	private  String Encrypt(String _data)
	{
		String result = null;
		
		return result;
	}

	private String StructToString(object ob)
	{
		Int32 size = Marshal.SizeOf(ob);
		
		// The unmanaged buffer is sized to the struct's marshalled layout. The struct is copied
		// into it, and the bytes are copied back into a managed array before the buffer is freed.
		IntPtr p = Marshal.AllocHGlobal(size);
		Marshal.StructureToPtr(ob,p,false);
		byte[] buff = new byte[size];
		Marshal.Copy(p,buff,0,size);
		Marshal.FreeHGlobal(p);
		
		return Encoding.UTF8.GetString(buff);
	}

	private System.Object StringToStruct(string data,Type type)
	{
		byte[] buff = Encoding.UTF8.GetBytes(data);
		
		IntPtr p = Marshal.AllocHGlobal(buff.Length);
		Marshal.Copy(buff,0,p,buff.Length);
		
		System.Object ob = (System.Object)Marshal.PtrToStructure(p,type);
		Marshal.FreeHGlobal(p);
		
		return ob;
	}

	public SystemEmailInfo GetUserInfoFile(SystemEmailInfo _data, string _fileName )
	{
		string tempFilePath = pathForDocumentsFile(_fileName);
		if(File.Exists(tempFilePath))
		{
			FileStream file = new FileStream(tempFilePath, FileMode.Open, FileAccess.Read);
			BinaryFormatter bf = new BinaryFormatter();
			// Deserialize replaces the caller's object. The default branch below instead writes
			// into the object that was passed in.
			_data = (SystemEmailInfo)bf.Deserialize(file); 
			file.Close();
		}
		else
		{
			_data.Email = string.Empty;
			_data.ID = string.Empty;
			SetUserInfo(_data,_fileName);
		}
		
		return _data;
	}
	
	public void SetUserInfo(SystemEmailInfo str,string _fileName )
	{
		string tempFilePath = pathForDocumentsFile(_fileName);
		FileStream file = new FileStream(tempFilePath, FileMode.Create, FileAccess.Write); 
		
		BinaryFormatter bf = new BinaryFormatter();
		bf.Serialize(file, str); 
		file.Close();
	}
	
	//설정창 저장
	public  void writeStringToFile(SystemData str, string filename) 
	{
		
		string path = pathForDocumentsFile(filename);
		FileStream file = new FileStream(path, FileMode.Create, FileAccess.Write); 
		
		BinaryFormatter bf = new BinaryFormatter();
		bf.Serialize(file, str); 
		file.Close();
	}
	
	public  object readStringFromFile(SystemData Data, string filename)
	{
		string path = pathForDocumentsFile(filename);
		
		if(File.Exists(path))
		{
			FileStream file = new FileStream(path,FileMode.Open, FileAccess.Read); 
			BinaryFormatter bf = new BinaryFormatter();
			try
			{
				// A file that fails to deserialize or cast is closed before being rewritten,
				// because FileMode.Create on the same path can fail while the read handle is still
				// open.
				object obj = bf.Deserialize(file); 
				Data = (SystemData)obj;
				file.Close();
			}
			catch(Exception e)
			{
				file.Close();
				Data.Reset();
				writeStringToFile(Data,filename);
			}

		}
		else
		{
			Data.Reset();
			writeStringToFile(Data, filename);
		}
		return Data;
	}

	//캐릭터 정보 저장
	public void WriteCharactersData(CharactersData str, string _filename)
	{
		string path = pathForDocumentsFile(_filename);
		FileStream file = new FileStream(path, FileMode.Create, FileAccess.Write); 
		
		BinaryFormatter bf = new BinaryFormatter();
		bf.Serialize(file, str); 
		file.Close();
	}

	public  object ReadCharactersData(CharactersData _Data, int _hashCode, string _filename)
	{
		// The character hash code is prefixed to the file name, so each character gets its own
		// file. The default branch passes the same combined name to WriteCharactersData, which
		// uses its name as given.
		string path = pathForDocumentsFile(_hashCode + _filename);
		if(File.Exists(path))
		{
			FileStream file = new FileStream(path,FileMode.Open, FileAccess.Read); 
			BinaryFormatter bf = new BinaryFormatter();
			
			_Data = (CharactersData)bf.Deserialize(file); 
			file.Close();
		}
		else
		{
			//일단 0개만 들어간상태로
			_Data.CharacterHashCode = _hashCode;
			_Data.Keyboard1 = 0;
			_Data.Keyboard2 = 0;
			_Data.Keyboard3 = 0;
			_Data.Keyboard4 = 0;
			_Data.Keyboard5 = 0;
			_Data.Keyboard6 = 0;
			_Data.Keyboard7 = 0;
			_Data.Keyboard8 = 0;
			_Data.TutorialEvent = 0;
			//맵
			_Data.CharacterMapInfo = null;
			//장비
			_Data.LastChangeEquipSet = 1;
			_Data.EquipASet = null;
			_Data.EquipBSet = null;

			WriteCharactersData(_Data, _hashCode + _filename);
		}
		return _Data;
	}

	//캐릭터 리스트 저장
	public void WriteCharacterListData(CharactersDataList str, string _filename)
	{
		string path = pathForDocumentsFile(_filename);
		// Unlike the other writers, this one opens the file with FileShare.ReadWrite, so other
		// handles may read or write it while it is being serialized.
		FileStream file = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.ReadWrite); 
		
		BinaryFormatter bf = new BinaryFormatter();
		bf.Serialize(file, str); 
		file.Close();
	}

	public  object ReadCharactersListData(CharactersDataList _Data, string _filename)
	{
		string path = pathForDocumentsFile(_filename);
		if(File.Exists(path))
		{
			FileStream file = new FileStream(path, FileMode.Open, FileAccess.Read); 
			BinaryFormatter bf = new BinaryFormatter();		
			_Data = (CharactersDataList)bf.Deserialize(file); 
			file.Close();
		}
		else
		{
			//일단 0개만 들어간상태로
			_Data.CharacterDataList = new System.Collections.Generic.List<CharactersData>();
			WriteCharacterListData(_Data, _filename);
		}
		return _Data;
	}

	//유저매크로 저장
	public void WriteMessageMacroDData(System.Collections.Generic.List<string> _Data, string _filename)
	{
		string path = pathForDocumentsFile(_filename);
		FileStream file = new FileStream(path, FileMode.Create, FileAccess.Write); 
		
		BinaryFormatter bf = new BinaryFormatter();
		bf.Serialize(file, _Data); 
		file.Close();
	}

	public  object ReadMessageMacroData(System.Collections.Generic.List<string> _Data, string _filename)
	{
		string path = pathForDocumentsFile(_filename);
		if(File.Exists(path))
		{
			FileStream file = new FileStream(path, FileMode.Open, FileAccess.Read); 
			BinaryFormatter bf = new BinaryFormatter();		
			_Data = (System.Collections.Generic.List<string>)bf.Deserialize(file); 
			file.Close();
		}
		else
		{
			// The defaults are appended to the caller's list, so a list that already has items
			// ends up with them plus 30 empty strings.
			for(int i = 0 ; i < 30 ; ++i)
			{
				string temp = string.Empty;
				_Data.Add(temp);
			}
			WriteMessageMacroDData(_Data, _filename);
		}
		return _Data;
	}
	
	//채팅세팅 저장
	public void WriteMessageChatSetupData(System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<int>> _Data, string _filename)
	{
		string path = pathForDocumentsFile(_filename);
		FileStream file = new FileStream(path, FileMode.Create, FileAccess.Write); 
		
		BinaryFormatter bf = new BinaryFormatter();
		bf.Serialize(file, _Data); 
		file.Close();
	}
	
	public  object ReadMessageChatSetupData(System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<int>> _Data, string _filename)
	{
		string path = pathForDocumentsFile(_filename);
		if(File.Exists(path))
		{
			FileStream file = new FileStream(path, FileMode.Open, FileAccess.Read); 
			BinaryFormatter bf = new BinaryFormatter();		
			_Data = (System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<int>>)bf.Deserialize(file); 
			file.Close();
		}
		else
		{
			System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<int>> tempdic = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<int>>();
			// The loop casts the numbers 0 through 7 to ChatType. Only the five types the switch
			// lists add an entry, and they use the fixed keys 1, 2, 3, 4 and 7, whatever the
			// enum's numeric values are.
			for(int i = 0 ; i < 8 ; ++i)
			{
				switch((SyncClient.ChatType)i)
				{
					case SyncClient.ChatType.ChatType_Normal:
					tempdic.Add(1, TypeToChatSetup(SyncClient.ChatType.ChatType_Normal));
					break;
					case SyncClient.ChatType.ChatType_Wisper:
					tempdic.Add(2, TypeToChatSetup(SyncClient.ChatType.ChatType_Wisper));
					break;
					case SyncClient.ChatType.ChatType_Party:
					tempdic.Add(3, TypeToChatSetup(SyncClient.ChatType.ChatType_Party));
					break;
					case SyncClient.ChatType.ChatType_Guild:
					tempdic.Add(4, TypeToChatSetup(SyncClient.ChatType.ChatType_Guild));
					break;
					case SyncClient.ChatType.ChatType_All:
					tempdic.Add(7, TypeToChatSetup(SyncClient.ChatType.ChatType_All));
					break;
				}

			}

			_Data = tempdic;

			WriteMessageChatSetupData(_Data, _filename);
		}
		return _Data;
	}

	private System.Collections.Generic.List<int> TypeToChatSetup(SyncClient.ChatType _type)
	{
		System.Collections.Generic.List<int> tempList = new System.Collections.Generic.List<int>();
		int[] setList = null;
		// Each list has one flag per listed type, in the order Normal, Wisper, Party, Guild, All.
		// Only the given type's own slot is set to 1.
		switch(_type)
		{
			case SyncClient.ChatType.ChatType_Normal:
			setList =  new int[]{1, 0, 0, 0, 0};
			break;
			case SyncClient.ChatType.ChatType_Wisper:
			setList =  new int[]{0, 1, 0, 0, 0};
			break;
			case SyncClient.ChatType.ChatType_Party:
			setList =  new int[]{0, 0, 1, 0, 0};
			break;
			case SyncClient.ChatType.ChatType_Guild:
			setList =  new int[]{0, 0, 0, 1, 0};
			break;
			case SyncClient.ChatType.ChatType_All:
			setList =  new int[]{0, 0, 0, 0, 1};
			break;
		}

		for(int i = 0 ; i < setList.Length ; ++i)
		{
			tempList.Add(setList[i]);
		}
		return tempList;
	}

	public string pathForDocumentsFile(string filename) 
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer) 
		{
			// On iOS, the last five characters of dataPath are cut off, then the last path segment
			// is dropped, and "Documents" is added. For example, "/x/y/App.app/Data" becomes
			// "/x/y/App.app", then "/x/y", then "/x/y/Documents/file".
			String path = Application.dataPath.Substring(0, Application.dataPath.Length - 5);
			path = path.Substring(0, path.LastIndexOf('/'));
			return Path.Combine(Path.Combine(path, "Documents"), filename);
		}
		else if (Application.platform == RuntimePlatform.Android) 
		{
			String path = Application.persistentDataPath;
			// On Android, the file goes in the parent folder of persistentDataPath.
			path = path.Substring(0, path.LastIndexOf('/'));
			return Path.Combine(path, filename);
		}
		else
		{
			 string path = Application.dataPath;
			 // On other platforms, it goes in the parent of dataPath. In the editor, that is the
			 // project folder that holds Assets.
			 path = path.Substring(0, path.LastIndexOf('/'));
			 return Path.Combine(path, filename);
		}
	}
}
