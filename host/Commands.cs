// The start: typed commands standing for the player's input, and what the screen would show.
//   press NAME [N] press the UI button of that object name (a touch released over it); N: the N-th on screen of that name
//   scroll NAME N  swipe the scroll list of that object name to its item N (0: the first)
//   tap X Z        tap the ground at world point (X, 0, Z) (a touch pressed and released there), if on screen
//   key KEY        press and release a key (a KeyCode name: Alpha1, Return, M, ...)
//   type TEXT      type on the on-screen keyboard that is open (and close it), and into the chat line
//   show           print what the screen would show: panels, pop-ups, texts, chat lines, bars, buttons, the connections,
//                  units (hurt minions one by one), shots in flight, pings
//   wait SECONDS   run the game that long before the next command
//   quit           quit the program
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

public static class Commands
{
	public static DateTime waitUntil;

	public static void Run(string line)
	{
		if (line.Length == 0 || line.StartsWith("#")) return;
		int sp = line.IndexOf(' ');
		string cmd = sp < 0 ? line : line.Substring(0, sp), arg = sp < 0 ? "" : line.Substring(sp + 1).Trim();
		Console.WriteLine("> " + line);
		switch (cmd)
		{
			case "press": Press(arg); break;
			case "scroll":
				int at = arg.LastIndexOf(' ');
				UIScrollList list = Objects<UIScrollList>().FirstOrDefault(x => x.name == arg.Substring(0, at) && Visible(x.transform));
				if (list == null) Console.WriteLine("! no list " + arg.Substring(0, at) + " on screen");
				else list.ScrollToItem(int.Parse(arg.Substring(at + 1)), 0.5f);
				break;
			case "tap":
				string[] xz = arg.Split(' ', StringSplitOptions.RemoveEmptyEntries);
				Vector3 world = new Vector3(float.Parse(xz[0], System.Globalization.CultureInfo.InvariantCulture), 0, float.Parse(xz[1], System.Globalization.CultureInfo.InvariantCulture));
				Vector3 screen = Camera.main != null ? Camera.main.WorldToScreenPoint(world) : world;
				// A finger reaches only the ground the camera shows.
				if (Camera.main != null && (screen.z <= 0 || screen.x < 0 || screen.y < 0 || screen.x > Screen.width || screen.y > Screen.height))
					Console.WriteLine("! point " + arg + " is not on screen");
				else
					Touch(screen);
				break;
			case "key":
				KeyCode k = (KeyCode)Enum.Parse(typeof(KeyCode), arg, true);
				Input.SetKey(k, true);
				Host.Later(() => Input.SetKey(k, false));
				break;
			case "type": Type(arg); break;
			case "show": Console.Write(Show()); break;
			case "wait": waitUntil = DateTime.UtcNow.AddSeconds(double.Parse(arg, System.Globalization.CultureInfo.InvariantCulture)); break;
			case "quit": Application.Quit(); Host.exit = true; break;
			default: Console.WriteLine("! unknown command " + cmd + " (press, scroll, tap, key, type, show, wait, quit)"); break;
		}
	}

	// A touch pressed at a screen point now and released there on the next frame.
	static void Touch(Vector3 screen)
	{
		Input.SetMouse(screen, 0, true);
		Input.AddTouch(new Vector2(screen.x, screen.y), TouchPhase.Began);
		Host.Later(() => { Input.SetMouse(screen, 0, false); Input.AddTouch(new Vector2(screen.x, screen.y), TouchPhase.Ended); });
	}

	static void Press(string name)
	{
		// One of several buttons of a name: the end of its path (Skill02Slot/LevelUp), or NAME N, the N-th on screen (Buy 3).
		int n = 1, sp = name.LastIndexOf(' ');
		if (sp > 0 && int.TryParse(name.Substring(sp + 1), out n)) name = name.Substring(0, sp);
		else n = 1;
		UIButton b = Objects<UIButton>().Where(x => x.name == name || Path(x.transform).EndsWith("/" + name)).OrderBy(x => Visible(x.transform) ? 0 : 1).Skip(n - 1).FirstOrDefault();
		if (b == null) { Console.WriteLine("! no button " + name); return; }
		Vector3 at = Camera.main != null ? Camera.main.WorldToScreenPoint(b.transform.position) : Vector3.zero;
		// In the match the HUD takes the touch (the input controller leaves touches over the GUI alone): no tap on the map.
		if (NetInputController.instance == null) Touch(at);
		if (!Visible(b.transform) || !b.Press()) Console.WriteLine("! button " + name + " is not on screen");
	}

