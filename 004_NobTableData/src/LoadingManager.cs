/*
 * Shows a loading screen while a scene loads and hides it afterwards. The screen is built once
 * from a prefab and kept across scene loads. A dark sprite with an alpha tween covers the image
 * and label while they change. Show fades to dark, fills the image and label from the table row,
 * clears the dark layer and starts the scene load. Callhide or Hide later fades back out and
 * raises OnComplete, and SetSlider moves the progress bar between those calls.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;
using System;
using NobTableData;

public class LoadingManager : Singleton<LoadingManager>
{
	const string prefabName = "UI_Root(Loading)";

	Transform m_loadingAsset;

	GameObject m_Group;
	UISprite m_Texture;
	UILabel m_lbMain;

	UISprite spDark;
    TweenAlpha tweener;

	float fadeTime = 0.5f;

	/// <summary>
	/// Alpha bounds for the dark overlay tween: min is nearly transparent, max is fully opaque.
	/// </summary>
	float min = 0.01f, max = 1f;
    
    string m_preSceneName;
    public string prevSceneName
    {
        get
        {
            return m_preSceneName;
        }
        set
        {
            m_preSceneName = value;
        }
    }
    
    UISlider m_slider;

    public System.Action OnComplete;

	/// <summary>
	/// The body runs only while no asset exists. If the prefab fails to instantiate, the fields
	/// stay null, and Show skips the visuals but still loads the scene.
	/// </summary>
	void initLoading()
	{
		if (null == m_loadingAsset)
		{
			GameObject go = ResourcesLoader.InstantiateAndReAssignShader("UI/Loading/" + prefabName);
            if (go == null) return;
			m_loadingAsset = go.transform;
			DontDestroyOnLoad(m_loadingAsset);

			m_Group = m_loadingAsset.FindChild("Camera/Loading").gameObject;
			m_Texture = m_loadingAsset.FindChild("Camera/Loading/Texture").GetComponent<UISprite>();
			m_lbMain = m_loadingAsset.FindChild("Camera/Loading/Label1").GetComponent<UILabel>();
            spDark = m_loadingAsset.FindChild("Camera/Dark").GetComponent<UISprite>();
            m_slider = m_loadingAsset.FindChild("Camera/Loading/LoadingBar").GetComponent<UISlider>();
            m_slider.foregroundWidget.GetComponent<UISprite>().atlas = Singleton<IndicatorManager>.Instance.m_atlas;
            m_slider.backgroundWidget.GetComponent<UISprite>().atlas = Singleton<IndicatorManager>.Instance.m_atlas;

            tweener = spDark.GetComponent<TweenAlpha>();
            if(null == tweener)
            {
                tweener = spDark.gameObject.AddComponent<TweenAlpha>();
            }

			tweener.from = min;
			tweener.to = max;
			tweener.duration = fadeTime;

			m_loadingAsset.position = Vector3.one * 100;

			// The root stays inactive until Show turns it on.
			m_loadingAsset.gameObject.SetActive(false);
		}
	}

    public IEnumerator Show (string sceneName, bool showLoadingImage, LoadingTableData loadingData)
	{
        // Asking for the image without table data ends the coroutine early, and no scene load
        // starts.
        if (showLoadingImage && loadingData == null) yield break;

        if (showLoadingImage) initLoading();

		if (m_Group != null && showLoadingImage)
		{
			// The image group stays hidden while the overlay fades to opaque, so the sprite and
			// label change under full dark.
			m_Group.SetActive(false);
			m_loadingAsset.gameObject.SetActive(true);
            yield return FadeIn(fadeTime);

            m_Texture.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas(loadingData.loadingAtlas);
            m_Texture.spriteName = loadingData.loadingImage;

            if(loadingData.type == 0)
            {
                NGUITools.SetActive(m_lbMain.gameObject, false);
            }
            else
            {
                // The label pivot follows the sign of posX: -200 gives Left, 0 gives Center and
                // 150 gives Right.
                if(loadingData.posX < 0)
                {
                    m_lbMain.pivot = UIWidget.Pivot.Left;
                }
                else if(loadingData.posX == 0)
                {
                    m_lbMain.pivot = UIWidget.Pivot.Center;
                }
                else
                {
                    m_lbMain.pivot = UIWidget.Pivot.Right;
                }
                m_lbMain.transform.localPosition = new Vector3(loadingData.posX, loadingData.posY, 0);
                m_lbMain.text = loadingData.loadingLabel;

                NGUITools.SetActive(m_lbMain.gameObject, true);
            }

            m_Group.SetActive(true);
            m_slider.value = 0f;
            // Clear drops the overlay to alpha 0.001, below the tween minimum, which reveals the
            // image.
            yield return Clear(0);
		}

        // This is recorded before loading, so it names the scene being left.
        prevSceneName = SceneManager.GetActiveScene().name;
        // The load runs as its own coroutine on this manager, and Show finishes without waiting
        // for it.
        StartCoroutine(ResourcesLoader.LoadScene(sceneName, true));
	}

    public void Callhide()
    {
        if(m_Texture)
        {
            m_Texture.atlas = null;
            m_Texture.spriteName = string.Empty;
        }
        StartCoroutine(Hide());
    }

    public IEnumerator Hide ()
	{
		// Pause makes the overlay opaque at once before the group is hidden. OnComplete fires even
		// when the loading screen was never built.
		if (m_Group)
		{
			yield return Pause(0);
			m_Group.SetActive(false);
            yield return FadeOut(fadeTime);
			m_loadingAsset.gameObject.SetActive(false);
		}

        if(OnComplete != null)
        {
            OnComplete();
        }
	}

    IEnumerator FadeIn(float time)
    {
        spDark.alpha = 0.01f;
        // Setting the overlay depth five above the image keeps it drawn on top; FadeOut, Pause and
        // Clear repeat this.
        spDark.depth = m_Texture.depth + 5;

        tweener.from = min;
        tweener.to = max;
        tweener.duration = time;

        tweener.ResetToBeginning();
        tweener.PlayForward();
        yield return Util.WaitForRealSeconds(time);
    }

    IEnumerator FadeOut(float time)
    {
        spDark.alpha = 1f;
        spDark.depth = m_Texture.depth + 5;

        tweener.from = max;
        tweener.to = min;
        tweener.duration = time;

        tweener.ResetToBeginning();
        tweener.PlayForward();
        yield return Util.WaitForRealSeconds(time);
    }

    IEnumerator Pause(float time)
    {
        spDark.depth = m_Texture.depth + 5;
        spDark.alpha = 1f;
        
        yield return Util.WaitForRealSeconds(time);
    }

    IEnumerator Clear(float time)
    {
        // Two frames pass before the alpha change and two after it.
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();

        spDark.depth = m_Texture.depth + 5;
        spDark.alpha = 0.001f;
        
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();

        yield return Util.WaitForRealSeconds(time);
    }

    public void SetSlider(float f)
    {
        // Calls made before the loading UI exists are ignored.
        if(m_slider)
        {
            m_slider.value = f;
        }
    }

    void OnApplicationQuit()
    {
        m_loadingAsset = null;
    }

    void OnDestroy()
    {
        OnComplete = null;
    }
}
