// Stand-in for the LeanTween asset: the tweens the game starts, each moving its value from where it
// is to its end over the tween's time, on the engine stand-in's frame loop (scaled time).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class LTDescr
{
    internal GameObject target;
    internal Func<Vector3> from;
    internal Vector3 start, end;
    internal Action<Vector3> apply;
    internal float time, delay, elapsed;
    internal int legs = 1;
    internal Func<float, float> ease = t => t;
    internal Vector3[] path;
    internal bool begun;

    /// <summary>
    /// Here a count below 1 gives a single there-and-back pass (two legs). In LeanTween, -1
    /// ping-pongs without end.
    /// </summary>
    public LTDescr setLoopPingPong(int loops) { legs = 2 * Math.Max(loops, 1); return this; }
    public LTDescr setDelay(float seconds) { delay = seconds; return this; }
    public LTDescr setEaseInOutCirc()
    {
        ease = t => t < 0.5f ? (1 - (float)Math.Sqrt(1 - 4 * t * t)) / 2 : ((float)Math.Sqrt(1 - Math.Pow(-2 * t + 2, 2)) + 1) / 2;
        return this;
    }
    public LTDescr setEaseInCubic() { ease = t => t * t * t; return this; }
    /// <summary>The thrown item turns to face along its path.</summary>
    public LTDescr setOrientToPath2d(bool doesOrient) { orient = doesOrient; return this; }
    internal bool orient;

    // Moves on by dt; false once finished.
    internal bool Advance(float dt)
    {
        if (target == null) return false;
        if (delay > 0) { delay -= dt; if (delay > 0) return true; dt = -delay; delay = 0; }
        if (!begun) { begun = true; start = from(); }
        elapsed += dt;
        float total = time * legs;
        float t = time <= 0 ? legs : Math.Min(elapsed, total) / time;
        int leg = Math.Min((int)t, legs - 1);
        float f = Math.Min(t - leg, 1f);
        if (leg % 2 == 1) f = 1 - f;
        if (elapsed >= total) f = legs % 2 == 0 ? 0 : 1;
        Set(ease(f));
        return elapsed < total;
    }

    void Set(float f)
    {
        if (path == null) { apply(start + (end - start) * f); return; }
        // Cubic Bezier segments of four points each: start, two control points, end.
        int segments = Math.Max(1, (path.Length - 1) / 3);
        float s = Math.Min(f * segments, segments - 1e-6f);
        int i = (int)s * 3; float u = s - (int)s, v = 1 - u;
        Vector3 p = path[i] * (v * v * v) + path[i + 1] * (3 * v * v * u) + path[i + 2] * (3 * v * u * u) + path[Math.Min(i + 3, path.Length - 1)] * (u * u * u);
        if (orient)
        {
            Vector3 ahead = p - target.transform.position;
            if (ahead.magnitude > 1e-5f) target.transform.localEulerAngles = new Vector3(0, 0, (float)(Math.Atan2(ahead.y, ahead.x) * 180 / Math.PI));
        }
        apply(p);
    }
}

public class LTBezierPath
{
    public Vector3[] pts;
    public LTBezierPath(Vector3[] pts) { this.pts = pts; }
}

public static class LeanTween
{
    static readonly List<LTDescr> tweens = new List<LTDescr>();

    static LeanTween()
    {
        Frames.Tick += dt => { foreach (var t in tweens.ToList()) if (!t.Advance(dt)) tweens.Remove(t); };
        Frames.Tweening = () => tweens.Count > 0;
        Frames.Cleared += tweens.Clear;
    }

    static LTDescr Add(GameObject target, Vector3 to, float time, Func<Vector3> from, Action<Vector3> apply)
    {
        var d = new LTDescr { target = target, end = to, time = time, from = from, apply = apply };
        tweens.Add(d);
        return d;
    }

    static Vector3 Alpha(Color c) => new Vector3(c.a, 0, 0);

    public static LTDescr rotateLocal(GameObject go, Vector3 to, float time) =>
        Add(go, to, time, () => go.transform.localEulerAngles, v => go.transform.localEulerAngles = v);

    public static LTDescr rotateZ(GameObject go, float to, float time)
    {
        var e = go.transform.localEulerAngles;
        return Add(go, new Vector3(e.x, e.y, to), time, () => go.transform.localEulerAngles, v => go.transform.localEulerAngles = v);
    }

    public static LTDescr move(GameObject go, Vector3[] path, float time)
    {
        var d = Add(go, path[path.Length - 1], time, () => go.transform.position, v => go.transform.position = v);
        d.path = path;
        return d;
    }

    public static LTDescr move(RectTransform rect, Vector3 to, float time) =>
        Add(rect.gameObject, to, time, () => rect.anchoredPosition, v => rect.anchoredPosition = v);

    public static LTDescr scale(GameObject go, Vector3 to, float time) =>
        Add(go, to, time, () => go.transform.localScale, v => go.transform.localScale = v);

    public static LTDescr scale(RectTransform rect, Vector3 to, float time) => scale(rect.gameObject, to, time);

    /// <summary>The sprite's alpha.</summary>
    public static LTDescr alpha(GameObject go, float to, float time)
    {
        var sprite = go.GetComponent<SpriteRenderer>();
        return Add(go, new Vector3(to, 0, 0), time, () => Alpha(sprite.color), v => sprite.color = new Color(sprite.color.r, sprite.color.g, sprite.color.b, v.x));
    }

    /// <summary>The UI image's alpha.</summary>
    public static LTDescr alpha(RectTransform rect, float to, float time)
    {
        var image = rect.GetComponent<Image>();
        return Add(rect.gameObject, new Vector3(to, 0, 0), time, () => Alpha(image.color), v => image.color = new Color(image.color.r, image.color.g, image.color.b, v.x));
    }

    /// <summary>The UI text's alpha.</summary>
    public static LTDescr textAlpha(RectTransform rect, float to, float time)
    {
        var text = rect.GetComponent<Text>();
        return Add(rect.gameObject, new Vector3(to, 0, 0), time, () => Alpha(text.color), v => text.color = new Color(text.color.r, text.color.g, text.color.b, v.x));
    }

    public static LTDescr alphaText(RectTransform rect, float to, float time) => textAlpha(rect, to, time);

    /// <summary>The sprite's colour, alpha kept.</summary>
    public static LTDescr color(GameObject go, Color to, float time)
    {
        var sprite = go.GetComponent<SpriteRenderer>();
        return Add(go, new Vector3(to.r, to.g, to.b), time, () => new Vector3(sprite.color.r, sprite.color.g, sprite.color.b),
            v => sprite.color = new Color(v.x, v.y, v.z, sprite.color.a));
    }

    public static void cancel(GameObject go) => tweens.RemoveAll(t => t.target == (object)go);

    public static bool isTweening(GameObject go) => tweens.Any(t => t.target == (object)go);
}