	static void Type(string text)
	{
		Input.inputString = text;
		foreach (MonoBehaviour mb in Objects<MonoBehaviour>())
			foreach (FieldInfo f in mb.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				if (f.FieldType == typeof(iPhoneKeyboard) && f.GetValue(mb) is iPhoneKeyboard kb && kb.active)
				{
					kb.text = text;
					kb.done = true;
					Host.Later(() => kb.active = false);
				}
	}

	static IEnumerable<T> Objects<T>() where T : UnityEngine.Object
	{
		return UnityEngine.Object.FindObjectsOfType(typeof(T)).Cast<T>();
	}

	// On screen: it and its parents active, and not moved out of view (the game hides widgets far away).
	static bool Visible(Transform t)
	{
		Vector3 p = t.position;
		if (Mathf.Abs(p.x) > 1000 || Mathf.Abs(p.y) > 1000 || Mathf.Abs(p.z) > 1000) return false;
		for (; t != null; t = t.parent)
		{
			if (!t.gameObject.active) return false;
			// The in-match store shows while it is open.
			MultiPlayerStoreManager store = t.GetComponent<MultiPlayerStoreManager>();
			if (store != null && !store.isOpened) return false;
			// A panel shows only while its manager holds it.
			UIPanelBase panel = t.GetComponent<UIPanelBase>();
			if (panel != null)
				for (Transform m = t.parent; m != null; m = m.parent)
					if (m.GetComponent<UIPanelManager>() != null)
					{
						if (m.GetComponent<UIPanelManager>().CurrentPanel != panel) return false;
						break;
					}
		}
		return true;
	}

	static bool InPopUp(Transform t)
	{
		for (; t != null; t = t.parent) if (t.GetComponent<PopUpFrame>() != null) return true;
		return false;
	}

	static string Path(Transform t)
	{
		string p = t.name;
		for (t = t.parent; t != null; t = t.parent) p = t.name + "/" + p;
		return p;
	}

	public static string Show()
	{
		var s = new StringBuilder();
		s.AppendLine("= scene " + Application.loadedLevelName + ", network " + uLink.Network.status + (uLink.Network.isServer ? " (server on port " + uLink.Network.listenPort + ")" : "")
			+ ", lobby " + (uLobby.Lobby.isConnected ? "connected" : "not connected"));
		// A game server has no screen: its state only.
		bool screen = !uLink.Network.isServer;
		foreach (UIPanelManager m in Objects<UIPanelManager>().Where(x => screen))
			if (Visible(m.transform) && m.CurrentPanel != null && m.CurrentPanel.gameObject.active) s.AppendLine("panel " + m.name + ": " + m.CurrentPanel.name);
		foreach (PopUpFrame f in Objects<PopUpFrame>())
			if (screen && Visible(f.transform))
				s.AppendLine("popup " + f.name + ": " + (f.titleText != null ? f.titleText.Text.Trim() + " " : "") + (f.messageText != null ? f.messageText.Text : ""));
		foreach (SpriteText t in Objects<SpriteText>())
			if (screen && Visible(t.transform) && t.Text.Trim().Length > 0 && t.GetComponent<UIButton>() == null && !InPopUp(t.transform))
				s.AppendLine("text " + Path(t.transform) + ": " + t.Text.Replace("\n", " | "));
		foreach (GUIText t in Objects<GUIText>())
			if (screen && t.enabled && Visible(t.transform) && !string.IsNullOrWhiteSpace(t.text)) s.AppendLine("guitext " + Path(t.transform) + ": " + t.text.Trim().Replace("\n", " | "));
		foreach (UIProgressBar b in Objects<UIProgressBar>())
			if (screen && Visible(b.transform) && b.GetComponent<NetHealthBar>() == null) s.AppendLine("bar " + Path(b.transform) + ": " + b.Value.ToString("0.00"));
		// A name on screen more than once is listed with its count (press NAME N picks one).
		string buttons = string.Join(" ", Objects<UIButton>().Where(b => screen && Visible(b.transform) && b.controlState != UIButton.CONTROL_STATE.DISABLED)
			.GroupBy(b => b.name).Select(g => g.Count() > 1 ? g.Key + "×" + g.Count() : g.Key));
		if (buttons.Length > 0) s.AppendLine("buttons: " + buttons);
		int minions = 0;
		foreach (NetAttributesController a in Objects<NetAttributesController>())
			if (a.gameObject.tag == "Minion")
			{
				minions++;
				// The minions in a fight (hurt, not yet dead).
				if (a.gameObject.layer != LayerMask.NameToLayer("Morto") && a.hpCurrent < a.hpMax) s.AppendLine("minion " + a.name + " " + LayerMask.LayerToName(a.gameObject.layer) + " hp " + a.hpCurrent + "/" + a.hpMax + " at " + a.transform.position);
			}
			else if (a.gameObject.tag == "Hero")
				s.AppendLine("hero " + a.name + " " + a.accountID + " " + LayerMask.LayerToName(a.gameObject.layer) + " hp " + a.hpCurrent + "/" + a.hpMax + " level " + a.levelCurrent + " at " + a.transform.position
					+ (a.behavior != null ? " state " + a.behavior.ActiveStateName : "") + (a.hpMaxBuff != 0 ? " hp buff " + a.hpMaxBuff : "") + (a.isInvincible ? " invincible" : "") + (a.isInvisible ? " invisible" : "")
					+ string.Concat(a.listBuffAttributes.Select(x => " " + x.buffType + " " + x.buffValue)));
			else
				s.AppendLine(a.gameObject.tag.ToLower() + " " + a.name + " hp " + a.hpCurrent + "/" + a.hpMax + " level " + a.levelCurrent);
		if (minions > 0) s.AppendLine("minions " + minions);
		foreach (NetAmmunition a in Objects<NetAmmunition>())
			if (a.gameObject.active && Visible(a.transform)) s.AppendLine("shot at " + a.transform.position);
		foreach (PingObject p in Objects<PingObject>())
			if (screen && p.target_3D != null && p.target_3D.renderer.enabled) s.AppendLine("ping " + p.name + " at " + p.transform.position);
		return s.ToString();
	}
}
