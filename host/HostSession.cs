// The host: builds the kernel with the client's composition root, points every server address
// at the configured machine and turns typed commands into engine input.
using System;
using System.Linq;
using System.Text;
using Planet;
using Planet.Enums;
using Planet.Tools;
using UnityEngine;

namespace PlanetHost
{
    public class HostSession
    {
        public Planet.Application Application { get; private set; }

        /// <summary>
        /// Points the client at <paramref name="server"/> ("host:port", default 127.0.0.1:5055),
        /// builds the kernel and starts the client.
        /// </summary>
        public static HostSession Start(string server)
        {
            var address = string.IsNullOrEmpty(server) ? "127.0.0.1:5055" : server;
            int colon = address.LastIndexOf(':');
            var host = address.Substring(0, colon);
            int port = int.Parse(address.Substring(colon + 1));
            foreach (GlobalGameType gameType in Enum.GetValues(typeof(GlobalGameType)))
            {
                Constants.SetServerAddress(new Couple<string, int>(host, port), gameType);
            }

            var kernel = UnityInjector.CreateKernel(new ApplicationModule());
            var session = new HostSession { Application = kernel.Get<Planet.Application>() };
            EngineLoop.Focus(true);
            return session;
        }

        /// <summary>
        /// Runs one typed command and returns what it prints.
        /// </summary>
        public string Execute(string line)
        {
            var parts = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0)
            {
                return string.Empty;
            }
            string rest = parts.Length > 1 ? parts[1] : string.Empty;
            switch (parts[0])
            {
                case "click":
                    return Deliver(Find(rest), go => UICamera.Click(go));
                case "dclick":
                    return Deliver(Find(rest), go => UICamera.DoubleClick(go));
                case "type":
                    // Paths hold spaces ("UI Root/..."), so the path is the longest start of the
                    // rest that names an active object; the text is what follows it.
                    for (int end = rest.Length; end > 0; end = rest.LastIndexOf(' ', end - 1))
                    {
                        var target = Find(rest.Substring(0, end));
                        if (target != null)
                        {
                            var text = end < rest.Length ? rest.Substring(end + 1) : string.Empty;
                            return Deliver(target, go => UICamera.Type(go, text));
                        }
                    }
                    return Deliver(null, null);
                case "key":
                case "press":
                case "release":
                    KeyCode key;
                    if (!Enum.TryParse(rest, true, out key))
                    {
                        // A held finger on a widget: press <path>, then release <path>.
                        bool down = parts[0] == "press";
                        return parts[0] == "key" ? "unknown key\n" : Deliver(Find(rest), go => UICamera.Press(go, down));
                    }
                    if (parts[0] == "key")
                    {
                        EngineLoop.TapKey(key);
                    }
                    else if (parts[0] == "press")
                    {
                        EngineLoop.PressKey(key);
                    }
                    else
                    {
                        EngineLoop.ReleaseKey(key);
                    }
                    return string.Empty;
                case "pointer":
                    var xy = rest.Split(' ');
                    float x, y;
                    if (xy.Length != 2 || !float.TryParse(xy[0], out x) || !float.TryParse(xy[1], out y))
                    {
                        return "pointer <x> <y>\n";
                    }
                    EngineLoop.SetMousePosition(new Vector3(x, y, 0f));
                    return string.Empty;
                case "drag":
                    // The path is all but the last two words, the pixels dragged across and up.
                    var words = rest.Split(' ');
                    float dx, dy;
                    if (words.Length < 3 || !float.TryParse(words[words.Length - 2], out dx) || !float.TryParse(words[words.Length - 1], out dy))
                    {
                        return "drag <path> <dx> <dy>\n";
                    }
                    var dragged = Find(string.Join(" ", words, 0, words.Length - 2));
                    return Deliver(dragged, go => UICamera.Drag(go, new Vector2(dx, dy)));
                case "frames":
                    int count;
                    EngineLoop.Frames(int.TryParse(rest, out count) ? count : 1);
                    return string.Empty;
                case "dump":
                    return Dump();
                case "quit":
                    EngineLoop.Quit();
                    return string.Empty;
                default:
                    return "commands: click <path>, dclick <path>, type <path> <text>, key <KeyCode>, press <KeyCode|path>, release <KeyCode|path>, pointer <x> <y>, drag <path> <dx> <dy>, frames <n>, dump, quit\n";
            }
        }

