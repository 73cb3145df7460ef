// Stand-in for iTween, the tweening library that the scripts call; no registry serves it. A small
// working replacement written from its callers: each tween runs linearly over its time through the
// engine stand-in's frames, and a new tween of the same kind stops the one running on that object.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    string loai;
    bool dung;
    Vector3 own;

    public static void MoveTo(GameObject target, Vector3 position, float time)
    {
        Vector3 from = target.transform.position;
        Tween(target, "move", time, k => target.transform.position = from + (position - from) * k);
    }

    // Starts the object at that scale and brings it back to its own over the time.
    public static void ScaleFrom(GameObject target, Vector3 scale, float time)
    {
        iTween running = (iTween)target.components.Find(c => c is iTween t && t.loai == "scale" && !t.dung);
        Vector3 own = running != null ? running.own : target.transform.localScale;
        Tween(target, "scale", time, k => target.transform.localScale = scale + (own - scale) * k).own = own;
    }

    // Takes the alpha of the object's sprite there.
    public static void FadeTo(GameObject target, float alpha, float time)
    {
        SpriteRenderer r = target.GetComponent<SpriteRenderer>();
        if (r == null) return;
        float from = r.color.a;
        Tween(target, "fade", time, k => r.color.a = from + (alpha - from) * k);
    }

    static iTween Tween(GameObject target, string loai, float time, Action<float> apply)
    {
        foreach (Component c in target.components)
            if (c is iTween t && t.loai == loai) t.dung = true;
        iTween moi = target.AddComponent<iTween>();
        moi.loai = loai;
        moi.StartCoroutine(moi.Chay(time, apply));
        return moi;
    }

    IEnumerator Chay(float time, Action<float> apply)
    {
        float start = Time.time;
        while (!dung)
        {
            float k = time <= 0 ? 1 : Math.Min(1, (Time.time - start) / time);
            apply(k);
            if (k >= 1) break;
            yield return null;
        }
        Destroy(this);
    }
}
