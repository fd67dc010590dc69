// Stand-in for iTween, the outside tween library, which no registry here serves: Hash, MoveTo,
// ScaleTo, RotateTo and ShakeRotation with the keys that the scene scripts pass, tweening for real
// over game time, and iTweenPath for the scene's named paths. Written from the scripts' calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// One tween, a behaviour on the object that it moves, driven by the engine's frame loop, so that
/// tweens ending on the same frame send their oncomplete in the order they were started. A new
/// tween of the same kind on an object replaces the one running there. Where no easetype is
/// given, the tween is linear.
/// </summary>
public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeInOutBounce, easeOutBack, easeInBounce, easeInOutBack }

    public enum LoopType { none, loop, pingPong }

    string kind;
    Hashtable args;
    float elapsed, time;
    bool begun;
    Vector3 from;
    Vector3[] points;

    /// <summary>Keys are read whatever their letter case.</summary>
    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i < args.Length; i += 2) hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args) => Launch(target, "move", args);

    public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, "scale", args);

    public static void RotateTo(GameObject target, Hashtable args) => Launch(target, "rotate", args);

    public static void ShakeRotation(GameObject target, Hashtable args) => Launch(target, "shake", args);

    public static void ShakeRotation(GameObject target, Vector3 amount, float time) =>
        ShakeRotation(target, Hash("amount", amount, "time", time));

    static void Launch(GameObject target, string kind, Hashtable args)
    {
        foreach (iTween running in target.components.OfType<iTween>().Where(t => t.kind == kind).ToList()) Destroy(running);
        iTween tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.args = args;
    }

    /// <summary>int, float and double values alike.</summary>
    float Float(string key, float otherwise) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;

    Vector3 Axes(Vector3 start) => new Vector3(Float("x", start.x), Float("y", start.y), Float("z", start.z));

    bool Local => args["islocal"] is bool local && local;

    /// <summary>The start values are taken when the delay is over.</summary>
    void Begin()
    {
        begun = true;
        switch (kind)
        {
            case "move":
                from = Local ? transform.localPosition : transform.position;
                points = args["path"] as Vector3[] ?? new[] { from, Axes(from) };
                break;
            case "scale":
                from = transform.localScale;
                points = new[] { from, (Vector3)args["scale"] };
                break;
            case "rotate":
                from = transform.eulerAngles;
                points = new[] { from, Axes(from) };
                break;
            default:
                from = transform.eulerAngles;
                break;
        }
        time = args.ContainsKey("speed") ? Length() / Float("speed", 1f) : Float("time", 1f);
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        float delay = Float("delay", 0f);
        if (elapsed < delay - 1e-4f) return;
        if (!begun) Begin();
        float t = time <= 0f ? 1f : (elapsed - delay) / time;
        LoopType loop = args["looptype"] is LoopType type ? type : LoopType.none;
        bool done = loop == LoopType.none && t >= 1f - 1e-4f;
        if (done) t = 1f;
        else if (loop == LoopType.loop) t %= 1f;
        else if (loop == LoopType.pingPong) t = 1f - Math.Abs(t % 2f - 1f);
        switch (kind)
        {
            case "move":
                if (Local) transform.localPosition = At(Ease(t));
                else transform.position = At(Ease(t));
                break;
            case "scale":
                transform.localScale = At(Ease(t));
                break;
            case "rotate":
                transform.eulerAngles = At(Ease(t));
                break;
            default:
                transform.eulerAngles = from + (Vector3)args["amount"] * ((1f - t) * (float)Math.Sin(t * 60f));
                break;
        }
        if (!done) return;
        Destroy(this);
        if (args["oncomplete"] is string method) (args["oncompletetarget"] as GameObject ?? gameObject).SendMessage(method);
    }

    float Length()
    {
        float length = 0f;
        for (int i = 1; i < points.Length; i++) length += Vector3.Distance(points[i - 1], points[i]);
        return length;
    }

    /// <summary>The point at that share of the way; on a path of more than two points, by length.</summary>
    Vector3 At(float share)
    {
        if (points.Length == 2) return points[0] + (points[1] - points[0]) * share;
        float left = Math.Clamp(share, 0f, 1f) * Length();
        for (int i = 1; i < points.Length; i++)
        {
            float segment = Vector3.Distance(points[i - 1], points[i]);
            if (segment > 0f && left <= segment) return points[i - 1] + (points[i] - points[i - 1]) * (left / segment);
            left -= segment;
        }
        return points[points.Length - 1];
    }

    // Penner's easing equations for the five ease types that the scripts name.
    float Ease(float t)
    {
        const float s = 1.70158f, s2 = s * 1.525f;
        switch (args["easetype"] is EaseType type ? type : EaseType.linear)
        {
            case EaseType.easeInBounce: return 1f - Bounce(1f - t);
            case EaseType.easeInOutBounce: return t < 0.5f ? (1f - Bounce(1f - 2f * t)) / 2f : Bounce(2f * t - 1f) / 2f + 0.5f;
            case EaseType.easeOutBack: return Back(t - 1f, s) + 1f;
            case EaseType.easeInOutBack: return t < 0.5f ? -Back(-2f * t, s2) / 2f : Back(2f * t - 2f, s2) / 2f + 1f;
            default: return t;
        }
    }

    static float Back(float u, float s) => u * u * ((s + 1f) * u + s);

    static float Bounce(float t)
    {
        float a = 7.5625f;
        if (t < 1f / 2.75f) return a * t * t;
        if (t < 2f / 2.75f) return a * (t - 1.5f / 2.75f) * (t - 1.5f / 2.75f) + 0.75f;
        if (t < 2.5f / 2.75f) return a * (t - 2.25f / 2.75f) * (t - 2.25f / 2.75f) + 0.9375f;
        return a * (t - 2.625f / 2.75f) * (t - 2.625f / 2.75f) + 0.984375f;
    }
}

/// <summary>A named path of the scene; GetPath gives its nodes.</summary>
public class iTweenPath : MonoBehaviour
{
    public string pathName;
    public List<Vector3> nodes = new List<Vector3>();

    public static Vector3[] GetPath(string requestedName) =>
        Engine.behaviours.OfType<iTweenPath>().First(p => p.pathName == requestedName).nodes.ToArray();
}