        private static string Deliver(GameObject go, Func<GameObject, bool> action)
        {
            if (go == null)
            {
                return "no active object at that path\n";
            }
            return action(go) ? string.Empty : "the object takes no input\n";
        }

        /// <summary>
        /// Finds an active object by its path from a root ("UI Root/MainMenu/MainMenu/Buttons/Play"),
        /// taking at each step the active child of that name.
        /// </summary>
        public static GameObject Find(string path)
        {
            var names = path.Split('/');
            foreach (var root in EngineLoop.GetRootGameObjects())
            {
                if (!root.activeInHierarchy || root.name != names[0])
                {
                    continue;
                }
                var t = root.transform;
                for (int i = 1; i < names.Length && t != null; i++)
                {
                    Transform next = null;
                    for (int c = 0; c < t.childCount && next == null; c++)
                    {
                        var child = t.GetChild(c);
                        if (child.name == names[i] && child.gameObject.activeSelf)
                        {
                            next = child;
                        }
                    }
                    t = next;
                }
                if (t != null)
                {
                    return t.gameObject;
                }
            }
            return null;
        }

        /// <summary>
        /// The active object tree that holds widgets, with label texts and sprite names.
        /// </summary>
        public static string Dump()
        {
            var text = new StringBuilder();
            foreach (var root in EngineLoop.GetRootGameObjects())
            {
                if (root.activeInHierarchy && root.hideFlags == HideFlags.None)
                {
                    Dump(root.transform, 0, text);
                }
            }
            // The world has nothing to read, so each other active root shows what it holds: its
            // active children and the meshes among them that have vertices.
            foreach (var root in EngineLoop.GetRootGameObjects())
            {
                if (root.activeInHierarchy && root.hideFlags == HideFlags.None && root.GetComponentInChildren<UIWidget>() == null)
                {
                    var meshes = root.GetComponentsInChildren<MeshFilter>().Where(m => m.sharedMesh != null && m.sharedMesh.vertexCount > 0).ToArray();
                    text.Append(root.name).Append(": ").Append(root.transform.childCount).Append(" children, ")
                        .Append(meshes.Length).Append(" meshes, ").Append(meshes.Sum(m => m.sharedMesh.vertexCount)).Append(" vertices\n");
                    // A root of a few groups (the entities: mobs, players, items) shows how many each
                    // holds and where they stand.
                    for (int i = 0; i < root.transform.childCount && root.transform.childCount <= 8; i++)
                    {
                        var group = root.transform.GetChild(i);
                        var members = Enumerable.Range(0, group.childCount).Select(c => group.GetChild(c)).Where(c => c.gameObject.activeSelf).ToArray();
                        if (group.gameObject.activeSelf && members.Length > 0)
                        {
                            text.Append("  ").Append(group.name).Append(": ").Append(members.Length).Append(" at ")
                                .Append(string.Join(" ", members.Select(m => string.Format("({0:0}, {1:0}, {2:0})", m.position.x, m.position.y, m.position.z)))).Append('\n');
                        }
                    }
                }
            }
            return text.ToString();
        }

        private static void Dump(Transform t, int depth, StringBuilder text)
        {
            if (!t.gameObject.activeSelf || t.gameObject.GetComponentInChildren<UIWidget>() == null)
            {
                return;
            }
            text.Append(' ', depth * 2).Append(t.name);
            // A widget made clear (colour alpha 0) is there but not seen.
            var widget = t.GetComponent<UIWidget>();
            if (widget != null && widget.color.a == 0f)
            {
                text.Append(" (clear)");
            }
            var label = t.GetComponent<UILabel>();
            if (label != null && label.enabled)
            {
                text.Append(" \"").Append(label.processedText).Append('"');
            }
            var sprite = t.GetComponent<UISprite>();
            if (sprite != null && sprite.enabled && !string.IsNullOrEmpty(sprite.spriteName))
            {
                text.Append(" [").Append(sprite.spriteName).Append(']');
            }
            text.Append('\n');
            for (int i = 0; i < t.childCount; i++)
            {
                Dump(t.GetChild(i), depth + 1, text);
            }
        }
    }
}
