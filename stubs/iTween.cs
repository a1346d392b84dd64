// Stand-in for the iTween animation asset: ScaleTo runs as a tween of the tweening stand-in and
// calls its "oncomplete" method by name on its "oncompletetarget" (or the target itself).
using System.Collections;
using DG.Tweening;
using UnityEngine;

public class iTween
{
    public static Hashtable Hash(params object[] args)
    {
        var h = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
        return h;
    }

    public static void ScaleTo(GameObject target, Hashtable args)
    {
        var receiver = args["oncompletetarget"] as GameObject ?? target;
        target.transform.DOScale((Vector3)args["scale"], args["time"] is float t ? t : 1f).OnComplete(() =>
        {
            if (args["oncomplete"] is string method) receiver.SendMessage(method);
        });
    }
}
