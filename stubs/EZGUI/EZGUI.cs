// Stand-in for EZ GUI (sprite-based UI kit): widgets hold their text, values and state and draw nothing; a button
// calls its method when the host presses it (UIButton.Press), scroll lists hold their items, panel managers bring
// panels in and out (a panel shown = its GameObject active; a dismissed one inactive, unless it stays active on dismissal).
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class SpriteRoot : UnityEngine.MonoBehaviour
{
	float w, h;
	Vector2 lowerLeft, pixelDims;
	Camera cam;
	Material mat;

	public float width { get { return w; } }
	public float height { get { return h; } }
	public Vector2 pixelDimensions { get { return pixelDims; } }
	public Camera renderCamera { get { return cam != null ? cam : Camera.main; } }
	public Material material { get { return mat; } }

	public void SetCamera(Camera c) { cam = c; }
	public void SetMaterial(Material m) { mat = m; }
	public void SetLowerLeftPixel(Vector2 lowerLeft) { this.lowerLeft = lowerLeft; }
	public void SetPixelDimensions(Vector2 size) { pixelDims = size; }
	public void Setup(float w, float h, Vector2 lowerleftPixel, Vector2 pixelDimensions)
	{
		this.w = w; this.h = h; lowerLeft = lowerleftPixel; pixelDims = pixelDimensions;
	}
}

public class SimpleSprite : SpriteRoot { }

public class SpriteText : UnityEngine.MonoBehaviour
{
	string text = "";
	public Color color = Color.white;
	public float maxWidth { get; set; }
	public string Text { get { return text; } set { text = value ?? ""; } }
	public void SetColor(Color c) { color = c; }
}

public class UIProgressBar : SpriteRoot
{
	float value;
	public float Value { get { return value; } set { this.value = Math.Max(0f, Math.Min(1f, value)); } }
}

// Holds a target for the button on the same GameObject: when Method is set, a press also sends Method(Parameter) to Target.
public class EZButtonParameters : UnityEngine.MonoBehaviour
{
	public GameObject Target;
	public string Method;
	public object Parameter;
}

public class UIButton : SpriteRoot
{
	public enum CONTROL_STATE { NORMAL, OVER, DISABLED }

	public MonoBehaviour scriptWithMethodToInvoke;
	public string methodToInvoke = "";
	string text = "";
	CONTROL_STATE state;

	public string Text { get { return text; } set { text = value ?? ""; } }
	public CONTROL_STATE controlState { get { return state; } }
	public void SetControlState(CONTROL_STATE s) { state = s; }

	// The host's press (touch released over the button): a disabled button ignores it; otherwise methodToInvoke
	// (no arguments, any visibility) is called on scriptWithMethodToInvoke. Returns whether the press was taken.
	public virtual bool Press()
	{
		if (state == CONTROL_STATE.DISABLED || !enabled || !gameObject.active) return false;
		if (scriptWithMethodToInvoke != null && !string.IsNullOrEmpty(methodToInvoke))
		{
			MethodInfo m = null;
			for (Type t = scriptWithMethodToInvoke.GetType(); t != null && m == null; t = t.BaseType)
				m = t.GetMethod(methodToInvoke, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
			if (m == null) Debug.LogWarning("UIButton " + name + ": no method " + methodToInvoke + " on " + scriptWithMethodToInvoke.GetType().Name);
			else m.Invoke(scriptWithMethodToInvoke, null);
		}
		EZButtonParameters p = GetComponent<EZButtonParameters>();
		if (p != null && p.Target != null && !string.IsNullOrEmpty(p.Method))
			p.Target.SendMessage(p.Method, p.Parameter, SendMessageOptions.DontRequireReceiver);
		return true;
	}
}

// A button that, when pressed, brings in the panel named `panel` on the panel manager that holds it, then calls its
// method through Invoke (as EZ GUI calls a button's method), so the scripts of the panel brought in have started.
public class UIBtnChangePanel : UIButton
{
	public string panel = "";

	public override bool Press()
	{
		if (controlState == CONTROL_STATE.DISABLED || !enabled || !gameObject.active) return false;
		foreach (UIPanelManager m in FindObjectsOfType(typeof(UIPanelManager)))
			if (m.FindPanel(panel) != null) { m.BringIn(panel); break; }
		if (scriptWithMethodToInvoke != null && !string.IsNullOrEmpty(methodToInvoke)) scriptWithMethodToInvoke.Invoke(methodToInvoke, 0f);
		return true;
	}
}

public class EZScreenPlacement : UnityEngine.MonoBehaviour
{
	public bool allowTransformDrag;
	public Transform relativeObject;
	public Vector3 screenPos;
	Camera cam;

	public void SetCamera(Camera c) { cam = c; }

	// Places the object at screenPos (pixels from the lower left, z = distance from the camera), or at screenPos
	// added to relativeObject's screen position when one is set.
	public void PositionOnScreen()
	{
		Camera c = cam != null ? cam : Camera.main;
		if (c == null) return;
		Vector3 p = screenPos;
		if (relativeObject != null) p += c.WorldToScreenPoint(relativeObject.position);
		transform.position = c.ScreenToWorldPoint(p);
	}
}

public interface IUIListObject
{
	GameObject gameObject { get; }
	int Index { get; set; }
}

public class UIListItemContainer : UnityEngine.MonoBehaviour, IUIListObject
{
	public int Index { get; set; }
}

public class UIScrollList : UnityEngine.MonoBehaviour
{
	public delegate void ItemSnappedDelegate(IUIListObject item);

