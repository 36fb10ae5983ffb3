/*
 * Fills a character card panel from a table row: portrait and its shadow, split name, capability
 * icon and type, star grade, and a bar sprite chosen by grade.
 */
using noblesse;
using UnityEngine;

public class GachaInfoChar : GachaInfoBase
{
    private UITexture m_texChar;
    private UITexture m_texCharShadow;

    private UILabel m_lbType;
    private UISprite m_spType;

    public void Init()
    {
        // Runs the base lookups first so the shared labels and star display exist before SetData
        // uses them.
        base.Init();

        m_texChar = transform.FindChild("TextureChar").GetComponent<UITexture>();
        m_texCharShadow = transform.FindChild("TextureCharShadow").GetComponent<UITexture>();
        m_lbType = transform.FindChild("LabelType").GetComponent<UILabel>();
        m_spType = transform.FindChild("SpriteType").GetComponent<UISprite>();
    }

    public void SetData(NobTableData.CharTableData data)
    {
        Object resData = ResourcesLoader.Load("UITexture/Character/" + data.basePath);
        m_texChar.mainTexture = null;
        m_texCharShadow.mainTexture = null;

        m_texChar.mainTexture = resData as Texture2D;
        m_texCharShadow.mainTexture = m_texChar.mainTexture;

        string charName = data.name;
        // Splits at the last space: a name like "Blue Night Hunter" puts "Blue Night" in the
        // description and "Hunter" in the name label. With no space, the description is empty.
        int nameStartIndex = charName.LastIndexOf(" ");

        if (nameStartIndex < 0)
        {
            m_lbDesc.text = string.Empty;
            m_lbName.text = charName;
        }
        else
        {
            m_lbDesc.text = charName.Substring(0, nameStartIndex);

            string convertedName = charName.Substring(nameStartIndex + 1, charName.Length - (nameStartIndex + 1));
            m_lbName.text = convertedName;
        }

        m_spType.spriteName = Util.GetCharacterCapaIconName(data);
        m_spType.color = Util.GetCharacterCapaBackgroundColor(data);
        m_lbType.text = Util.GetCharacterCapaToName(data);

        SetStar(data.value, data.wakenType);

        // Values below 5 get the silver bar; 5 and above get gold.
        string spriteName = data.value < 5 ? "Nobless_Silver_Bar" : "Nobless_Gold_Bar";
        GetComponent<UISprite>().spriteName = spriteName;
    }
}
