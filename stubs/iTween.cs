// Stand-in for iTween, the tweening library: ScaleTo, MoveTo and FadeTo move local scale x/y,
// position x/y or the alpha of the target's GUITexture and Renderer colours over "time" seconds,
// linear or spring, then send "oncomplete" to the target. Only what the game's scripts call.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, spring }

    // False pauses the tween.
    public bool isRunning = true;
    Hashtable args;
    string kind;
    float time, elapsed, fromAlpha, toAlpha;
    Vector3 from, to;

    // Keys are read ignoring case.
    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i + 1 < args.Length; i += 2)
            hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void ScaleTo(GameObject target, Hashtable args)
    {
        Launch(target, args, "scale");
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        Launch(target, args, "move");
    }

    public static void FadeTo(GameObject target, Hashtable args)
    {
        Launch(target, args, "fade");
    }

    static void Launch(GameObject target, Hashtable args, string kind)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.args = args;
        tween.kind = kind;
        tween.time = args["time"] == null ? 1f : Convert.ToSingle(args["time"]);
        tween.from = kind == "scale" ? target.transform.localScale : target.transform.position;
        tween.to = new Vector3(Value(args, "x", tween.from.x), Value(args, "y", tween.from.y), tween.from.z);
        GUITexture g = target.GetComponent<GUITexture>();
        Renderer r = target.GetComponent<Renderer>();
        tween.fromAlpha = g != null ? g.color.a : r != null ? r.material.color.a : 1f;
        tween.toAlpha = Value(args, "alpha", tween.fromAlpha);
    }

    static float Value(Hashtable args, string key, float otherwise)
    {
        return args[key] == null ? otherwise : Convert.ToSingle(args[key]);
    }

    void Update()
    {
        if (!isRunning)
            return;
        elapsed += Time.deltaTime;
        float t = Math.Min(elapsed / time, 1f);
        // Spring overshoots the end and settles on it.
        if (args["easeType"] != null && args["easeType"].ToString() == "spring")
            t = (float)(1 - Math.Cos(t * Math.PI * 2.5) * (1 - t) * (1 - t));
        if (kind == "fade")
            SetAlpha(fromAlpha + (toAlpha - fromAlpha) * t);
        else if (kind == "scale")
            transform.localScale = from + (to - from) * t;
        else
            transform.position = from + (to - from) * t;
        if (elapsed < time)
            return;
        enabled = false;
        Destroy(this);
        if (args["oncomplete"] != null)
            SendMessage((string)args["oncomplete"]);
    }

    void SetAlpha(float alpha)
    {
        GUITexture g = GetComponent<GUITexture>();
        Renderer r = renderer;
        if (g != null)
            g.color = new Color(g.color.r, g.color.g, g.color.b, alpha);
        if (r != null)
            r.material.color = new Color(r.material.color.r, r.material.color.g, r.material.color.b, alpha);
    }
}
