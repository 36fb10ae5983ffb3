/*
 * Links this object's UIParticle to a sprite from PopupGacha's shared lookup. backName, when set
 * and found, becomes the back widget; otherwise frontName, if found, becomes the front widget, so
 * at most one is assigned.
 */
using UnityEngine;

public class GachaRendererInitalizer : MonoBehaviour
{
    public string backName;
    public string frontName;

    public void Init()
    {
        if (string.IsNullOrEmpty(backName) == false && PopupGacha.instance.m_UIparticleRefSprite.ContainsKey(backName))
        {
            GetComponent<UIParticle>().BackWidget = PopupGacha.instance.m_UIparticleRefSprite[backName];
        }
        else if (string.IsNullOrEmpty(frontName) == false && PopupGacha.instance.m_UIparticleRefSprite.ContainsKey(frontName))
        {
            GetComponent<UIParticle>().FrontWidget = PopupGacha.instance.m_UIparticleRefSprite[frontName];
        }
    }
}
