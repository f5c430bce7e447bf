// Part of the host: the commands a person's actions come in as, one a line.
using System;
using System.IO;
using System.Text;
using UnityEngine;

public class Commands
{
    readonly TextWriter m_Out;

    public Commands(TextWriter output) { m_Out = output; }

    // Runs one command line; false once the run should end.
    public bool Run(string line)
    {
        line = line.Trim();
        if (line.Length == 0 || line.StartsWith("#")) return true;
        string[] parts = line.Split(new[] { ' ' }, 2);
        string arg = parts.Length > 1 ? parts[1].Trim() : "";
        switch (parts[0])
        {
            case "wait": PlayerHost.RunFrames(int.Parse(arg)); break;
            case "click": Click(arg); break;
            case "swipe": Swipe(arg); break;
            case "type": Type(arg); break;
            case "drag": Drag(arg); break;
            case "key":
                if (arg != "escape") { m_Out.WriteLine("unknown key: " + arg); break; }
                PlayerHost.PressKey(KeyCode.Escape);
                PlayerHost.RunFrames(1);
                break;
            case "pause": PlayerHost.Pause(true); break;
            case "resume": PlayerHost.Pause(false); break;
            case "screen": m_Out.Write(Screen()); break;
            case "quit": return false;
            default: m_Out.WriteLine("unknown command: " + line); break;
        }
        return true;
    }

    GameObject Target(string path)
    {
        GameObject go = PlayerHost.Find(path);
        if (go == null) m_Out.WriteLine("nothing at " + path);
        return go;
    }

    void Click(string path)
    {
        GameObject go = Target(path);
        if (go == null) return;
        PlayerHost.Click(go);
        PlayerHost.RunFrames(1);
    }

    // A finger drag across the middle of the screen over a few frames.
    void Swipe(string direction)
    {
        Vector2 from = new Vector2(UnityEngine.Screen.width / 2f, UnityEngine.Screen.height / 2f);
        Vector2 step;
        switch (direction)
        {
            case "left": step = new Vector2(-60f, 0f); break;
            case "right": step = new Vector2(60f, 0f); break;
            case "up": step = new Vector2(0f, 60f); break;
            case "down": step = new Vector2(0f, -60f); break;
            default: m_Out.WriteLine("unknown direction: " + direction); return;
        }
        for (int i = 0; i <= 4; i++)
        {
            PlayerHost.SetPointer(true, from + step * i);
            PlayerHost.RunFrames(1);
        }
        PlayerHost.SetPointer(false, from + step * 4);
        PlayerHost.RunFrames(1);
    }

    void Type(string arg)
    {
        string[] parts = arg.Split(new[] { ' ' }, 2);
        GameObject go = Target(parts[0]);
        if (go == null) return;
        UIInput input = go.GetComponent<UIInput>();
        if (input == null) { m_Out.WriteLine("no input at " + parts[0]); return; }
        input.value = parts.Length > 1 ? parts[1] : "";
        input.Submit();
        PlayerHost.RunFrames(1);
    }

    // NGUI's drag and drop: press, drag over a few frames, hover the target, drop, release.
    void Drag(string arg)
    {
        string[] parts = arg.Split(' ');
        GameObject item = Target(parts[0]);
        GameObject surface = parts.Length > 1 ? Target(parts[1]) : null;
        if (item == null || surface == null) return;
        item.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
        item.SendMessage("OnDragStart", SendMessageOptions.DontRequireReceiver);
        for (int i = 0; i < 3; i++)
        {
            item.SendMessage("OnDrag", new Vector2(20f, 0f), SendMessageOptions.DontRequireReceiver);
            PlayerHost.RunFrames(1);
        }
        // Unlike NGUI's UICamera, which finds the object under the touch by raycasting, this sends
        // OnDragOver and OnDrop straight to the named surface, wherever it lies on screen. Each
        // OnDrag also carries a fixed 20-pixel rightward delta, not the real finger movement
        // between item and surface.
        UICamera.hoveredObject = surface;
        surface.SendMessage("OnDragOver", item, SendMessageOptions.DontRequireReceiver);
        surface.SendMessage("OnDrop", item, SendMessageOptions.DontRequireReceiver);
        item.SendMessage("OnDragEnd", SendMessageOptions.DontRequireReceiver);
        item.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
        UICamera.hoveredObject = null;
        PlayerHost.RunFrames(1);
    }

    // Every active object's path, with what its widgets show, and where the runner is.
    public static string Screen()
    {
        StringBuilder sb = new StringBuilder();
        foreach (GameObject root in PlayerHost.Roots())
            Describe(root, sb);
        return sb.ToString();
    }

    static void Describe(GameObject go, StringBuilder sb)
    {
        if (!go.activeSelf) return;
        sb.Append(PlayerHost.PathOf(go));
        UILabel label = go.GetComponent<UILabel>();
        if (label != null) sb.Append("  label=\"").Append(label.text).Append('"');
        UISprite sprite = go.GetComponent<UISprite>();
        if (sprite != null && !string.IsNullOrEmpty(sprite.spriteName)) sb.Append("  sprite=").Append(sprite.spriteName);
        UIToggle toggle = go.GetComponent<UIToggle>();
        if (toggle != null) sb.Append("  toggle=").Append(toggle.value);
        UIInput input = go.GetComponent<UIInput>();
        if (input != null) sb.Append("  input=\"").Append(input.value).Append('"');
        foreach (AudioSource source in go.GetComponents<AudioSource>())
            if (source.clip != null) sb.Append("  audio=").Append(source.clip.name).Append(" playing=").Append(source.isPlaying);
        PlayerController runner = go.GetComponent<PlayerController>();
        if (runner != null)
        {
            Vector3 p = go.transform.position;
            sb.Append("  lane=").Append(runner.mTrack_X_State).Append(" height=").Append(runner.mOffsetY.ToString("0.00"))
                .Append(runner.IsSliding ? " sliding" : "").Append(string.Format(" position=({0:0.00}, {1:0.00}, {2:0.00})", p.x, p.y, p.z));
        }
        sb.Append('\n');
        foreach (Transform child in go.transform)
            Describe(child.gameObject, sb);
    }
}
