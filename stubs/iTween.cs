// Stand-in for iTween: each tween sets its target "x", "y", "z" or "scale" at once; time, speed,
// delay, easing and loops are not animated.
using System;
using System.Collections;
using UnityEngine;

public class iTween
{
    public enum EaseType { linear, easeInBounce, easeOutBack, easeInBack }
    public enum LoopType { loop, pingPong }

    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable();
        // An odd argument count throws here at args[i + 1]. iTween's Hash instead logs an error
        // and gives null.
        for (int i = 0; i < args.Length; i += 2)
            hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        target.transform.position = To(target.transform.position, args);
    }

    public static void ScaleTo(GameObject target, Hashtable args)
    {
        target.transform.localScale = args["scale"] is Vector3 scale ? scale : To(target.transform.localScale, args);
    }

    public static void RotateTo(GameObject target, Hashtable args)
    {
        target.transform.eulerAngles = To(target.transform.eulerAngles, args);
    }

    static Vector3 To(Vector3 from, Hashtable args)
    {
        return new Vector3(Value(args, "x", from.x), Value(args, "y", from.y), Value(args, "z", from.z));
    }

    static float Value(Hashtable args, string key, float current)
    {
        return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : current;
    }
}
