/*
 * Drives a clickable level-select button. Awake caches the child text fields and the preview
 * renderer, then init fills them from a level name and a mode number. Mouse events on the collider
 * shrink the button and pass the level name and mode to callbacks registered with
 * addEventListener. Extra visuals run on their own: setNew loops a wobble on the "new" badge,
 * setPulse makes Update replay a scale pulse every three seconds, and obscure swaps the button to
 * an inactive "coming_soon" look. Awake must run before init or obscure, because both rely on the
 * children it caches.
 */
using UnityEngine;
using UnityEngine.UI;

public class CLayoutButton : MonoBehaviour
{
    /// <summary>
    /// Rest scale captured in Awake; press, release, exit and the pulse all return to it or build
    /// on it.
    /// </summary>
    private Vector3 _iScale;
    public bool _bScale = true;
    private bool _bAnimPulse;
    /// <summary>
    /// Milliseconds that Update has counted since the last pulse.
    /// </summary>
    private float _iTimeElaps;
    private int _iDifficulty;
    public Sprite _oButState0;
    public Sprite _oButState1;       
    //Static levels data

    private string _szLevelName, _szDifficulty;
    private int _iPoints;

    private Text _oNameText;
    private Text _oDifficultyText;
    private Text _oPointsText;
    private SpriteRenderer _oPreview;
    #region Obscuring /// ///

    public bool _bState = true;
   
    #endregion /// ///

    #region Event pipeline /// ///

    public delegate void ActionWithParam(params object[] aParam);

    /// <summary>
    /// Callback slots indexed by event number. Only slots 0 (press), 1 (release) and 3 (exit) are
    /// ever invoked, each with the level name and mode.
    /// </summary>
    private ActionWithParam[] _aCbCompleted = new ActionWithParam[6];

    #endregion /// ///

    #region Functions /// ///

    void Awake()
    {
        //Initialization   

        _bScale = true;

        _bState = true;

        _bAnimPulse = false;

        _iTimeElaps = 0.0f;

        _iScale = new Vector3(
            transform.localScale.x,
            transform.localScale.x,
            transform.localScale.z);

        // Each lookup expects a child path such as name/Text; if a child is missing, Find returns
        // null and the chained call throws.
        _oNameText = gameObject.transform.Find("name")
            .Find("Text").GetComponent<Text>();

        ctl_utils.setTextProps(_oNameText, "fonts/go3v2-webfont", "FFFF00FF", "FF6C00FF");

        _oDifficultyText = gameObject.transform.Find("difficulty")
            .Find("Text").GetComponent<Text>();

        ctl_utils.setTextProps(_oDifficultyText, "fonts/go3v2-webfont", "FF6C00FF", "FFFF00FF");      

        _oPointsText = gameObject.transform.Find("points")
            .Find("Text").GetComponent<Text>();

        ctl_utils.setTextProps(_oPointsText, "fonts/go3v2-webfont", "FFFF00FF", "FF6C00FF");

        _oPreview = transform.Find("preview")
            .GetComponent<SpriteRenderer>();
    }

    public void enableScale(bool bVal)
    {
        _bScale = bVal;
    }

    public void enable(bool bVal)
    {
        gameObject.GetComponent<BoxCollider2D>().enabled = bVal;
    }

    public void obscure()
    {
        _oPreview.gameObject.SetActive(false);

        _oNameText.gameObject.SetActive(false);

        _oDifficultyText.gameObject.SetActive(false);

        _oPointsText.gameObject.SetActive(false);

        gameObject.transform.Find("cup").gameObject.SetActive(false);

        gameObject.transform.Find("coin").gameObject.SetActive(false);

        gameObject.transform.Find("coming_soon").gameObject.SetActive(true);

        // Instantiate gives this button its own copy of the loaded material, so the shared asset
        // is left unchanged.
        gameObject.transform.GetComponent<SpriteRenderer>().material = Instantiate(Resources.Load("shaders/saturation",
            typeof(Material))) as Material;

        // Disabling the collider also stops OnMouseOver and OnMouseExit, so no callbacks fire
        // afterward.
        enable(false);
    }

    public void setNew()
    {
        GameObject oNew = gameObject.transform.Find("new").gameObject;

        Text oText = oNew.transform.Find("Text").GetComponent<Text>();

        ctl_utils.setTextProps(oText, "fonts/go3v2-webfont", "FF6C00FF", "FFFF00FF");

        oNew.SetActive(true);

        _newAnim();
    }

    /// <summary>
    /// Queues eight 0.05 s rotations that start after 0.8 s and swing the badge to -6, 0, 6, 0, -6,
    /// 0, 6 and 0 degrees. The last one ends at 0.8 + 8 × 0.05 = 1.2 s and calls _newAnim again, so
    /// the wobble repeats with a 0.8 s pause for as long as the object exists.
    /// </summary>
    public void _newAnim()
    {
        GameObject oNew = gameObject.transform.Find("new").gameObject;

        float fTime = 0.05f;
     
        int iDeg = 6;

        float fDelay = 0.8f;

        iTween.RotateTo(oNew, iTween.Hash("z", -iDeg, "time", fTime, "delay", fDelay,
    "transition", "linear"));

        iTween.RotateTo(oNew, iTween.Hash("z", 0, "time", fTime, "delay", fDelay + fTime,
   "transition", "linear"));

        iTween.RotateTo(oNew, iTween.Hash("z", iDeg, "time", fTime, "delay", fDelay + (2.0f * fTime),
    "transition", "linear"));

        iTween.RotateTo(oNew, iTween.Hash("z", 0, "time", fTime, "delay", fDelay + (3.0f * fTime),
   "transition", "linear"));

        iTween.RotateTo(oNew, iTween.Hash("z", -iDeg, "time", fTime, "delay", fDelay + (4.0f * fTime),
    "transition", "linear"));

        iTween.RotateTo(oNew, iTween.Hash("z", 0, "time", fTime, "delay", fDelay + (5.0f * fTime),
    "transition", "linear"));

        iTween.RotateTo(oNew, iTween.Hash("z", iDeg, "time", fTime, "delay", fDelay + (6.0f * fTime),
    "transition", "linear"));

        iTween.RotateTo(oNew, iTween.Hash("z", 0, "time", fTime, "delay", fDelay + (7.0f * fTime),
    "transition", "linear", "oncompletetarget", this.gameObject, "oncomplete", "_newAnim"));
    }

