/*
 * Plays scripted dialogue sequences in one NGUI window that is built from a prefab once and then
 * reused. Each StartDialogue overload loads entries into m_dialogueList and the first into
 * m_curData, then calls ShowDialogue. ShowDialogue draws the entry as a talk box with portraits, a
 * comic panel, a speech bubble or sound-effect text, may shake the panel, and may schedule
 * ShowNextDialogue after autoDelay. Taps go through OnNext, which finishes typing or running
 * appear animations before advancing. EndDialogue runs when the queue is empty or on skip: it
 * fades, hides and resets everything, then fires the end callback once.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class DialogueManager : Singleton<DialogueManager> 
{
	/// <summary>
	/// Entries not yet shown; the entry on screen has already been dequeued into m_curData.
	/// </summary>
	private Queue<NobTableData.DialogueTableData> m_dialogueList = null;
	private NobTableData.DialogueTableData m_curData;
	/// <summary>
	/// Next NGUI depth to hand out; each widget shown takes m_curDepth++ so later entries draw
	/// above earlier ones, and it returns to 1 on start and in ResetToonObjects.
	/// </summary>
	private int m_curDepth = 0;
	/// <summary>
	/// Set by Vibrate and cleared by EndVibrate after a delay; the shake loop exits on its next
	/// tick once this is false.
	/// </summary>
	private bool m_isVibrate;
	/// <summary>
	/// Picks the talk label colour: white when true, black otherwise.
	/// </summary>
	private bool m_useTalkBBCode;
	
    private Transform m_panel = null;
	private Transform m_talkObject;
	private Transform m_toonObject;
	
    private UIButton m_collider;
	private UIButton m_skipBtn;
	private UISprite m_talkDarkSprite;
	private UITexture m_leftCharSprite;
	private UITexture m_rightCharSprite;
	private TweenAlpha m_leftCharTweenAlpha;
	private TweenAlpha m_rightCharTweenAlpha;
	private UISprite m_bubbleSprite;
	private UILabel m_talkLabel;
	private TypewriterEffect m_typeEffect;
	/// <summary>
	/// Fixed pools of toon widgets, filled in LoadDialogueWindow; an entry counts as free while its
	/// GameObject is inactive.
	/// </summary>
	private List<UISprite> m_toonSpriteList = null;
	private List<UILabel> m_toonTalkTextList = null;
	private List<UILabel> m_toonEffectTextList = null;
	/// <summary>
	/// Appear animations still running; while any remain, a tap ends them instead of advancing.
	/// </summary>
	private List<DialogueAppear> m_animatedObjects = null;
	
    private UISprite m_whiteSprite;
    private UISprite m_darkSprite;
	private UISprite m_dialogueTop;
	private UISprite m_dialogueBottom;
	/// <summary>
	/// True only for the group-index start; EndDialogue then sweeps m_darkSprite across instead of
	/// fading the panel alpha.
	/// </summary>
	private bool m_showFadeEffect = false;
	/// <summary>
	/// While true, taps cannot advance to the next entry; set during the opening wipe, screen
	/// resets and the ending.
	/// </summary>
	private bool m_isLock;
	/// <summary>
	/// Fired once by EndDialogue and then cleared.
	/// </summary>
	private System.Action m_endCallback = null;
	private float m_fadeOutTime = 0;
	/// <summary>
	/// Alpha given to the talk backdrop each time a Talk entry is shown.
	/// </summary>
	private float m_backAlpha = 0;
	
	/// <summary>
    /// 다이얼로그 매니저를 초기화 합니다.
    /// </summary>
    public override void Init()
    {
		base.Init();
		
        // The window is built only once; later Init calls keep the existing panel and just hide
        // it.
        if (null == m_panel)
        {
            LoadDialogueWindow();
            SetActive(false);
        }
		
		m_isVibrate = false;
    }

	/// <summary>
    /// UI 프리팹을 생성합니다.
    /// </summary>
    private void LoadDialogueWindow()
    {
        m_panel = ResourcesLoader.InstantiateAndReAssignShader("UI/Common/window(Dialogue)").transform;
		
        // Parented under the current UI root with depth 200, so it draws above UIPanels that have
        // a lower depth.
        m_panel.parent = Singleton<WorldData>.Instance.m_currentUi.UIRoot.transform;
        m_panel.localPosition = Vector3.zero;
        m_panel.localScale = Vector3.one;
		m_panel.GetComponent<UIPanel>().depth = 200;
		
        m_collider = m_panel.FindChild("Collider").GetComponent<UIButton>();
        // A null tweenTarget stops NGUI tinting the full-screen collider when it is pressed.
        m_collider.tweenTarget = null;
        // Bound by method name, so renaming OnClick or OnClickSkip breaks the binding without a
        // compile error.
        m_collider.onClick.Add(new EventDelegate(this, "OnClick"));
		
        m_skipBtn = m_panel.FindChild("Skip").GetComponent<UIButton>();
        m_skipBtn.tweenTarget = null;
        m_skipBtn.onClick.Add(new EventDelegate(this, "OnClickSkip"));
		
		m_darkSprite = m_panel.FindChild("Dark").GetComponent<UISprite>();
		m_whiteSprite = m_panel.FindChild("White").GetComponent<UISprite>();
		m_dialogueTop = m_panel.FindChild("DialogueTop").GetComponent<UISprite>();
		m_dialogueBottom = m_panel.FindChild("DialogueBottom").GetComponent<UISprite>();

		// ============================
		// talk dialogue
		// ============================
		m_talkObject = m_panel.FindChild("TalkObject");
		
		m_talkDarkSprite = m_talkObject.FindChild("Dark").GetComponent<UISprite>();
		m_leftCharSprite = m_talkObject.FindChild("LeftChar").GetComponent<UITexture>();
		m_rightCharSprite = m_talkObject.FindChild("RightChar").GetComponent<UITexture>();
		// Portrait fade-ins are added at runtime: alpha 0 to 1 over 0.5 s with ignoreTimeScale, so
		// they still play when the time scale is 0.
		m_leftCharTweenAlpha = m_leftCharSprite.gameObject.AddComponent<TweenAlpha>();
		m_rightCharTweenAlpha = m_rightCharSprite.gameObject.AddComponent<TweenAlpha>();
		m_leftCharTweenAlpha.from = 0;
		m_leftCharTweenAlpha.to = 1;
		m_leftCharTweenAlpha.duration = 0.5f;
		m_leftCharTweenAlpha.ignoreTimeScale = true;
		m_rightCharTweenAlpha.from = 0;
		m_rightCharTweenAlpha.to = 1;
		m_rightCharTweenAlpha.duration = 0.5f;
		m_rightCharTweenAlpha.ignoreTimeScale = true;
		
		m_bubbleSprite = m_talkObject.FindChild("Background").GetComponent<UISprite>();
		m_talkLabel = m_talkObject.FindChild("Background/Talk").GetComponent<UILabel>();
		// The typewriter reveals the label's text; keepFullDimensions is set on it so the label
		// keeps the size of the full text while typing.
		m_typeEffect = m_talkLabel.gameObject.AddComponent<TypewriterEffect> ();
		m_typeEffect.keepFullDimensions = true;

		// ============================
		// toon dialogue
		// ============================
		m_toonObject = m_panel.FindChild("ToonObject");

		m_animatedObjects = new List<DialogueAppear> ();

		m_toonSpriteList = new List<UISprite> ();
		// The prefab must contain children Toon0 to Toon29; if one is missing, FindChild returns
		// null and GetComponent throws.
		for (int i=0; i<30; i++)
		{
			UISprite toon = m_toonObject.FindChild("Toon" + i).GetComponent<UISprite>();
			m_toonSpriteList.Add(toon);
			// Starting inactive marks every pooled widget as free for the GetUnUsed lookups.
			NGUITools.SetActive(toon.gameObject, false);
		}
		
		m_toonTalkTextList = new List<UILabel> ();
		for (int i=0; i<15; i++)
		{
			UILabel talkLabel = m_toonObject.FindChild("Talk" + i).GetComponent<UILabel>();
			m_toonTalkTextList.Add(talkLabel);
			NGUITools.SetActive(talkLabel.gameObject, false);
		}
		
		m_toonEffectTextList = new List<UILabel> ();
		for (int i=0; i<20; i++)
		{
			UILabel effectLabel = m_toonObject.FindChild("Effect" + i).GetComponent<UILabel>();
			m_toonEffectTextList.Add(effectLabel);
			NGUITools.SetActive(effectLabel.gameObject, false);
		}
		
		NGUITools.SetActive(m_talkObject.gameObject, false);
		NGUITools.SetActive(m_toonObject.gameObject, false);

		m_isLock = false;
    }
	
	/// <summary>
	/// UI를 show/hide 합니다.
	/// </summary>
	public void SetActive(bool b)
	{
		NGUITools.SetActive(m_panel.gameObject, b);
	}

	/// <summary>
	/// 다이얼로그 List를 시작합니다.
	/// </summary>
	public IEnumerator StartDialogue(int groupIndex, System.Action endCallback, float fadeOutTime, float backAlpha = 1f, bool canSkip = true, bool useBBCode = true)
	{
		// This overload is a coroutine and runs only when the caller passes it to StartCoroutine.
		if(null == m_panel)
		{
			LoadDialogueWindow();
		}
		
		SetActive(true);
		
		NGUITools.SetActive(m_talkObject.gameObject, false);
		NGUITools.SetActive(m_toonObject.gameObject, false);
		NGUITools.SetActive(m_skipBtn.gameObject, false);
		NGUITools.SetActive(m_collider.gameObject, false);
		NGUITools.SetActive(m_dialogueTop.gameObject, false);
		NGUITools.SetActive(m_dialogueBottom.gameObject, false);

		m_showFadeEffect = true;
		m_isLock = true;

		// Both wipe sprites are parked at (-1400, 250); the white one slides to (320, -190) in 1
		// s, and the 1.1 s wait lets it finish.
		m_darkSprite.transform.localPosition = new Vector3(-1400f, 250f, 0f);
		m_whiteSprite.transform.localPosition = new Vector3(-1400f, 250f, 0f);

		Hashtable hash = new Hashtable();
		hash.Add("position", new Vector3(320f, -190f, 0f));
		hash.Add("islocal", true);
		hash.Add("time", 1f);
		hash.Add("easetype", iTween.EaseType.easeOutCubic);
		iTween.MoveTo(m_whiteSprite.gameObject, hash);
		
		yield return new WaitForSeconds(1.1f);
		
		// The queue comes from the table loader; a null or empty result logs an error and goes
		// straight to EndDialogue.
		m_dialogueList = Singleton<WorldData>.Instance.m_tableLoader.GetDialogueList(groupIndex);
		m_curDepth = 1;
		
		NGUITools.SetActive(m_collider.gameObject, true);
		NGUITools.SetActive(m_skipBtn.gameObject, canSkip);
		NGUITools.SetActive(m_dialogueTop.gameObject, false);
		NGUITools.SetActive(m_dialogueBottom.gameObject, false);
		// A zero-length TweenAlpha sets the panel alpha to 1 at once, undoing any earlier
		// fade-out.
		TweenAlpha.Begin(m_panel.gameObject, 0f, 1f);
		
		m_endCallback = endCallback;
		m_fadeOutTime = fadeOutTime;
		m_backAlpha = backAlpha;
		m_useTalkBBCode = useBBCode;
		
		m_isLock = false;
		
		if(null == m_dialogueList || m_dialogueList.Count.Equals(0))
		{
			Debuger.LogError("not found dialog data Index = " + groupIndex);
			StartCoroutine(EndDialogue());
		}
		else
		{
			m_curData = m_dialogueList.Dequeue();
			// Clearing the portraits makes the first SetCharSprite see a new character and play
			// its fade-in.
			m_leftCharSprite.mainTexture = null;
			m_rightCharSprite.mainTexture = null;
			ShowDialogue();
		}
	}

	/// <summary>
	/// 다이얼로그 리스트로 시작합니다.
	/// </summary>
	public void StartDialogue(Queue<NobTableData.DialogueTableData> list, System.Action endCallback, float fadeOutTime, float backAlpha = 1f, bool canSkip = true, bool useBBCode = true)
	{
		// Unlike the group-index start, there is no wipe, and m_showFadeEffect is false, so the
		// ending fades the panel alpha over fadeOutTime.
		if(null == m_panel)
		{
			LoadDialogueWindow();
		}
		
		m_darkSprite.transform.localPosition = new Vector3(-1400f, 250f, 0f);
		m_whiteSprite.transform.localPosition = new Vector3(-1400f, 250f, 0f);
		NGUITools.SetActive (m_dialogueTop.gameObject, false);
		NGUITools.SetActive (m_dialogueBottom.gameObject, false);
		m_showFadeEffect = false;
		m_curDepth = 1;
		
		SetActive(true);
		
		NGUITools.SetActive(m_collider.gameObject, true);
		NGUITools.SetActive(m_skipBtn.gameObject, canSkip);
		TweenAlpha.Begin(m_panel.gameObject, 0f, 1f);

		// The caller's queue object is stored and dequeued in place, so it is emptied as the
		// dialogue plays.
		m_dialogueList = list;
		m_endCallback = endCallback;
		m_fadeOutTime = fadeOutTime;
		m_backAlpha = backAlpha;
		m_useTalkBBCode = useBBCode;
		
		m_curData = m_dialogueList.Dequeue();
		m_leftCharSprite.mainTexture = null;
		m_rightCharSprite.mainTexture = null;
		ShowDialogue();
	}
	
	/// <summary>
	/// 다이얼로그 데이터 하나로 시작합니다.
	/// </summary>
	public void StartDialogue(NobTableData.DialogueTableData data, System.Action endCallback, float fadeOutTime, float backAlpha = 1f, bool canSkip = true, bool useBBCode = true)
	{
		// Wraps a single entry in m_dialogueList, reusing and clearing the existing queue when
		// there is one, so the shared code path still applies.
		if(null == m_panel)
		{
			LoadDialogueWindow();
		}
		
		m_darkSprite.transform.localPosition = new Vector3(-1400f, 250f, 0f);
		m_whiteSprite.transform.localPosition = new Vector3(-1400f, 250f, 0f);
		NGUITools.SetActive (m_dialogueTop.gameObject, false);
		NGUITools.SetActive (m_dialogueBottom.gameObject, false);
		m_showFadeEffect = false;
		m_curDepth = 1;
		
		SetActive(true);
		
		NGUITools.SetActive(m_collider.gameObject, true);
		NGUITools.SetActive(m_skipBtn.gameObject, canSkip);
		TweenAlpha.Begin(m_panel.gameObject, 0f, 1f);
		
		if(null == m_dialogueList) {
			m_dialogueList = new Queue<NobTableData.DialogueTableData>();
		}
		else {
			m_dialogueList.Clear();
		}
		
		m_dialogueList.Enqueue(data);
		m_endCallback = endCallback;
		m_fadeOutTime = fadeOutTime;
		m_backAlpha = backAlpha;
		m_useTalkBBCode = useBBCode;
		
		m_curData = m_dialogueList.Dequeue();
		m_leftCharSprite.mainTexture = null;
		m_rightCharSprite.mainTexture = null;
		ShowDialogue();
	}

	/// <summary>
	/// 다이얼로그를 보여줍니다.
	/// </summary>
	private void ShowDialogue()
	{
		// Dispatches on the entry type; a type that matches no branch draws nothing, but the shake
		// and auto-advance below still run.
		if(m_curData.dialogueType.Equals(NobDefine.Dialogue_Type.Talk))
			ShowTalkDialogue();
		else if(m_curData.dialogueType.Equals(NobDefine.Dialogue_Type.Toon))
			ShowToonDialogue();
		else if(m_curData.dialogueType.Equals(NobDefine.Dialogue_Type.Bubble))
			ShowBubbleDialogue();
		else if(m_curData.dialogueType.Equals(NobDefine.Dialogue_Type.SoundEffect))
			ShowSoundEffectDialogue();
		
		if(m_curData.cameraType.Equals(NobDefine.Dialogue_Toon_Camera_Type.Vibrate))
		{
			StartCoroutine(Vibrate());
		}

		// autoDelay is in seconds; OnNext and EndDialogue cancel this Invoke, so a tap or an end
		// stops a double advance.
		if(0 < m_curData.autoDelay)
			Invoke("ShowNextDialogue", m_curData.autoDelay);
	}

	/// <summary>
	/// Toon 다이얼로그를 보여줍니다.
	/// </summary>
	void ShowToonDialogue()
	{
		m_toonObject.gameObject.SetActive(true);

		// If all 30 toon sprites are already showing, nothing is drawn for this entry.
		UISprite spr = GetUnUsedToonSprite();
		
		if(null != spr)
		{
			// set
			spr.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas(m_curData.atlasName);

			// An unknown atlas ends the whole dialogue via OnClickSkip rather than showing a blank
			// panel.
			if(null == spr.atlas)
			{
				OnClickSkip();
				return;
			}

			spr.spriteName = m_curData.toonImageName;
			spr.MakePixelPerfect();
			spr.depth = m_curDepth++;
			spr.flip = UIBasicSprite.Flip.Nothing;
			
			// set position
			int initPosX = m_curData.toonPosX + (int)(spr.width*0.5f);
			int initPosY = m_curData.toonPosY - (int)(spr.height*0.5f);
			
			StartToonAppearance(m_curData.appearType, initPosX , initPosY , spr.gameObject);
		}
	}
	
	/// <summary>
	/// Bubble 말풍선 다이얼로그를 보여줍니다.
	/// </summary>
	void ShowBubbleDialogue()
	{
		m_toonObject.gameObject.SetActive(true);
		
		UISprite spr = GetUnUsedToonSprite();
		UILabel talkText = GetUnUsedToonTalkText();

		if(null != spr && null != talkText)
		{
			// The label is reparented under the bubble so it moves with the bubble's appear
			// animation; ResetToonObjects moves it back under m_toonObject.
			talkText.transform.parent = spr.transform;
			
			// bubble
			SetBubbleSprite(spr, m_curData.bubbleShape, m_curData.bubbleSize, talkText);
			// The bubble takes its depth before the label, so the text draws on top.
			spr.depth = m_curDepth++;
	
			// talkText
			talkText.text = m_curData.talk.Replace("\\n", "\n");
			talkText.depth = m_curDepth++;
			talkText.fontSize = m_curData.fontSize;
			talkText.effectStyle = UILabel.Effect.None;
			// Black bubbles get white text; every other shape gets black text.
			talkText.color = m_curData.bubbleShape.Equals(NobDefine.Dialogue_Bubble_Shape.Black) ? Color.white : Color.black;
			
			// Bubbles are placed at the table position as is, without the half-size shift used for
			// toon sprites.
			StartToonAppearance(m_curData.appearType, m_curData.toonPosX, m_curData.toonPosY, spr.gameObject);
		}
	}
	
	/// <summary>
	/// 말풍선을 그리는 함수입니다.
	/// </summary>
	void SetBubbleSprite(UISprite spr, NobDefine.Dialogue_Bubble_Shape shape, NobDefine.Dialogue_Bubble_Size size, UILabel label)
	{
		// One tail sprite, Bubble1, covers four corners by flipping; the two top variants drop the
		// label 12 units. A shape matching no branch keeps the previous spriteName and flip.
		spr.atlas = Singleton<WorldData>.Instance.m_atlasManager.GetAtlas("At_Bubble");
		
		if(shape.Equals(NobDefine.Dialogue_Bubble_Shape.None))
		{
			spr.spriteName = "Bubble0";
			spr.flip = UIBasicSprite.Flip.Nothing;
			label.transform.localPosition = Vector3.zero;
		}
		else if(shape.Equals(NobDefine.Dialogue_Bubble_Shape.LeftBottom))
		{
			spr.spriteName = "Bubble1";
			spr.flip = UIBasicSprite.Flip.Nothing;
			label.transform.localPosition = Vector3.zero;
		}
		else if(shape.Equals(NobDefine.Dialogue_Bubble_Shape.RightBottom))
		{
			spr.spriteName = "Bubble1";
			spr.flip = UIBasicSprite.Flip.Horizontally;
			label.transform.localPosition = Vector3.zero;
		}
		else if(shape.Equals(NobDefine.Dialogue_Bubble_Shape.LeftTop))
		{
			spr.spriteName = "Bubble1";
			spr.flip = UIBasicSprite.Flip.Vertically;
			label.transform.localPosition = new Vector3(0, -12f, 0);
		}
		else if(shape.Equals(NobDefine.Dialogue_Bubble_Shape.RightTop))
		{
			spr.spriteName = "Bubble1";
			spr.flip = UIBasicSprite.Flip.Both;
			label.transform.localPosition = new Vector3(0, -12f, 0);
		}
		else if(shape.Equals(NobDefine.Dialogue_Bubble_Shape.Impact))
		{
			spr.spriteName = "Bubble5";
			spr.flip = UIBasicSprite.Flip.Nothing;
			label.transform.localPosition = Vector3.zero;
		}
		else if(shape.Equals(NobDefine.Dialogue_Bubble_Shape.Black))
		{
			spr.spriteName = "Bubble6";
			spr.flip = UIBasicSprite.Flip.Nothing;
			label.transform.localPosition = Vector3.zero;
		}
		
		// The sprite is reset to its native size and then scaled. For example, 400x200 at Size50
		// becomes 200x100, and any other size value keeps the native size.
		spr.MakePixelPerfect();
		
		if(size.Equals(NobDefine.Dialogue_Bubble_Size.Size25))
		{
			spr.width = (int)(spr.width * 0.25f);
			spr.height = (int)(spr.height * 0.25f);
		}
		else if(size.Equals(NobDefine.Dialogue_Bubble_Size.Size50))
		{
			spr.width = (int)(spr.width * 0.5f);
			spr.height = (int)(spr.height * 0.5f);
		}
		else if(size.Equals(NobDefine.Dialogue_Bubble_Size.Size75))
		{
			spr.width = (int)(spr.width * 0.75f);
			spr.height = (int)(spr.height * 0.75f);
		}
	}
	
	/// <summary>
	/// SoundEffect 다이얼로그를 보여줍니다.
	/// </summary>
	void ShowSoundEffectDialogue()
	{
		m_toonObject.gameObject.SetActive(true);
		
		// Takes a free label from the pool of 20; if none is free, nothing is drawn. The text is
		// black with a white outline.
		UILabel talkText = GetUnUsedToonEffectText();

		if(null != talkText)
		{
			// talkText
			talkText.text = m_curData.talk.Replace("\\n", "\n");
			talkText.depth = m_curDepth++;
			talkText.fontSize = m_curData.fontSize;
			talkText.effectStyle = UILabel.Effect.Outline;
			talkText.effectColor = Color.white;
			talkText.color = Color.black;
			
			StartToonAppearance(m_curData.appearType, m_curData.toonPosX, m_curData.toonPosY, talkText.gameObject);
		}
	}
	
	/// <summary>
	/// Talk 다이얼로그를 보여줍니다.
	/// </summary>
	void ShowTalkDialogue()
	{
		m_talkObject.gameObject.SetActive(true);

		// Talk entries hide the toon layer, but its widgets stay active until the next reset.
		m_toonObject.gameObject.SetActive(false);
		
		// The backdrop takes its depth first, so the portraits and bubble draw above it.
		m_talkDarkSprite.depth = m_curDepth++;
		m_talkDarkSprite.alpha = m_backAlpha;
		
		// talkChar 1 dims the right portrait and 2 dims the left, so the speaker stays bright; any
		// other value dims neither.
		SetCharSprite(m_leftCharSprite, m_leftCharTweenAlpha, m_curData.charIndex1, m_curData.talkChar.Equals(2));
		SetCharSprite(m_rightCharSprite, m_rightCharTweenAlpha, m_curData.charIndex2, m_curData.talkChar.Equals(1));

		m_bubbleSprite.MakePixelPerfect();
		// The base bubble is 724x288, scaled by bubbleSize. At Size50 it is 362x144, with x =
		// (724-362)/2 = 181 and y = 184-(288-144)/2 = 112; at full size it sits at (0, 184).
		float bubble_width = 724;
		float bubble_height = 288;
		
		if(m_curData.bubbleSize.Equals(NobDefine.Dialogue_Bubble_Size.Size25))
		{
			bubble_width *= 0.25f;
			bubble_height *= 0.25f;
		}
		else if(m_curData.bubbleSize.Equals(NobDefine.Dialogue_Bubble_Size.Size50))
		{
			bubble_width *= 0.5f;
			bubble_height *= 0.5f;
		}
		else if(m_curData.bubbleSize.Equals(NobDefine.Dialogue_Bubble_Size.Size75))
		{
			bubble_width *= 0.75f;
			bubble_height *= 0.75f;
		}
		
		float bubble_x = (724f - bubble_width) * 0.5f;
		float bubble_y = 184f - (288f - bubble_height) * 0.5f;
		
		// When talkChar is 2 the bubble is mirrored and kept at +x; otherwise it is moved to -x.
		if(m_curData.talkChar.Equals(2))
		{
			m_bubbleSprite.flip = UIBasicSprite.Flip.Horizontally;
		}
		else
		{
			m_bubbleSprite.flip = UIBasicSprite.Flip.Nothing;
			bubble_x *= -1;
		}
		
		m_bubbleSprite.width = (int)bubble_width;
		m_bubbleSprite.height = (int)bubble_height;
		m_bubbleSprite.transform.localPosition = new Vector3(bubble_x, bubble_y, 0f);
		m_talkLabel.transform.localPosition = new Vector3(0f, 10f, 0f);
		
		// Toggling the label off and on and calling ResetToBeginning restarts typing from the
		// first character of the new text.
		NGUITools.SetActive(m_typeEffect.gameObject, false);
		m_talkLabel.color = m_useTalkBBCode ? Color.white : Color.black;
		m_talkLabel.text = m_curData.talk.Replace("\\n", "\n");
		NGUITools.SetActive(m_typeEffect.gameObject, true);
		m_typeEffect.ResetToBeginning();
		
		// The bubble and label take depths after the portraits, so they draw over them.
		m_bubbleSprite.depth = m_curDepth++;
		m_talkLabel.depth = m_curDepth++;
	}

	/// <summary>
	/// Type None places the object at once. Other types animate it through a DialogueAppear
	/// component, which is added once per object, reused, and tracked in m_animatedObjects until it
	/// reports completion.
	/// </summary>
	void StartToonAppearance(NobDefine.Dialogue_Toon_Appearance_Type type, float targetPosX, float targetPosY, GameObject obj)
	{
		NGUITools.SetActive(obj, true);

		if(type.Equals(NobDefine.Dialogue_Toon_Appearance_Type.None))
		{
			obj.transform.localPosition = new Vector3(targetPosX, targetPosY, 0);
		}
		else
		{
			DialogueAppear appear = obj.GetComponent<DialogueAppear>();

			if(null == appear)
			{
				appear = obj.AddComponent<DialogueAppear>();
				appear.Init(this);
			}
			
			appear.StartAppearance(type, targetPosX, targetPosY);
			m_animatedObjects.Add(appear);
		}
	}

	/// <summary>
	/// Called back by DialogueAppear when its animation ends, so the next tap advances instead of
	/// skipping the animation.
	/// </summary>
	public void OnEndAppearAnimating(DialogueAppear appear)
	{
		if(m_animatedObjects.Contains(appear))
		{
			m_animatedObjects.Remove(appear);
		}
	}

	void SetCharSprite(UITexture texture, TweenAlpha tweenAlpha, int charIndex, bool isDark)
	{
		// A charIndex of 0 or less hides that portrait.
		if(0 < charIndex)
		{
			NGUITools.SetActive(texture.gameObject, true);
			NobTableData.CharTableData data = Singleton<WorldData>.Instance.m_tableLoader.GetCharData(charIndex);
			
			// The fade-in replays only when the texture name differs from the new basePath, so the
			// same speaker across lines does not flicker.
			if(null == texture.mainTexture || !texture.mainTexture.name.Equals(data.basePath))
			{
				tweenAlpha.ResetToBeginning();
				tweenAlpha.PlayForward();
			}
			
			texture.mainTexture = ResourcesLoader.Load("UITexture/Character/" + data.basePath) as Texture2D;
			texture.depth = m_curDepth++;
			
			// The non-speaker is dimmed to 40 % while the current alpha is kept, so a fade-in in
			// progress carries on.
			if(isDark)
				texture.color = new Color(0.4f, 0.4f, 0.4f, texture.alpha);
			else
				texture.color = new Color(1.0f, 1.0f, 1.0f, texture.alpha);
		}
		else
		{
			NGUITools.SetActive(texture.gameObject, false);
		}
	}

	/// <summary>
	/// 다음 다이얼로그를 실행합니다.
	/// </summary>
	void ShowNextDialogue()
	{
		// isReset is read from the entry just finished, and clears the screen before the next one;
		// with an empty queue it is ignored and the dialogue ends.
		if (0 < m_dialogueList.Count)
		{
			if(m_curData.isReset)
			{
				m_isLock = true;
				// Started by name so that EndDialogue can stop it with
				// StopCoroutine("ResetAndNextDialogue").
				StartCoroutine("ResetAndNextDialogue");
			}
			else
			{
				m_curData = m_dialogueList.Dequeue();
				ShowDialogue();
			}
		}
		else
		{
			StartCoroutine(EndDialogue());
		}
	}
	
	void ResetTalkObjects()
	{
		if(null == m_talkObject)
			return;
		
		NGUITools.SetActive(m_talkObject.gameObject, false);
	}

	/// <summary>
	/// 화면을 리셋한 후, 다음 다이얼로그로 넘어갑니다.
	/// </summary>
	IEnumerator ResetAndNextDialogue()
	{
		// Talk screens are cleared at once; toon screens first slide m_toonObject to x = -1280
		// over 0.4 s, and the 0.45 s wait lets the slide end.
		if(m_curData.dialogueType.Equals(NobDefine.Dialogue_Type.Talk))
		{
			ResetTalkObjects();
			ResetToonObjects();
			m_isLock = false;
		}
		else
		{
			Hashtable hash = new Hashtable();
			hash.Add("position", new Vector3(-1280, 0, 0));
			hash.Add("islocal", true);
			hash.Add("time", 0.4f);
			hash.Add("easetype", iTween.EaseType.linear);
			iTween.MoveTo(m_toonObject.gameObject, hash);
			
			yield return new WaitForSeconds(0.45f);
			
			ResetTalkObjects();
			ResetToonObjects();
			m_isLock = false;
		}
		
		if (0 < m_dialogueList.Count)
		{
			m_curData = m_dialogueList.Dequeue();
			ShowDialogue();
		}
		else
		{
			StartCoroutine(EndDialogue());
		}
	}

	/// <summary>
	/// Toon 관련 오브젝트 초기화
	/// </summary>
	void ResetToonObjects()
	{
		if(null == m_toonObject)
			return;
		
		// Undoes the reset slide and starts depths again from 1, since the layer will be empty.
		m_toonObject.transform.localPosition = Vector3.zero;
		NGUITools.SetActive(m_toonObject.gameObject, false);
		m_curDepth = 1;
		
		for(int i=0; i<m_toonSpriteList.Count; i++)
		{
			NGUITools.SetActive(m_toonSpriteList[i].gameObject, false);
		}
		
		for(int i=0; i<m_toonTalkTextList.Count; i++)
		{
			NGUITools.SetActive(m_toonTalkTextList[i].gameObject, false);
			// Labels that bubbles had reparented are moved back under m_toonObject for reuse.
			m_toonTalkTextList[i].transform.parent = m_toonObject;
		}

		for(int i=0; i<m_toonEffectTextList.Count; i++)
		{
			NGUITools.SetActive(m_toonEffectTextList[i].gameObject, false);
			m_toonEffectTextList[i].transform.parent = m_toonObject;
		}
		
		for(int i=0; i<m_animatedObjects.Count; i++)
		{
			m_animatedObjects[i].EndAppearance();
		}
	}

	/// <summary>
	/// 사용하지 않는 Toon InnerSprite를 반환합니다.
	/// </summary>
	UISprite GetUnUsedToonSprite()
	{
		// Returns the first inactive pool entry, or null when every entry is in use.
		for(int i=0; i<m_toonSpriteList.Count; i++)
		{
			if(m_toonSpriteList[i].gameObject.activeSelf.Equals(false))
			{
				return m_toonSpriteList[i];
			}
		}
		
		return null;
	}

	/// <summary>
	/// 사용하지 않는 Bubble TalkLabel를 반환합니다.
	/// </summary>
	UILabel GetUnUsedToonTalkText()
	{
		for(int i=0; i<m_toonTalkTextList.Count; i++)
		{
			if(m_toonTalkTextList[i].gameObject.activeSelf.Equals(false))
			{
				return m_toonTalkTextList[i];
			}
		}
		
		return null;
	}

	/// <summary>
	/// 사용하지 않는 SoundEffect TalkLabel를 반환합니다.
	/// </summary>
	UILabel GetUnUsedToonEffectText()
	{
		for(int i=0; i<m_toonEffectTextList.Count; i++)
		{
			if(m_toonEffectTextList[i].gameObject.activeSelf.Equals(false))
			{
				return m_toonEffectTextList[i];
			}
		}
		
		return null;
	}

	/// <summary>
	/// 다이얼로그를 종료합니다.
	/// </summary>
	IEnumerator EndDialogue()
	{
		// Stops a pending reset and auto-advance so they cannot show another entry after the
		// ending starts; the lock blocks taps until the end.
		StopCoroutine("ResetAndNextDialogue");
		CancelInvoke("ShowNextDialogue");
		m_isLock = true;

		// The group-index start closes with the dark sprite sweeping along the same path as the
		// opening wipe. Other starts disable the collider and tween the panel alpha to 0 over
		// m_fadeOutTime.
		if(m_showFadeEffect)
		{
			if(null != m_darkSprite)
			{
				m_darkSprite.transform.localPosition = new Vector3(-1400f, 250f, 0f);

				Hashtable hash = new Hashtable();
				hash.Add("position", new Vector3(320f, -190f, 0f));
				hash.Add("islocal", true);
				hash.Add("time", 1f);
				hash.Add("easetype", iTween.EaseType.easeOutCubic);
				iTween.MoveTo(m_darkSprite.gameObject, hash);
			}

			yield return new WaitForSeconds(1.1f);
		}
		else
		{
			NGUITools.SetActive(m_collider.gameObject, false);
			TweenAlpha.Begin(m_panel.gameObject, m_fadeOutTime, 0f);
		}

		Hide();

		m_isLock = false;

		// The callback is cleared after it runs, so it fires only once and SetCallback can
		// register a new one.
		if(null != m_endCallback)
		{
			m_endCallback.Invoke();
			m_endCallback = null;
		}
	}

	/// <summary>
	/// 다이얼로그를 종료합니다.
	/// </summary>
	public void Hide()
	{
		// Clears the talk and toon layers before hiding, so the next start begins with an empty
		// screen.
		if(null == m_panel)
		{
			return;
		}
		
		ResetTalkObjects();
		ResetToonObjects();

		NGUITools.SetActive(m_panel.gameObject, false);
	}

	/// <summary>
	/// Panel 클릭 시 발생합니다.
	/// </summary>
	public void OnClick()
	{
		OnNext();	
	}

	/// <summary>
	/// 다음으로 넘어갑니다.
	/// </summary>
	public bool OnNext()
	{
		// Returns true when the window is showing, which tells the caller the tap was used here.
		if(null != m_panel && m_panel.gameObject.activeSelf)
		{
			CancelInvoke("ShowNextDialogue");

			// For Talk, the first tap finishes the typewriter and the second advances. m_isLock
			// blocks only the advance for Talk.
			if(m_curData.dialogueType.Equals(NobDefine.Dialogue_Type.Talk))
			{
				if(m_typeEffect.isActive.Equals(false))
				{
					if(!m_isLock)
						ShowNextDialogue();
				}
				else
				{
					m_typeEffect.Finish();
				}
			}
			else
			{
				// For non-Talk entries, the first tap ends running appear animations and the next
				// tap advances.
				if(!m_isLock)
				{
					if(0 < m_animatedObjects.Count)
					{
						for(int i=0; i<m_animatedObjects.Count; i++)
						{
							m_animatedObjects[i].EndAppearance();
						}
					}
					else
					{
						ShowNextDialogue();
					}
				}
			}
			
			return true;
		}
		
		return false;
	}

	/// <summary>
	/// 스킴 버튼 클릭 시 발생합니다.
	/// </summary>
	public void OnClickSkip()
	{
		// The skip button is hidden at once, so a second tap cannot start another EndDialogue.
		m_skipBtn.gameObject.SetActive(false);
		StartCoroutine(EndDialogue());
	}
	
	/// <summary>
	/// 화면을 진동합니다.
	/// </summary>
	IEnumerator Vibrate()
	{
		// Stops a pending EndVibrate so that a new shake always runs its full 0.3 s.
		StopCoroutine("EndVibrate");
		
		float moveGap = 10f;
		m_isVibrate = true;
		Vector3 resultPos = Vector3.zero;
		
		// Moves the panel to a random offset of up to ±10 units on each axis, and then again every
		// 0.01 s while m_isVibrate holds.
		resultPos += Random.Range(-moveGap, moveGap) * new Vector3(1f, 0f, 0f);
		resultPos += Random.Range(-moveGap, moveGap) * new Vector3(0f, 1f, 0f);
		
		m_panel.localPosition = resultPos;
		
		StartCoroutine("EndVibrate", 0.3f);
		
		while(true)
		{
			yield return new WaitForSeconds(0.01f);
			
			if(m_isVibrate)
			{
				resultPos = Vector3.zero;
				resultPos += Random.Range(-moveGap, moveGap) * new Vector3(1f, 0f, 0f);
				resultPos += Random.Range(-moveGap, moveGap) * new Vector3(0f, 1f, 0f);
				
				m_panel.localPosition = resultPos;
			}
			else
			{
				break;
			}
		}
	}
	
	/// <summary>
	/// Vibrate를 종료합니다.
	/// </summary>
	IEnumerator EndVibrate(float delay)
	{
		// Ends the shake by clearing m_isVibrate after the delay.
		yield return new WaitForSeconds(delay);
		m_isVibrate = false;
	}

	/// <summary>
	/// 다음 스텝 콜백을 설정합니다.
	/// </summary>
	public void SetCallback(System.Action callback)
	{
		// Keeps any callback already pending rather than replacing it.
		if(null == m_endCallback)
		{
			m_endCallback = callback;
		}
	}

	/// <summary>
	/// 파괴될 때 콜백을 해제합니다.
	/// </summary>
	void OnDestroy()
	{
		// Drops the callback so nothing is invoked on a destroyed manager.
		m_endCallback = null;
	}

	public void DestroyUI()
	{
		if(null != m_panel)
		{
			// Nulling the references makes the next Init or StartDialogue rebuild the window via
			// LoadDialogueWindow.
			GameObject.Destroy(m_panel.gameObject);
			
			m_panel = null;
			m_talkObject = null;
			m_toonObject = null;
			m_collider = null;
			m_skipBtn = null;
			m_talkDarkSprite = null;
			m_leftCharSprite = null;
			m_rightCharSprite = null;
			m_leftCharTweenAlpha = null;
			m_rightCharTweenAlpha = null;
			m_bubbleSprite = null;
			m_talkLabel = null;
			m_typeEffect = null;
			m_toonSpriteList = null;
			m_toonTalkTextList = null;
			m_toonEffectTextList = null;
			m_animatedObjects = null;
			m_whiteSprite = null;
			m_darkSprite = null;
			m_dialogueTop = null;
			m_dialogueBottom = null;
		}
	}
}
