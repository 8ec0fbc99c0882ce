// Stand-in for the iTween plug-in: ValueTo, MoveTo, ScaleTo and RotateTo as real tweens over frames
// (delay, time, from/to, position/x/y/z, scale, rotation, islocal), linear easing, "onupdate" with the
// value and "oncomplete" sent by name (to "oncompletetarget", default the tweened object). Not the real plug-in.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    private string _szType;
    private Hashtable _aArgs;
    private float _fDelay;
    private float _fTime;
    private float _fElapsed;
    private bool _bRunning;
    private bool _bStopped;
    private Vector3 _pFrom;
    private Vector3 _pTo;

    public static Hashtable Hash(params object[] aArgs)
    {
        Hashtable aHash = new Hashtable(StringComparer.OrdinalIgnoreCase);
        // An odd trailing argument is silently dropped here, whereas the real iTween.Hash logs an
        // error and returns null when given an odd number of arguments.
        for (int i = 0; i + 1 < aArgs.Length; i += 2) aHash[aArgs[i]] = aArgs[i + 1];
        return aHash;
    }

    public static void ValueTo(GameObject oTarget, Hashtable aArgs) { launch(oTarget, "value", aArgs); }
    public static void MoveTo(GameObject oTarget, Hashtable aArgs) { launch(oTarget, "move", aArgs); }
    public static void ScaleTo(GameObject oTarget, Hashtable aArgs) { launch(oTarget, "scale", aArgs); }
    public static void RotateTo(GameObject oTarget, Hashtable aArgs) { launch(oTarget, "rotate", aArgs); }

    private void stop()
    {
        _bStopped = true;
        Destroy(this);
    }

    private static void launch(GameObject oTarget, string szType, Hashtable aArgs)
    {
        iTween oTween = oTarget.AddComponent<iTween>();
        oTween._szType = szType;
        oTween._aArgs = aArgs;
        oTween._fDelay = number(aArgs, "delay", 0);
        oTween._fTime = number(aArgs, "time", 1);
    }

    private static float number(Hashtable aArgs, string szKey, float fDefault)
    {
        return aArgs.ContainsKey(szKey) ? Convert.ToSingle(aArgs[szKey]) : fDefault;
    }

    private bool isLocal()
    {
        return _aArgs.ContainsKey("islocal") && (bool)_aArgs["islocal"];
    }

    private Vector3 current()
    {
        switch (_szType)
        {
            case "move": return isLocal() ? transform.localPosition : transform.position;
            case "scale": return transform.localScale;
            case "rotate": return transform.localEulerAngles;
            default: return new Vector3(number(_aArgs, "from", 0), 0, 0);
        }
    }

    private Vector3 target(Vector3 pCurrent)
    {
        if (_szType == "value") return new Vector3(number(_aArgs, "to", 0), 0, 0);
        string szWhole = _szType == "move" ? "position" : _szType == "scale" ? "scale" : "rotation";
        if (_aArgs.ContainsKey(szWhole)) return (Vector3)_aArgs[szWhole];
        return new Vector3(number(_aArgs, "x", pCurrent.x), number(_aArgs, "y", pCurrent.y), number(_aArgs, "z", pCurrent.z));
    }

    private void apply(Vector3 pValue)
    {
        switch (_szType)
        {
            case "move":
                if (isLocal()) transform.localPosition = pValue;
                else transform.position = pValue;
                break;
            case "scale":
                transform.localScale = pValue;
                break;
            case "rotate":
                transform.localEulerAngles = pValue;
                break;
            default:
                send("onupdate", "onupdatetarget", pValue.x);
                break;
        }
    }

    private void send(string szKey, string szTargetKey, object oValue)
    {
        if (!_aArgs.ContainsKey(szKey)) return;
        GameObject oTarget = _aArgs.ContainsKey(szTargetKey) ? (GameObject)_aArgs[szTargetKey] : gameObject;
        if (oTarget) oTarget.SendMessage((string)_aArgs[szKey], oValue);
    }

    private void begin()
    {
        // A tween of the same kind already running on this object gives way to the new one.
        foreach (iTween oOther in GetComponentsInChildren<iTween>(true))
        {
            if (oOther != this && oOther.gameObject == gameObject && oOther._bRunning && oOther._szType == _szType) oOther.stop();
        }
        _bRunning = true;
        _pFrom = current();
        _pTo = target(_pFrom);
    }

    void Update()
    {
        if (_bStopped) return;
        if (!_bRunning)
        {
            _fDelay -= Time.deltaTime;
            if (_fDelay > 0) return;
            begin();
        }
        _fElapsed += Time.deltaTime;
        float fProgress = _fTime <= 0 ? 1 : Math.Min(1, _fElapsed / _fTime);
        // Progress is always linear here, and any "easetype" argument is ignored. The real
        // plug-in's default ease is easeOutExpo.
        apply(Vector3.Lerp(_pFrom, _pTo, fProgress));
        if (fProgress >= 1)
        {
            stop();
            send("oncomplete", "oncompletetarget", null);
        }
    }
}
