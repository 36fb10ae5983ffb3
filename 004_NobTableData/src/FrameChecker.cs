/*
 * Shows a frames-per-second label. Update counts frames, and once a real-time second has passed it
 * writes the count and the current timeScale into m_fps, which OnGUI draws on each GUI pass.
 */
using UnityEngine;

public class FrameChecker : MonoBehaviour
{
	int m_nowFrame;
	float m_lastCheckTime;
	
	GUIStyle m_style;
	Rect m_rc;
	string m_fps = string.Empty;
	
	void Awake()
	{
		m_style = new GUIStyle();
		m_style.fontSize = 30;
		m_style.normal.textColor = Color.white;

		// Centers a 100-wide box near the top of the screen; on a 1280-wide screen x is (1280 -
		// 100) / 2 = 590.
		m_rc = new Rect((Screen.width-100f)/2f, 20, 100, 100);
	}
	
	void Update()
	{
	    m_nowFrame++;
	    
	    if(m_lastCheckTime <= 0)
	    {
	        m_lastCheckTime = Time.realtimeSinceStartup;
	    }
	    else 
	    {
	        if(Time.realtimeSinceStartup - m_lastCheckTime >= 1)
	        {
				m_fps = Util.CombineString("FPS : " , m_nowFrame.ToString() , "(" , Time.timeScale.ToString("N2") , ")" );
				
	            m_lastCheckTime = Time.realtimeSinceStartup;
				m_nowFrame  = 0;
	        }
	    }
	}
	
	void OnGUI()
	{
		GUI.Label(m_rc, m_fps, m_style);
	}
}
