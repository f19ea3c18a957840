/*
 * Data record whose Clone copies each scalar field and builds a new Description dictionary with
 * the same keys and values. Adding or removing entries on the copy leaves the source dictionary
 * unchanged.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class DB_Catalog_Parchment : ICloneable
{
	public int Idx; //연출 인덱스
	public int Updated; // 업데이트 횟수;

	public int SkipKind; //스킵 여부;
	public float AutoSkipTime = 0; // 자동 스킵 시간
	public string ResourceName; // 리소스 명

	public int BackGroundEvent;
	public int TextBaseFontSize;
	public Dictionary<int , CatalogDescription> Description; //설명 문구

	public object Clone()
	{
		DB_Catalog_Parchment _OBJ = new DB_Catalog_Parchment();
		
		_OBJ.Idx = Idx;
		_OBJ.Updated = Updated;
		_OBJ.SkipKind = SkipKind;
		_OBJ.AutoSkipTime = AutoSkipTime;
		_OBJ.ResourceName = ResourceName;
		_OBJ.BackGroundEvent = BackGroundEvent;
		_OBJ.TextBaseFontSize = TextBaseFontSize;
		_OBJ.Description = new Dictionary<int, CatalogDescription> ();
		// Description must be non-null; iterating a null dictionary throws NullReferenceException.
		foreach(KeyValuePair<int,CatalogDescription> data in Description)
		{
			_OBJ.Description.Add(data.Key , data.Value);
		}
		return _OBJ;
	}
}
