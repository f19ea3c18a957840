/*
 * Data record whose Clone returns a new DB_Catalog with copied integers and its own ScreenList
 * array, so later edits to either array stay separate.
 */
using System;
using UnityEngine;

public class DB_Catalog : ICloneable
{
	public int Idx; //우편 인덱스
	public int Updated; // 업데이트 횟수;
	
	public int TaskKind; //우편 종류

	public int[] ScreenList; //연출 리스트
	
	public object Clone()
	{
		DB_Catalog _OBJ = new DB_Catalog();
		
		_OBJ.Idx = Idx;
		_OBJ.Updated = Updated;
		_OBJ.TaskKind = TaskKind;
		// ScreenList must be non-null here, or reading Length throws.
		_OBJ.ScreenList = new int[ScreenList.Length];
		for(int i=0; i<ScreenList.Length; ++i)
		{
			_OBJ.ScreenList[i] = ScreenList[i];
		}
		return _OBJ;
	}
}
