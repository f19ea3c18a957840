using UnityEngine;


public struct DrapItem
{
    public Vector3 StartPos;    //시작 위치
    /// <summary>
    /// Both GameObject fields are null in a default struct.
    /// </summary>
    public GameObject ThisObject;   //드래그 대상인 오브젝트
    public GameObject TargerObject; //드랍 될 대상인 오브젝트
    public GameItemDrapTest ObjectFunc; //실행시킬 기능
    public GameObject UILabelObject;    //시작되었을때 출력할 오브젝트 (Label, UI, Text)
    public Camera UICameraInfo;   //UI 전담 카메라 (지정된 오브젝트는 이 카메라에서만 계산)
}
