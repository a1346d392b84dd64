// The typed commands of the host: tap, drag, key, wait, scene, show, quit.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
    public static void Start(string prefsFile)
    {
        Engine.Reset(prefsFile);
        Scenes.Register();
        SceneManager.LoadScene("Loader");
    }

    /// <summary>Runs one command; false once the session should end.</summary>
    public static bool Execute(string line, TextWriter output)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return true;
        try
        {
            switch (words[0])
            {
                case "tap": Tap(words[1], words.Skip(2).ToArray(), output); break;
                case "drag": Drag(Find(words[1]), Find(words[2])); break;
                case "key": Engine.Key(words[1]); Engine.Frame(); break;
                case "wait": Engine.Run(float.Parse(words[1], CultureInfo.InvariantCulture)); break;
                case "scene": SceneManager.LoadScene(words[1]); break;
                case "show": Show(output); break;
                case "quit": return false;
                default: output.WriteLine("unknown command: " + words[0]); break;
            }
        }
        catch (Exception ex) when (ex is IndexOutOfRangeException || ex is FormatException || ex is ArgumentException || ex is InvalidCastException || ex is OverflowException)
        {
            output.WriteLine("bad command: " + line + " (" + ex.Message + ")");
        }
        return true;
    }

    /// <summary>An object by name or path (A/B/C), active ones first; "Name#2" is the third of that name.</summary>
    public static GameObject Find(string name)
    {
        int nth = 0;
        int hash = name.LastIndexOf('#');
        if (hash > 0)
        {
            nth = int.Parse(name.Substring(hash + 1));
            name = name.Substring(0, hash);
        }
        var found = Engine.Live().Where(g => g.name == name || Engine.PathOf(g).EndsWith("/" + name))
            .OrderBy(g => g.activeInHierarchy ? 0 : 1).Skip(nth).FirstOrDefault();
        return found ?? throw new ArgumentException("no object " + name);
    }

    static void Tap(string target, string[] args, TextWriter output)
    {
        int dot = target.LastIndexOf('.');
        var go = Find(target.Substring(0, dot));
        string method = target.Substring(dot + 1);
        if (method == nameof(GameManager.BuySuccess)) { output.WriteLine("refused: a purchase passes through the store only"); return; }
        foreach (object c in go.GetComponents<Component>().Cast<object>().Append(go))
        {
            var m = c is GameObject ? typeof(GameObject).GetMethod(method) : Engine.FindMethod(c.GetType(), method, args.Length);
            if (m != null && m.GetParameters().Length == args.Length)
            {
                var values = m.GetParameters().Select((p, i) => Convert.ChangeType(args[i], p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
                if (c is GameObject) m.Invoke(c, values);
                else Engine.Send(c, method, values);
                return;
            }
            var prop = c.GetType().GetProperty(method);
            if (prop != null && prop.CanWrite && args.Length == 1)
            {
                prop.SetValue(c, Convert.ChangeType(args[0], prop.PropertyType, CultureInfo.InvariantCulture));
                return;
            }
        }
        output.WriteLine("no method " + method + " on " + go.name);
    }

    /// <summary>Presses the pointer on one object, moves it onto another, and lets go.</summary>
    static void Drag(GameObject from, GameObject to)
    {
        Vector3 a = from.transform.position, b = to.transform.position;
        Engine.Pointer(a, true);
        foreach (var c in from.GetComponents<MonoBehaviour>()) Engine.Send(c, "OnMouseDown");
        for (int i = 1; i <= 10; i++)
        {
            Engine.Pointer(Vector3.Lerp(a, b, i / 10f), true);
            Engine.Frame();
        }
        Engine.Pointer(b, false);
        Engine.Frame();
    }

    static void Show(TextWriter output)
    {
        output.WriteLine("scene " + SceneManager.current + " at " + Time.time.ToString("0.00", CultureInfo.InvariantCulture) + " s");
        foreach (var g in Engine.Live().Where(g => g.activeInHierarchy))
        {
            string path = Engine.PathOf(g);
            foreach (var c in g.GetComponents<Component>())
            {
                string text = c is TMP_Text t ? t.text : c is Text u ? u.text : null;
                if (!string.IsNullOrEmpty(text)) output.WriteLine(path + " \"" + text + "\"");
                if (c is Image img && img.fillAmount < 1f) output.WriteLine(path + " fill " + img.fillAmount.ToString("0.00", CultureInfo.InvariantCulture));
                if (c is EnHp hp) output.WriteLine(path + " hp " + hp.lineTransform.localScale.x.ToString("0.00", CultureInfo.InvariantCulture));
                if (c is Boss_HP boss) output.WriteLine(path + " boss " + boss.line.rectTransform.localScale.x.ToString("0.00", CultureInfo.InvariantCulture));
                if (c is Slider s) output.WriteLine(path + " value " + s.value.ToString("0.00", CultureInfo.InvariantCulture));
            }
        }
        var clones = Engine.Live().Where(g => g.activeInHierarchy && g.name.EndsWith("(Clone)")).GroupBy(g => g.name);
        output.WriteLine("clones " + string.Join(" ", clones.Select(g => g.Key + " x" + g.Count())));
        var prefs = PlayerPrefs.All.Where(p => !p.Key.StartsWith("loot_")).GroupBy(p => p.Key.TrimEnd("0123456789".ToCharArray()))
            .Select(g => g.Count() == 1 ? g.First().Key + "=" + g.First().Value : g.Key + "=[" + string.Join(",", g.OrderBy(p => p.Key.Length).ThenBy(p => p.Key).Select(p => p.Value)) + "]");
        output.WriteLine("prefs " + string.Join(" ", prefs));
    }
}
