// The user's taps and drags, one command a line, as the engine would relay them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

namespace Player
{
    /// <summary>
    /// Runs one command line against the live scene, one frame step at a time, and answers with the
    /// text to print.
    /// </summary>
    public static class Commands
    {
        /// <summary>Runs one command and returns what it shows. Errors are reported, not thrown.</summary>
        public static string Execute(string line)
        {
            List<string> words = Split(line);
            // A blank line or one starting with # does nothing and prints nothing.
            if (words.Count == 0 || words[0].StartsWith("#")) return string.Empty;
            try
            {
                switch (words[0])
                {
                    // Numbers are read with the invariant culture, so "0.5" works under any
                    // locale. A missing argument makes the list indexer throw
                    // ArgumentOutOfRangeException, which the filter below turns into an error
                    // line.
                    case "wait": Engine.Run(float.Parse(words[1], CultureInfo.InvariantCulture)); return string.Empty;
                    case "scene": return Application.loadedLevelName;
                    case "show": return Show(Resolve(words[1]).transform, 0);
                    case "set":
                        // With no value given, the field is cleared.
                        Resolve(words[1]).GetComponent<InputField>().text = words.Count > 2 ? words[2] : string.Empty;
                        return string.Empty;
                    case "drag":
                        // Defaults: a step of 6 over 5 frames.
                        Drag(words.Count > 1 ? float.Parse(words[1], CultureInfo.InvariantCulture) : 6, words.Count > 2 ? int.Parse(words[2]) : 5);
                        return string.Empty;
                    default: return Call(words);
                }
            }
            catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException || e is ArgumentOutOfRangeException)
            {
                // Only the parse and lookup failures named in the filter end here. Any other
                // exception reaches the caller.
                return "error: " + e.Message;
            }
        }

        /// <summary>
        /// Splits on spaces outside double quotes. Quotes only toggle the mode and are dropped, so
        /// set A "x y" gives three words and a"b c"d gives the one word "ab cd". Runs of spaces add
        /// no empty words, and an unclosed quote runs to the end.
        /// </summary>
        static List<string> Split(string line)
        {
            List<string> words = new List<string>();
            StringBuilder word = null;
            bool quoted = false;
            foreach (char c in line.Trim())
            {
                // Starting the word at the quote lets "" stand for an empty argument.
                if (c == '"') { quoted = !quoted; word = word ?? new StringBuilder(); }
                else if (c == ' ' && !quoted) { if (word != null) words.Add(word.ToString()); word = null; }
                else (word = word ?? new StringBuilder()).Append(c);
            }
            if (word != null) words.Add(word.ToString());
            return words;
        }

        /// <summary>"Root/child/..." : the root must be an active object of the scene.</summary>
        public static GameObject Resolve(string path)
        {
            // Only the first segment goes through GameObject.Find, so it must be an active root.
            // The rest is passed whole to Transform.Find on that root.
            int slash = path.IndexOf('/');
            GameObject root = GameObject.Find(slash < 0 ? path : path.Substring(0, slash));
            if (root == null) throw new ArgumentException("no such object: " + path);
            return slash < 0 ? root : root.transform.Find(path.Substring(slash + 1)).gameObject;
        }

