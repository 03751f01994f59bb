// Stand-in for the LeanTween package: a small working tween engine with the calls the scripts make
// (move, moveY, scale, cancel; setOnComplete, setSpeed). The frame loop runs it once a frame, in
// scaled time; tweens go on for inactive objects and stop with a destroyed one.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class LTDescr
{
    public GameObject gameObject;
    public Vector3 from, to;
    public bool isScale, onlyY;
    public float duration, elapsed;
    public bool cancelled;
    public Action onComplete;

    public LTDescr setOnComplete(Action onComplete)
    {
        this.onComplete = onComplete;
        return this;
    }

    public LTDescr setSpeed(float speed)
    {
        duration = Vector3.Distance(from, to) / speed;
        return this;
    }

    public void apply(Vector3 value)
    {
        if (isScale) gameObject.transform.localScale = value;
        else gameObject.transform.position = value;
    }
}

public static class LeanTween
{
    public static List<LTDescr> tweens = new List<LTDescr>();

    static LTDescr add(GameObject gameObject, Vector3 from, Vector3 to, float time, bool isScale)
    {
        LTDescr tween = new LTDescr { gameObject = gameObject, from = from, to = to, duration = time, isScale = isScale };
        tweens.Add(tween);
        return tween;
    }

    public static LTDescr move(GameObject gameObject, Vector3 to, float time)
    {
        return add(gameObject, gameObject.transform.position, to, time, false);
    }

    public static LTDescr moveY(GameObject gameObject, float to, float time)
    {
        Vector3 from = gameObject.transform.position;
        return add(gameObject, from, new Vector3(from.x, to, from.z), time, false);
    }

    public static LTDescr scale(GameObject gameObject, Vector3 to, float time)
    {
        return add(gameObject, gameObject.transform.localScale, to, time, true);
    }

    public static void cancel(GameObject gameObject)
    {
        foreach (LTDescr tween in tweens.Where(t => t.gameObject == gameObject)) tween.cancelled = true;
        tweens.RemoveAll(t => t.cancelled);
    }

    public static void update()
    {
        foreach (LTDescr tween in tweens.ToList())
        {
            if (tween.cancelled) continue;
            if (tween.gameObject.destroyed) { tweens.Remove(tween); continue; }
            tween.elapsed += Time.deltaTime;
            float t = tween.duration <= 0 ? 1 : Math.Min(1, tween.elapsed / tween.duration);
            tween.apply(tween.from + (tween.to - tween.from) * t);
            if (t < 1) continue;
            tweens.Remove(tween);
            tween.onComplete?.Invoke();
        }
    }
}
