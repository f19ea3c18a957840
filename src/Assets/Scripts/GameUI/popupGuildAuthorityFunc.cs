/*
 * Empty MonoBehaviour; its Start and Update do nothing.
 */
using UnityEngine;

public class popupGuildAuthorityFunc : MonoBehaviour {
	void Start () {	
	}
	
	void Update () {
		
	}
}
