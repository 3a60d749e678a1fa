// Replacement for the NGUI UI kit: the label, slider, click listener, list and tools the scripts use.
using System.Collections.Generic;
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text;
}

public class UISlider : MonoBehaviour {
	public float sliderValue;
}

// NGUI sends OnClick to a clicked object; the listener hands it on to onClick.
public class UIEventListener : MonoBehaviour {
	public delegate void VoidDelegate (GameObject go);
	public VoidDelegate onClick;

	void OnClick () {
		if (onClick != null) onClick(gameObject);
	}

	public static UIEventListener Get (GameObject go) {
		UIEventListener listener = go.GetComponent<UIEventListener>();
		if (listener == null) listener = go.AddComponent<UIEventListener>();
		return listener;
	}
}

public class BetterList<T> {
	readonly List<T> items = new List<T>();

	public void Add (T item) {
		items.Add(item);
	}

	// Takes the last item; default when empty.
	public T Pop () {
		if (items.Count == 0) return default(T);
		T item = items[items.Count - 1];
		items.RemoveAt(items.Count - 1);
		return item;
	}
}

public static class NGUITools {
	// Both ends included.
	public static int RandomRange (int min, int max) {
		return Random.Range(min, max + 1);
	}
}
