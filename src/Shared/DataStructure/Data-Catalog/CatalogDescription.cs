using UnityEngine;

// 카탈로그(연출) 설명 한 줄 : DB_Catalog_Parchment.Description 의 값
public class CatalogDescription
{
	public int EventKind;
	public string[] Description;	// 한 장면에 차례로 나오는 문구
	public Vector3 Color;			// r, g, b (0~1)
	public int PlusMinusSize;
	public float EventTime;
	public float MaintainTime;
}
