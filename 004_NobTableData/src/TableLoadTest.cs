/*
 * Shows a single Load button in OnGUI. Pressing it creates a TableLoader and calls Load(false),
 * after which the button disappears.
 */
using UnityEngine;
using NobTableData;

public class TableLoadTest : MonoBehaviour 
{
	///////////////////////////////////////////////////////////////////////////////////////////////
	// Member
	///////////////////////////////////////////////////////////////////////////////////////////////
	TableLoader loader;   
	
	///////////////////////////////////////////////////////////////////////////////////////////////
	// Frame
	///////////////////////////////////////////////////////////////////////////////////////////////
	void Start() 
	{   
	}
	
	void Update() 
	{
	}
	
	void OnGUI()
	{
		int i = 0;
		int col = 400;
		// The loader is assigned before Load runs, so the button is hidden from the next GUI pass
		// even if Load throws.
		if( loader == null )
		{
			if( GUI.Button(new Rect(col, (++i)*50, 200, 50), "Load") )    
			{
				loader = new TableLoader();
				loader.Load(false);
			}
		}
		else
		{
			
		}
	}
}
