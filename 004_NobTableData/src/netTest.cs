/*
 * Debug GUI that draws one button whose click does nothing.
 */
using UnityEngine;


public class netTest : MonoBehaviour
{
	public netTest()
	{
	}
	
	void OnGUI()
	{
		int tempX = 0;
		int tempY = 0;
		if( GUI.Button( new Rect(tempX, ++tempY*50, 200, 50), "connect" ))
		{
			
		}
	}
	
}
