// Stand-in for the iTween tween plug-in: a small working replacement. Each tween is a component on
// its object that runs linearly, frame by frame, over "time" seconds (default 1) after "delay"
// (default 0); keys it does not use, such as "easetype" and "onComplete", are ignored.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    string kind;
    Hashtable args;
    float elapsed;
    bool begun;
    Vector3 from;
    float fromAlpha;

    public static Hashtable Hash(params object[] pairs)
    {
        Hashtable hash = new Hashtable();
        for (int i = 0; i + 1 < pairs.Length; i += 2) hash[pairs[i]] = pairs[i + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args); }
    public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args); }
    public static void FadeTo(GameObject target, Hashtable args) { Launch(target, "fade", args); }

    // Sets the alpha given at once, then fades back to where it was.
    public static void FadeFrom(GameObject target, Hashtable args)
    {
        GUITexture gui = target.guiTexture;
        if (gui == null) return;
        float back = gui.color.a;
        gui.color = new Color(gui.color.r, gui.color.g, gui.color.b, Number(args, "alpha", back));
        args["alpha"] = back;
        Launch(target, "fade", args);
    }

    static void Launch(GameObject target, string kind, Hashtable args)
    {
        if (kind == "fade" && target.guiTexture == null) return;
        iTween tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.args = args;
    }

    static float Number(Hashtable args, string key, float fallback)
    {
        return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback;
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        float delay = Number(args, "delay", 0), time = Number(args, "time", 1);
        if (elapsed < delay) return;
        if (!begun)
        {
            begun = true;
            from = kind == "scale" ? transform.localScale : transform.position;
            if (kind == "fade") fromAlpha = guiTexture.color.a;
        }
        float k = time <= 0 ? 1 : Math.Min(1, (elapsed - delay) / time);
        if (kind == "fade")
        {
            Color c = guiTexture.color;
            c.a = fromAlpha + (Number(args, "alpha", fromAlpha) - fromAlpha) * k;
            guiTexture.color = c;
        }
        else
        {
            Vector3 v = new Vector3(Step(from.x, "x", k), Step(from.y, "y", k), Step(from.z, "z", k));
            if (kind == "scale") transform.localScale = v;
            else transform.position = v;
        }
        if (k >= 1) enabled = false;
    }

    float Step(float start, string axis, float k)
    {
        return start + (Number(args, axis, start) - start) * k;
    }
}