    public void addEventListener(int iEvent, ActionWithParam cbCompleted)
    {
        // A later call with the same index replaces the earlier callback; an index outside 0 to 5
        // throws.
        _aCbCompleted[iEvent] = cbCompleted;
    }

    public void init(string szLevelName, int iMode, string szTag)
    {
       
        _szLevelName = szLevelName;

        _oNameText.text = szTag.ToUpper();

        _iDifficulty = iMode;

        // Modes 0, 1 and 2 award 10, 30 and 50 points. Any other mode leaves the difficulty and
        // points text as they were.
        switch (iMode)
        {
            case 0:
                _szDifficulty = CLang.TEXT_DIFF_0;

                _oDifficultyText.text = _szDifficulty;

                _iPoints = 10;

                _oPointsText.text = _iPoints.ToString();

                break;

            case 1:
                _szDifficulty = CLang.TEXT_DIFF_1;

                _oDifficultyText.text = _szDifficulty;

                _iPoints = 30;

                _oPointsText.text = _iPoints.ToString();

                break;

            case 2:
                _szDifficulty = CLang.TEXT_DIFF_2;

                _oDifficultyText.text = _szDifficulty;

                _iPoints = 50;

                _oPointsText.text = _iPoints.ToString();
                break;
        }

        // The preview sprite is looked up by level name under sprites/level_preview in Resources.
        _oPreview.sprite = Instantiate(Resources.Load("sprites/level_preview/" + szLevelName,
            typeof(Sprite))) as Sprite;
    }

    public void changeSprite(string szPath)
    {
        // Both states receive the same image, so changeState shows no visible difference unless
        // one of the public sprite fields is later set to something else.
        _oButState0 = Instantiate(Resources.Load(szPath, typeof(Sprite))) as Sprite;

        _oButState1 = Instantiate(Resources.Load(szPath, typeof(Sprite))) as Sprite;
            
        gameObject.GetComponent<SpriteRenderer>().sprite = _oButState0;
    }

    public void changeState(bool bVal)
    {
        _bState = bVal;

        if (_bState)
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = _oButState0;

        }
        else
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = _oButState1;
        }
    }

    public void setPulse()
    {
        _bAnimPulse = true;
    }

    /// <summary>
    /// Scales up by 0.1 over 0.2 s, dips to +0.05, rises to +0.15, then eases back to the rest size
    /// over 0.6 s. It finishes 1.2 s after the call, well inside Update's 3 s gap.
    /// </summary>
    public void _pulse()
    {
        iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(_iScale.x + 0.1f,
                                                                    _iScale.y + 0.1f,
                                                                    1.0f), "time", 0.2f));

        iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(_iScale.x + 0.05f,
                                                                    _iScale.y + 0.05f,
                                                                    1.0f), "time", 0.2f, "delay", 0.2f));

        iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(_iScale.x + 0.15f,
                                                                    _iScale.y + 0.15f,
                                                                    1.0f), "time", 0.2f, "delay", 0.4f));

        iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(_iScale.x,
                                                                    _iScale.y,
                                                                    1.0f), "time", 0.6f, "delay", 0.6f, "easetype", "easeInCubic"));
    }

    void OnMouseOver()
    {
        // Unity calls this every frame while the pointer is over the collider, so the button-down
        // and button-up checks each fire once per click. Pressing shrinks the button to 90% of its
        // rest size; for example, 1.0 becomes 0.9.
        if (Input.GetMouseButtonDown(0))
        {
            if (_bScale)
            {
                gameObject.transform.localScale = new Vector3(_iScale.x * 0.9f, _iScale.x * 0.9f, _iScale.z * 0.9f);
            }

            //Event pipeline
            if (_aCbCompleted[0] != null)
            {
                _aCbCompleted[0](_szLevelName, _iDifficulty);
            }

            CSoundManager.s_aSounds["press_button"].Play();
        }

        if (Input.GetMouseButtonUp(0))
        {
            if (_bScale)
            {
                gameObject.transform.localScale = _iScale;
            }

            //Event pipeline
            if (_aCbCompleted[1] != null)
            {
                _aCbCompleted[1](_szLevelName, _iDifficulty);
            }
        }

    }

    void OnMouseExit()//called when touch on button end
    {
        // Restores the rest scale even when scaling is disabled, so a press that drags off the
        // button does not leave it shrunk.
        gameObject.transform.localScale = _iScale;

        //Event pipeline
        if (_aCbCompleted[3] != null)
        {
            _aCbCompleted[3](_szLevelName, _iDifficulty);
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (_bAnimPulse)
        {
            // deltaTime is in seconds, so this counts milliseconds; at 60 frames per second, about
            // 180 frames pass before a pulse. Resetting to zero drops the overshoot, so each gap
            // runs slightly over 3 s.
            _iTimeElaps += Time.deltaTime * 1000.0f;   

            if (_iTimeElaps > 3000.0f)
            {
                _iTimeElaps = 0.0f;

                _pulse();
            }
        }
    }

   
    #endregion /// ///

}
