/*
 * Keeps a flat shadow quad under a character. The quad is created on first use, parented to the
 * character, and follows the body bone's horizontal position while staying at the root's height.
 * SetChildShadow must run first: it records the radius and the forced flag and then applies the
 * current graphics quality. High or mid quality, or the forced flag, shows the shadow, and low
 * quality hides it. CopyComponent copies a component's public instance fields and writable public
 * properties onto another object through reflection.
 */
using UnityEngine;


// 캐릭터별 그림자
public class CharacterShadow : MonoBehaviour {
    Transform m_transform;
    Transform m_characterBody;
    bool m_isForced;

    float m_height;
    float m_charRadius;

    GameObject m_shadowPlane;

    public void SetChildShadow(float charRadius, bool isFroced) {
        m_transform = transform;
        m_height = m_transform.position.y;
        m_charRadius = charRadius;
        m_isForced = isFroced;

        // The shadow follows the "Bip001" body bone, and falls back to the root when that bone is
        // absent.
        m_characterBody = m_transform.FindChild("Bip001");

        if (null == m_characterBody) {
            m_characterBody = m_transform;            
        }

        SetQuality(Singleton<OptionManager>.Instance.GetValue<OptionManager.GraphicQuality>(OptionManager.Group.GraphicQuality));
    }

    public void Update() {
        if (null != m_shadowPlane && m_shadowPlane.activeSelf) {
            // Only x and z follow the body, so the shadow stays on the ground while the body bone
            // moves. It is repositioned only while visible.
            m_shadowPlane.transform.position = new Vector3(m_characterBody.position.x, m_transform.position.y, m_characterBody.position.z);
        }
    }

    void OnDestroy() {
        m_shadowPlane = null;
    }

    public void SetActiveLowQualityShadow(bool b) {
        // The quad is created even by a call that hides it, and later calls only toggle it. The
        // -90 degree x rotation lays it flat, the scale is 3.5 times the radius (radius 0.4 gives
        // 1.4), and the copied layer lets the same cameras render it.
        if(null == m_shadowPlane) {
            m_shadowPlane = ResourcesLoader.InstantiateAndReAssignShader("Others/CharacterShadow");
            m_shadowPlane.transform.parent = m_transform;
            m_shadowPlane.transform.localPosition = Vector3.zero;
            m_shadowPlane.transform.localRotation = Quaternion.Euler(-90f, 0f, 0f);
            float scale = m_charRadius * 3.5f;
            m_shadowPlane.transform.localScale = new Vector3(scale, scale, 1f);
            m_shadowPlane.layer = m_transform.gameObject.layer;
        }

        m_shadowPlane.SetActive(b);
    }

    public void SetQuality(OptionManager.GraphicQuality quality) {
        if (m_isForced || quality.Equals(OptionManager.GraphicQuality.high) ||
            quality.Equals(OptionManager.GraphicQuality.mid)) {
            SetActiveLowQualityShadow(true);
        }
        else {
            HideShadow();
        }        
    }

    public void HideShadow() {
        SetActiveLowQualityShadow(false);
    }

    /// <summary>
    /// Adds the component when the target lacks one. Static fields are skipped, as are the name,
    /// material and material-array properties. A property whose getter or setter throws is skipped
    /// and the loop carries on with the rest.
    /// </summary>
    T CopyComponent<T>(T originComponent, GameObject targetObject) where T : Component {
        System.Type type = originComponent.GetType();

        T destComponent = targetObject.GetComponent(type) as T;
        if (null == destComponent) {
            destComponent = targetObject.AddComponent(type) as T;
        }

        System.Reflection.FieldInfo[] fields = type.GetFields();
        foreach (System.Reflection.FieldInfo field in fields) {
            if (field.IsStatic) {
                continue;
            }
            
            field.SetValue(destComponent, field.GetValue(originComponent));
        }

        
        System.Reflection.PropertyInfo[] propInfo = type.GetProperties();
        foreach (System.Reflection.PropertyInfo prop in propInfo) {
            
            if (!prop.CanWrite || !prop.CanWrite) {
                continue;
            }
            
            if (prop.Name == "name" || prop.Name == "material" || prop.Name == "materials") {
                continue;
            }
            
            try {
                prop.SetValue(destComponent, prop.GetValue(originComponent, null), null);
            } catch (System.Exception ex) {
            }
            
        }
        
        return (T)destComponent;
    }
}
