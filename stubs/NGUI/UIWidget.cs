// Stand-in for the NGUI library: widgets (rect, widget, sprite, texture) and the panel; they keep their values and draw nothing.
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
	public Transform cachedTransform { get { return transform; } }
	public abstract float alpha { get; set; }
}

public class UIWidget : UIRect
{
	public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }
	public delegate void OnDimensionsChanged();
	public delegate void OnPostFillCallback(UIWidget widget, int bufferOffset, BetterList<Vector3> verts, BetterList<Vector2> uvs, BetterList<Color32> cols);
	public delegate bool HitCheck(Vector3 worldPos);

	public Color color = Color.white;
	public Pivot pivot = Pivot.Center;
	public int depth;
	public int width = 100;
	public int height = 100;

	public override float alpha { get { return color.a; } set { color.a = value; } }
}

public class UIBasicSprite : UIWidget
{
}

public class UISprite : UIBasicSprite
{
	public string spriteName;
	public string atlasName;
	public bool isResize;

	public void Resize()
	{
		// No sprite art here, so the sprite's size is the widget's own: pixel-perfect only snaps the position.
		if (!isResize) return;
		Vector3 p = transform.localPosition;
		transform.localPosition = new Vector3(Mathf.Round(p.x), Mathf.Round(p.y), p.z);
	}
}

public class UITexture : UIBasicSprite
{
	public static class LOADTYPE
	{
		public const int ASSETBUNDLE = 1;
		public const int RESOURCES = 2;
	}

	public Texture mainTexture;
	public int m_loadType;
	[SerializeField] string mTextureName;

	public string textureName
	{
		get { return mTextureName; }
		set
		{
			mTextureName = value;
			// Textures come from Resources here whatever the load type; a missing one leaves the widget blank.
			mainTexture = string.IsNullOrEmpty(value) ? null : Resources.Load(value) as Texture;
		}
	}
}

public class UIPanel : UIRect
{
	public delegate void OnClippingMoved(UIPanel panel);
	public delegate void OnGeometryUpdated();

	[SerializeField] float mAlpha = 1f;

	public override float alpha { get { return mAlpha; } set { mAlpha = Mathf.Clamp01(value); } }
}

public class UIDrawCall : MonoBehaviour
{
	public delegate void OnRenderCallback(Material mat);
}

public class UIAtlas : MonoBehaviour
{
}

public class BetterList<T>
{
}
