using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.StandIn;
using UnityEngine.UI;

// Does Unity's part for a player: boots the first scene, runs frames and turns commands into input.
public static class Player
{
    public const int FRAMES_PER_SECOND = 60;
    private const int GESTURE_STEPS = 10;

    public static void Boot()
    {
        Scenes.Register();
        SceneManager.LoadScene("menu");
        Engine.Frame();
        Engine.Frame();
    }

    public static void Wait(float fSeconds)
    {
        for (int i = 0; i < Math.Round(fSeconds * FRAMES_PER_SECOND); i++) Engine.Frame();
    }

    // The active object at a path from a scene root ("Game/Interface/hint_but"), or null.
    public static GameObject Find(string szPath)
    {
        string[] aParts = szPath.Split('/');
        GameObject oFound = pick(Engine.roots, aParts[0]);
        for (int i = 1; i < aParts.Length && oFound != null; i++) oFound = pick(children(oFound.transform), aParts[i]);
        return oFound;
    }

    private static List<GameObject> children(Transform oParent)
    {
        List<GameObject> aChildren = new List<GameObject>();
        for (int i = 0; i < oParent.childCount; i++) aChildren.Add(oParent.GetChild(i).gameObject);
        return aChildren;
    }

    private static GameObject pick(IEnumerable<GameObject> aObjects, string szName)
    {
        foreach (GameObject oObject in aObjects)
        {
            if (oObject && oObject.name == szName && oObject.activeInHierarchy) return oObject;
        }
        return null;
    }

    // Mouse down over the object, then up the next frame; false when there is none or a cover hides it.
    public static bool Click(string szPath)
    {
        GameObject oTarget = Find(szPath);
        if (oTarget == null || Cover(oTarget) != null) return false;
        Engine.s_oMouseTarget = oTarget;
        Input.SetMouse(true, false);
        Engine.Frame();
        Input.SetMouse(false, true);
        Engine.Frame();
        Engine.s_oMouseTarget = null;
        return true;
    }

    // The active cover lying over the object, which takes its click in Unity, or null: a lock_menu over
    // its siblings and all under them; a blockpanel over its own root but its ancestors, and over every older root.
    public static GameObject Cover(GameObject oTarget)
    {
        for (Transform oNode = oTarget.transform; oNode.parent != null; oNode = oNode.parent)
        {
            GameObject oLock = pick(children(oNode.parent), "lock_menu");
            if (oLock != null && oLock != oNode.gameObject) return oLock;
        }
        int iTargetRoot = Engine.roots.IndexOf(oTarget.transform.root.gameObject);
        for (int i = Engine.roots.Count - 1; i >= iTargetRoot; i--)
        {
            GameObject oBlock = blockPanel(Engine.roots[i].transform);
            if (oBlock != null && (i > iTargetRoot || !isUnder(oBlock.transform, oTarget.transform) && !isUnder(oTarget.transform, oBlock.transform))) return oBlock;
        }
        return null;
    }

    private static GameObject blockPanel(Transform oObject)
    {
        if (!oObject.gameObject.activeInHierarchy) return null;
        if (oObject.name == "blockpanel") return oObject.gameObject;
        for (int i = 0; i < oObject.childCount; i++)
        {
            GameObject oBlock = blockPanel(oObject.GetChild(i));
            if (oBlock != null) return oBlock;
        }
        return null;
    }

    private static bool isUnder(Transform oObject, Transform oAncestor)
    {
        for (; oObject != null; oObject = oObject.parent)
        {
            if (oObject == oAncestor) return true;
        }
        return false;
    }

    public static string PathOf(GameObject oObject)
    {
        Transform oParent = oObject.transform.parent;
        return oParent == null ? oObject.name : PathOf(oParent.gameObject) + "/" + oObject.name;
    }

    // One finger from (x0, y0) to (x1, y1), screen pixels.
    public static void Drag(float fX0, float fY0, float fX1, float fY1)
    {
        Vector2 pFrom = new Vector2(fX0, fY0);
        Vector2 pStep = (new Vector2(fX1, fY1) - pFrom) / GESTURE_STEPS;
        touch(new Touch { position = pFrom, phase = TouchPhase.Began });
        for (int i = 1; i <= GESTURE_STEPS; i++) touch(new Touch { position = pFrom + pStep * i, deltaPosition = pStep, phase = TouchPhase.Moved });
        touch(new Touch { position = pFrom + pStep * GESTURE_STEPS, phase = TouchPhase.Ended });
    }

    // Two fingers around the screen's centre, from distance d0 to d1 apart.
    public static void Pinch(float fDistance0, float fDistance1)
    {
        float fStep = (fDistance1 - fDistance0) / GESTURE_STEPS;
        for (int i = 0; i <= GESTURE_STEPS; i++)
        {
            float fHalf = (fDistance0 + fStep * i) / 2;
            TouchPhase ePhase = i == 0 ? TouchPhase.Began : TouchPhase.Moved;
            Vector2 pDelta = new Vector2(i == 0 ? 0 : fStep / 2, 0);
            touch(finger(0, -fHalf, pDelta * -1, ePhase), finger(1, fHalf, pDelta, ePhase));
        }
        touch(finger(0, -fDistance1 / 2, Vector2.zero, TouchPhase.Ended), finger(1, fDistance1 / 2, Vector2.zero, TouchPhase.Ended));
    }

    private static Touch finger(int iId, float fOffsetX, Vector2 pDelta, TouchPhase ePhase)
    {
        return new Touch { fingerId = iId, position = new Vector2(Screen.width / 2f + fOffsetX, Screen.height / 2f), deltaPosition = pDelta, phase = ePhase };
    }

    private static void touch(params Touch[] aTouches)
    {
        Input.SetTouches(aTouches);
        Engine.Frame();
    }

    // Every active object's path, with its Text and its sprite's name.
    public static List<string> Show()
    {
        List<string> aLines = new List<string>();
        foreach (GameObject oRoot in Engine.roots)
        {
            if (oRoot.activeInHierarchy) describe(oRoot.transform, oRoot.name, aLines);
        }
        return aLines;
    }

    private static void describe(Transform oObject, string szPath, List<string> aLines)
    {
        string szLine = szPath;
        Text oText;
        SpriteRenderer oRenderer;
        if (oObject.gameObject.TryGetComponent(out oText)) szLine += " \"" + oText.text + "\"";
        if (oObject.gameObject.TryGetComponent(out oRenderer) && oRenderer.sprite) szLine += " [" + oRenderer.sprite.name + "]";
        aLines.Add(szLine);
        for (int i = 0; i < oObject.childCount; i++)
        {
            Transform oChild = oObject.GetChild(i);
            if (oChild.gameObject.activeSelf) describe(oChild, szPath + "/" + oChild.name, aLines);
        }
    }
}
