/*
 * Shows a list entry's name through ExtensionTools.MyLanguageString and toggles its click
 * highlight.
 */
using UnityEngine;

public class PopupLibraryListFunc : MonoBehaviour 
{			
	public UILabel				m_NameLabel;
	public GameObject			m_ClickImage;
	
	public void SetLibraryData( string _name )
	{
		if( m_NameLabel == null )
			return;
		m_NameLabel.text = ExtensionTools.MyLanguageString( _name );
	}
	
	public void ClickOnoff( bool _isbool )
	{
		m_ClickImage.SetActive( _isbool );
	}
}