	readonly List<IUIListObject> items = new List<IUIListObject>();
	ItemSnappedDelegate snapped;
	IUIListObject snappedItem;
	float scrollPos;

	public int Count { get { return items.Count; } }
	public IUIListObject SnappedItem { get { return snappedItem != null ? snappedItem : (items.Count > 0 ? items[0] : null); } }
	public float ScrollPosition { get { return scrollPos; } set { ScrollListTo(value); } }

	public IUIListObject GetItem(int index) { return index >= 0 && index < items.Count ? items[index] : null; }

	public IUIListObject CreateItem(GameObject prefab) { return CreateItem(prefab, items.Count); }

	public IUIListObject CreateItem(GameObject prefab, int position)
	{
		GameObject go = (GameObject)Instantiate(prefab);
		IUIListObject item = ListObjectOf(go);
		Insert(item, position);
		return item;
	}

	public void AddItem(GameObject itemGO) { Insert(ListObjectOf(itemGO), items.Count); }
	public void AddItem(IUIListObject item) { Insert(item, items.Count); }

	public void RemoveItem(int index, bool destroy)
	{
		if (index < 0 || index >= items.Count) return;
		IUIListObject item = items[index];
		items.RemoveAt(index);
		if (snappedItem == item) snappedItem = null;
		Reindex();
		if (destroy) Destroy(item.gameObject);
	}

	public void RemoveItem(IUIListObject item, bool destroy) { RemoveItem(items.IndexOf(item), destroy); }

	public void ClearList(bool destroy)
	{
		while (items.Count > 0) RemoveItem(items.Count - 1, destroy);
		scrollPos = 0f;
	}

	public void AddItemSnappedDelegate(ItemSnappedDelegate del) { snapped += del; }

	// Scrolling is immediate: the list shows pos (0 = first item, 1 = last) and snaps to the nearest item.
	public void ScrollListTo(float pos)
	{
		scrollPos = Math.Max(0f, Math.Min(1f, pos));
		if (items.Count > 0) Snap(items[(int)Math.Round(scrollPos * (items.Count - 1))]);
	}

	public void ScrollToItem(int index, float scrollTime)
	{
		if (items.Count == 0) return;
		index = Math.Max(0, Math.Min(items.Count - 1, index));
		scrollPos = items.Count > 1 ? (float)index / (items.Count - 1) : 0f;
		Snap(items[index]);
	}

	public void ScrollToItem(IUIListObject item, float scrollTime)
	{
		int i = items.IndexOf(item);
		if (i >= 0) ScrollToItem(i, scrollTime);
	}

	void Snap(IUIListObject item)
	{
		bool changed = snappedItem != item;
		snappedItem = item;
		if (changed && snapped != null) snapped(item);
	}

	void Insert(IUIListObject item, int position)
	{
		position = Math.Max(0, Math.Min(items.Count, position));
		item.gameObject.transform.parent = transform;
		items.Insert(position, item);
		Reindex();
	}

	void Reindex() { for (int i = 0; i < items.Count; i++) items[i].Index = i; }

	static IUIListObject ListObjectOf(GameObject go)
	{
		foreach (Component c in go.GetComponents<Component>())
			if (c is IUIListObject) return (IUIListObject)c;
		return go.AddComponent<UIListItemContainer>();
	}
}

// A panel comes in at the place it had in the scene. Dismissed, it is deactivated with its children, unless
// deactivateAllOnDismiss is false: then it stays active where it is and its scripts keep running.
public class UIPanelBase : UnityEngine.MonoBehaviour
{
	public bool deactivateAllOnDismiss = true;
	internal Vector3 home;
	void Awake() { home = transform.localPosition; }
}

public class UIPanel : UIPanelBase
{
	public void Dismiss() { if (deactivateAllOnDismiss) gameObject.SetActiveRecursively(false); }
}

// The panels are the manager's child panels (or any panel brought in); the panel shown is active, the others inactive.
public class UIPanelManager : UnityEngine.MonoBehaviour
{
	UIPanelBase current;
	bool touched;

	public UIPanelBase CurrentPanel
	{
		get
		{
			if (current == null && !touched)
				foreach (UIPanelBase p in GetComponentsInChildren<UIPanelBase>(true))
					if (p.gameObject.active) { current = p; break; }
			return current;
		}
	}

	public UIPanelBase FindPanel(string panelName)
	{
		foreach (UIPanelBase p in GetComponentsInChildren<UIPanelBase>(true))
			if (p.name == panelName) return p;
		return null;
	}

	public void BringIn(string panelName)
	{
		UIPanelBase p = FindPanel(panelName);
		if (p == null) Debug.LogWarning("UIPanelManager " + name + ": no panel " + panelName);
		else BringIn(p);
	}

	public void BringIn(int panelIndex)
	{
		UIPanelBase[] ps = GetComponentsInChildren<UIPanelBase>(true);
		if (panelIndex >= 0 && panelIndex < ps.Length) BringIn(ps[panelIndex]);
	}

	public void BringIn(UIPanelBase panel)
	{
		UIPanelBase old = CurrentPanel;
		touched = true;
		if (old != null && old != panel && old.deactivateAllOnDismiss) old.gameObject.SetActiveRecursively(false);
		current = panel;
		panel.transform.localPosition = panel.home;
		panel.gameObject.SetActiveRecursively(true);
	}

	public void BringInImmediate(string panelName) { BringIn(panelName); }

	public void Dismiss()
	{
		UIPanelBase old = CurrentPanel;
		touched = true;
		if (old != null && old.deactivateAllOnDismiss) old.gameObject.SetActiveRecursively(false);
		current = null;
	}

	public void DismissImmediate() { Dismiss(); }
}
