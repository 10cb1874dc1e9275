/*
 * Turns typed lines into what a player, a UI button or an animation event does, one command a
 * line; see the README for the list. A pending LoadScene is carried out after each command.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public static class Commands
{
	public const float Frame = 0.02f;

	public static void Start(string scene)
	{
		Scenes.Register();
		Engine.LoadScene(scene);
	}

	static GameObject Named(string name) { return Engine.All().FirstOrDefault(g => g.name == name); }

	public static void Run(string line)
	{
		line = line.Trim();
		int space = line.IndexOf(' ');
		string word = space < 0 ? line : line.Substring(0, space);
		string rest = space < 0 ? null : line.Substring(space + 1).Trim();
		if (line.Length == 0) return;
		if (line == "quit") Application.Quit();
		else if (word == "wait") Wait(float.Parse(rest, CultureInfo.InvariantCulture));
		else if (word == "tap") Tap(rest);
		else if (word == "key" && rest == "escape") { Engine.Key(KeyCode.Escape); Engine.Step(Frame); }
		else if ((word == "trigger" || word == "leave") && rest != null && rest.Contains(' ')) Contact(rest, word == "trigger");
		else if (word == "show") Show(rest);
		else Member(line);
		Engine.EndFrame();
	}

	public static void Wait(float seconds)
	{
		for (int i = (int)Math.Round(seconds / Frame); i > 0; i--) Engine.Step(Frame);
	}

	// A tap this frame, over the object of that name or tag where one is given, then one frame.
	static void Tap(string target)
	{
		Vector3 point = new Vector3(-100, -100, 0);
		if (target != null)
		{
			GameObject go = Named(target) ?? GameObject.FindWithTag(target);
			if (go == null) { Engine.Log("no object " + target); return; }
			point = go.transform.position;
		}
		Engine.Tap(point);
		Engine.Step(Frame);
	}

	static void Contact(string rest, bool enter)
	{
		int split = rest.LastIndexOf(' ');
		GameObject target = Named(rest.Substring(0, split)), zone = Named(rest.Substring(split + 1));
		if (target == null || zone == null) { Engine.Log("no object " + (target == null ? rest.Substring(0, split) : rest.Substring(split + 1))); return; }
		Engine.Contact(target, zone, enter);
		Engine.Step(Frame);
	}

	// NAME.Member [value]: calls a public method of a component on NAME, or sets a public field.
	static void Member(string line)
	{
		GameObject go = Engine.All().Where(g => line.StartsWith(g.name + ".")).OrderByDescending(g => g.name.Length).FirstOrDefault();
		if (go == null) { Engine.Log("unknown command: " + line); return; }
		string call = line.Substring(go.name.Length + 1);
		int space = call.IndexOf(' ');
		string member = space < 0 ? call : call.Substring(0, space);
		string value = space < 0 ? null : call.Substring(space + 1).Trim();
		foreach (Component c in go.GetComponents())
		{
			foreach (MethodInfo m in c.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance).Where(m => m.Name == member))
			{
				ParameterInfo[] ps = m.GetParameters();
				if (ps.Length != (value == null ? 0 : 1)) continue;
				object[] args = value == null ? new object[0] : new[] { Convert(value, ps[0].ParameterType) };
				object result;
				try { result = m.Invoke(c, args); }
				catch (TargetInvocationException e) { Engine.Fail(e.InnerException); return; }
				if (m.ReturnType != typeof(void)) Engine.Log(result?.ToString());
				return;
			}
			FieldInfo f = c.GetType().GetField(member, BindingFlags.Public | BindingFlags.Instance);
			if (f != null && value != null) { f.SetValue(c, Convert(value, f.FieldType)); return; }
		}
		Engine.Log("no member " + member + " on " + go.name);
	}

	static object Convert(string value, Type type)
	{
		if (type.IsEnum) return Enum.Parse(type, value, true);
		return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
	}

	static string Number(float f) { return f.ToString("0.##", CultureInfo.InvariantCulture); }

	// One line for each scene object whose name holds the text: active or not, and what it holds.
	static void Show(string text)
	{
		foreach (GameObject go in Engine.All().Where(g => text == null || g.name.Contains(text)))
		{
			StringBuilder line = new StringBuilder(go.name + (go.activeSelf ? " active" : " inactive"));
			foreach (Component c in go.GetComponents())
			{
				if (c is Text t) line.Append(" text \"" + t.text.Replace("\n", "\\n") + "\"");
				else if (c is Slider s) line.Append(" value " + Number(s.value) + "/" + Number(s.maxValue));
				else if (c is Button b) line.Append(" interactable " + b.interactable.ToString().ToLower());
				else if (c is Camera cam) line.Append(" fieldOfView " + Number(cam.fieldOfView));
				else if (c is Image i && i.sprite != null) line.Append(" sprite " + i.sprite.name);
				else if (c is TextMesh tm) line.Append(" text \"" + tm.text + "\"");
			}
			if (!(go.transform is RectTransform)) line.Append(" position " + go.transform.position + " rotation " + go.transform.eulerAngles);
			Engine.Log(line.ToString());
		}
	}
}
