// Stand-in for the NGUI library: grid, table, scroll view and the other layout parts, NGUITools.
using UnityEngine;

// Places its active children in cells, row by row (or column by column), maxPerLine to a line (0: no limit).
public class UIGrid : MonoBehaviour
{
	public enum Arrangement { Horizontal, Vertical }
	public delegate void OnReposition();

	public Arrangement arrangement;
	public int maxPerLine;
	public float cellWidth = 200f;
	public float cellHeight = 200f;
	public bool repositionNow;
	public OnReposition onReposition;

	void Start()
	{
		Reposition();
	}

	void Update()
	{
		if (!repositionNow) return;
		repositionNow = false;
		Reposition();
	}

	public void Reposition()
	{
		int a = 0, b = 0;
		for (int i = 0; i < transform.childCount; ++i)
		{
			Transform t = transform.GetChild(i);
			if (!t.gameObject.activeSelf) continue;
			float x = arrangement == Arrangement.Horizontal ? a : b, y = arrangement == Arrangement.Horizontal ? b : a;
			t.localPosition = new Vector3(cellWidth * x, -cellHeight * y, t.localPosition.z);
			if (++a >= maxPerLine && maxPerLine > 0) { a = 0; ++b; }
		}
		if (onReposition != null) onReposition();
	}
}

public class UITable : MonoBehaviour
{
	public delegate void OnReposition();
}

public class UIScrollView : MonoBehaviour
{
	public delegate void OnDragNotification();

	public float scrollX;
	public float scrollY;
}

public class UICenterOnChild : MonoBehaviour
{
	public delegate void OnCenterCallback(GameObject centeredObject);
}

public class UIWrapContent : MonoBehaviour
{
	public delegate void OnInitializeItem(GameObject go, int wrapIndex, int realIndex);
}

public class SpringPanel : MonoBehaviour
{
	public delegate void OnFinished();
}

public class UIPlayTween : MonoBehaviour
{
}

public class UIToggledObjects : MonoBehaviour
{
}

public class UISpriteAnimation : MonoBehaviour
{
	public string namePrefix;
}

public static class NGUITools
{
	public delegate void OnInitFunc<T>(T w) where T : Component;

	// The object becomes a UI of its own: it gets the layer and a panel.
	public static UIPanel CreateUI(Transform trans, bool advanced3D, int layer)
	{
		trans.gameObject.layer = layer;
		UIPanel p = trans.GetComponent<UIPanel>();
		if (p == null) p = trans.gameObject.AddComponent<UIPanel>();
		return p;
	}
}