        /// <summary>"path Component.Method [arguments]", as a button's click calls it. A button
        /// that is off, the target's own or the one that delivers the handler, takes no tap.</summary>
        static string Call(List<string> words)
        {
            if (words.Count < 2 || !words[1].Contains(".")) throw new ArgumentException("unknown command: " + words[0]);
            GameObject target = Resolve(words[0]);
            string[] parts = words[1].Split('.');
            Component component = null;
            foreach (Component c in target.GetComponents<Component>())
                if (c.GetType().Name == parts[0]) component = c;
            if (component == null) throw new ArgumentException("no component " + parts[0] + " on " + words[0]);
            MethodInfo method = null;
            foreach (MethodInfo m in component.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public))
                if (m.Name == parts[1] && m.GetParameters().Length == words.Count - 2) method = m;
            if (method == null) throw new ArgumentException("no method " + words[1] + " with " + (words.Count - 2) + " arguments");
            // Refused even though the method exists: these run only from an IAPButton's answer.
            if (Array.IndexOf(Scenes.PurchaseHandlers, parts[1]) >= 0) throw new ArgumentException("a purchase goes through its IAPButton");
            Button[] own = target.GetComponents<Button>();
            // The lookup key is the words after the path joined by single spaces, e.g.
            // "BottomBar.JokerMove2 1". It must match a Scenes.Buttons key exactly.
            string handler = string.Join(" ", words.GetRange(1, words.Count - 1)), path;
            // A Button on the target itself comes first. With neither a Button nor a listed
            // handler, the call goes through unchecked.
            Button button = own.Length > 0 ? own[0] : Scenes.Buttons.TryGetValue(handler, out path) ? Resolve(path).GetComponent<Button>() : null;
            if (button != null && !(button.enabled && button.interactable)) return "refused: the button " + button.name + " is off";
            ParameterInfo[] parameters = method.GetParameters();
            object[] args = new object[parameters.Length];
            for (int i = 0; i < args.Length; i++)
            {
                Type type = parameters[i].ParameterType;
                string word = words[i + 2];
                // Only int, bool and GameObject are converted. Any other parameter type gets the
                // raw string, and Invoke then throws ArgumentException unless it takes a string.
                args[i] = type == typeof(int) ? int.Parse(word) : type == typeof(bool) ? bool.Parse(word) : type == typeof(GameObject) ? (object)Resolve(word) : word;
            }
            try { method.Invoke(component, args); }
            catch (TargetInvocationException e) { Engine.Log(e.InnerException); }
            string scene = Application.loadedLevelName;
            Engine.Frame();
            // When the handler changed the scene, the new scene gets a frame of its own before the
            // next command.
            if (scene != Application.loadedLevelName) Engine.Frame();
            return string.Empty;
        }

        /// <summary>Press on the wheel, move by a Mouse X step for some frames, release.</summary>
        public static void Drag(float step, int frames)
        {
            // Presses at half the wheel's collider radius, (50, 0), so the press lands on the
            // wheel. Each frame moves down by step and reports step as the Mouse X delta. The
            // defaults end at (50, -30).
            Vector3 at = new Vector3(Scenes.WheelRadius / 2, 0, 0);
            Input.SetMouse(true, false, at, 0, 0);
            Engine.Frame();
            for (int i = 0; i < frames; i++)
            {
                at = new Vector3(at.x, at.y - step, 0);
                Input.SetMouse(false, false, at, step, 0);
                Engine.Frame();
            }
            Input.SetMouse(false, true, at, 0, 0);
            Engine.Frame();
        }

        /// <summary>
        /// Two spaces of indent per level. Inactive children are still listed. The else-if chain
        /// reports a component under the first type it matches.
        /// </summary>
        static string Show(Transform t, int depth)
        {
            GameObject go = t.gameObject;
            StringBuilder sb = new StringBuilder(new string(' ', depth * 2) + go.name + (go.activeSelf ? "" : " (inactive)"));
            foreach (Component c in go.GetComponents<Component>())
            {
                if (c is Text text) sb.Append(" text=\"" + text.text + "\"" + (text.enabled ? "" : "(off)"));
                else if (c is Image image) sb.Append(" fill=" + image.fillAmount.ToString(CultureInfo.InvariantCulture));
                else if (c is Animator anim && anim.state != string.Empty) sb.Append(" anim=" + anim.state);
                else if (c is Button button) sb.Append(" button=" + (button.enabled && button.interactable ? "on" : "off"));
            }
            sb.Append('\n');
            foreach (Transform child in t) sb.Append(Show(child, depth + 1));
            return sb.ToString();
        }
    }
}
