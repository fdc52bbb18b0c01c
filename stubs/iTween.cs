// Stand-in for the iTween tweening library: a small replacement written from its callers in src/.
// Each tween is an iTween component on the tweened GameObject that moves, scales or fades it, sends
// oncomplete when done and then removes itself.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeOutBack, easeOutExpo, easeOutElastic }
    public enum LoopType { none, loop }

    enum eKind { Position, Scale, Alpha }

    eKind mKind;
    Hashtable mArgs;
    bool mBegun;
    Vector3 mStart, mEnd;
    int mFrames;

    // Pairs keys and values; keys match whatever their case.
    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i + 1 < args.Length; i += 2)
            hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, eKind.Position, false); }
    public static void MoveFrom(GameObject target, Hashtable args) { Launch(target, args, eKind.Position, true); }
    public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, eKind.Scale, false); }
    public static void ScaleFrom(GameObject target, Hashtable args) { Launch(target, args, eKind.Scale, true); }
    public static void FadeFrom(GameObject target, Hashtable args) { Launch(target, args, eKind.Alpha, true); }

    // "To" goes from the value at its start to the given one; "From" sets the given values at once and
    // goes back to the values the object had.
    static void Launch(GameObject target, Hashtable args, eKind kind, bool from)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.mKind = kind;
        tween.mArgs = args;
        if (!from)
            return;
        tween.mBegun = true;
        tween.mEnd = tween.Read();
        tween.mStart = tween.Named(tween.mEnd);
        tween.Write(tween.mStart);
    }

    void Update()
    {
        float delay = Number("delay", 0), time = Number("time", 1), elapsed = ++mFrames * Time.deltaTime - delay;
        if (elapsed < 0)
            return;
        if (!mBegun)
        {
            mBegun = true;
            mStart = Read();
            mEnd = Named(mStart);
        }
        float progress = time > 0 ? Math.Min(1, elapsed / time) : 1;
        Write(progress < 1 ? mStart + (mEnd - mStart) * Ease(progress) : mEnd);
        if (progress < 1)
            return;
        if (mArgs["looptype"] is LoopType && (LoopType)mArgs["looptype"] == LoopType.loop)
        {
            mFrames = (int)Math.Round(delay / Time.deltaTime);
            return;
        }
        Destroy(this);
        if (mArgs["oncomplete"] is string)
            ((mArgs["oncompletetarget"] as GameObject) ?? gameObject).SendMessage((string)mArgs["oncomplete"]);
    }

    float Number(string key, float fallback)
    {
        return mArgs[key] == null ? fallback : Convert.ToSingle(mArgs[key]);
    }

    // Only the named axes change.
    Vector3 Named(Vector3 value)
    {
        string[] axes = mKind == eKind.Alpha ? new[] { "a" } : new[] { "x", "y", "z" };
        for (int i = 0; i < axes.Length; i++)
            value[i] = Number(axes[i], value[i]);
        return value;
    }

    Vector3 Read()
    {
        if (mKind == eKind.Position)
            return transform.position;
        if (mKind == eKind.Scale)
            return transform.localScale;
        return new Vector3(Tint().a, 0, 0);
    }

    void Write(Vector3 value)
    {
        if (mKind == eKind.Position)
            transform.position = value;
        else if (mKind == eKind.Scale)
            transform.localScale = value;
        else
        {
            Color tint = Tint();
            tint.a = value.x;
            if (guiTexture)
                guiTexture.color = tint;
            else
                renderer.material.color = tint;
        }
    }

    // The alpha of the GUITexture's colour, else of the renderer's material colour.
    Color Tint()
    {
        return guiTexture ? guiTexture.color : renderer.material.color;
    }

    float Ease(float t)
    {
        EaseType ease = EaseType.easeOutExpo;
        if (mArgs["easetype"] is EaseType)
            ease = (EaseType)mArgs["easetype"];
        else if (mArgs["easetype"] is string)
            Enum.TryParse((string)mArgs["easetype"], true, out ease);
        switch (ease)
        {
            case EaseType.linear:
                return t;
            case EaseType.easeOutBack:
                t -= 1;
                return t * t * (2.70158f * t + 1.70158f) + 1;
            case EaseType.easeOutElastic:
                return (float)(Math.Pow(2, -10 * t) * Math.Sin((t - 0.075) * 2 * Math.PI / 0.3) + 1);
            default:
                return 1 - (float)Math.Pow(2, -10 * t);
        }
    }
}
