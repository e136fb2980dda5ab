// Stand-in for the NGUI library: the text label and its text helpers, measured with plain fixed-width glyphs (half the font size, full size from CJK up).
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;

public class UILabel : UIWidget
{
	public enum Crispness { Never, OnDesktop, Always }
	public enum Overflow { ShrinkContent, ClampContent, ResizeFreely, ResizeHeight }

	public Crispness keepCrispWhenShrunk;
	public NGUIText.Alignment alignment;
	// Labels start as ResizeFreely (view files carry no settings), so a plain label's size follows its text.
	[SerializeField] string mText = "";
	[SerializeField] Overflow mOverflow = Overflow.ResizeFreely;
	[SerializeField] int mFontSize = 16;
	[SerializeField] int mSpacingX;
	[SerializeField] int mSpacingY;
	[SerializeField] Object mFont;

	public string text { get { return mText; } set { mText = value ?? ""; ProcessText(); } }
	public Overflow overflowMethod { get { return mOverflow; } set { mOverflow = value; ProcessText(); } }
	public int fontSize { get { return mFontSize; } set { mFontSize = value; ProcessText(); } }
	public int spacingX { get { return mSpacingX; } set { mSpacingX = value; ProcessText(); } }
	public int spacingY { get { return mSpacingY; } set { mSpacingY = value; ProcessText(); } }
	public Object ambigiousFont { get { return mFont; } set { mFont = value; ProcessText(); } }
	public Font trueTypeFont { get { return mFont as Font; } }

	// ResizeFreely sizes the label to its text, ResizeHeight wraps it at the width and sets the height.
	void ProcessText()
	{
		UpdateNGUIText();
		if (mOverflow == Overflow.ResizeFreely)
		{
			Vector2 s = NGUIText.CalculatePrintedSize(mText);
			width = Mathf.CeilToInt(s.x);
			height = Mathf.CeilToInt(s.y);
		}
		else if (mOverflow == Overflow.ResizeHeight)
		{
			string w;
			NGUIText.WrapText(mText, out w);
			height = Mathf.CeilToInt(NGUIText.CalculatePrintedSize(w).y);
		}
	}

	void UpdateNGUIText()
	{
		NGUIText.fontSize = mFontSize;
		NGUIText.spacingX = mSpacingX;
		NGUIText.spacingY = mSpacingY;
		NGUIText.fontScale = 1f;
		NGUIText.finalLineHeight = mFontSize + mSpacingY;
		NGUIText.rectWidth = width;
		NGUIText.dynamicFont = trueTypeFont;
		NGUIText.bitmapFont = mFont as UIFont;
		NGUIText.useSymbols = NGUIText.bitmapFont != null && NGUIText.bitmapFont.symbols.Count > 0 && NGUIText.encoding;
	}

	// Wraps at the label's width; false when the lines do not fit a label that keeps its height.
	public bool Wrap(string text, out string final)
	{
		UpdateNGUIText();
		int lines = NGUIText.WrapText(text ?? "", out final);
		return mOverflow >= Overflow.ResizeFreely || lines * NGUIText.finalLineHeight - mSpacingY <= height;
	}

	// The [url=...] link under a world position on the label's left-aligned text, or null.
	public string GetUrlAtPosition(Vector3 worldPos)
	{
		UpdateNGUIText();
		Vector3 p = cachedTransform.InverseTransformPoint(worldPos);
		int pv = (int)pivot;
		float dx = p.x + (pv % 3) * 0.5f * width, dy = (pv / 3) * 0.5f * height - p.y;
		if (dx < 0f || dy < 0f) return null;
		int line = (int)(dy / NGUIText.finalLineHeight), ln = 0;
		string s, url = null;
		NGUIText.WrapText(mText, out s);
		float x = 0f;
		for (int i = 0; i < s.Length; ++i)
		{
			int t = NGUIText.TagLength(s, i);
			if (t > 0)
			{
				string tag = s.Substring(i, t);
				if (tag.StartsWith("[url=")) url = tag.Substring(5, t - 6);
				else if (tag == "[/url]") url = null;
				i += t - 1;
				continue;
			}
			if (s[i] == '\n') { ++ln; x = 0f; continue; }
			float w = NGUIText.GetGlyphWidth(s[i], 0);
			if (ln == line && dx >= x && dx < x + w) return url;
			x += w + NGUIText.spacingX;
		}
		return null;
	}
}

public static class NGUIText
{
	public enum Alignment { Automatic, Left, Center, Right, Justified }

	public static Font dynamicFont;
	public static UIFont bitmapFont;
	public static bool encoding = true;
	public static bool useSymbols;
	public static float fontScale = 1f;
	public static float finalLineHeight = 16f;
	internal static int fontSize = 16;
	internal static int rectWidth = 100;
	internal static float spacingX;
	internal static float spacingY;

	const string Tag = @"\[(?:[0-9a-fA-F]{6}(?:[0-9a-fA-F]{2})?|-|/?[biusc]|/?su[bp]|url=[^\]]*|/url)\]";
	static readonly Regex mAnyTag = new Regex(Tag);
	static readonly Regex mTagAt = new Regex(@"\G" + Tag);

	// Glyphs are fixed here, so there is nothing to bake into a font; only the line height follows the settings.
	public static void Prepare(string text)
	{
		finalLineHeight = fontSize + spacingY;
	}

	public static float GetGlyphWidth(int ch, int prev)
	{
		if (ch < ' ') return 0f;
		return (ch < 0x2E80 ? 0.5f : 1f) * fontSize * fontScale;
	}

	// The bitmap font's symbol (emoticon) whose sequence starts at index, or null.
	public static BMSymbol GetSymbol(string text, int index, int textLength)
	{
		if (bitmapFont == null) return null;
		foreach (BMSymbol s in bitmapFont.symbols)
			if (index + s.sequence.Length <= textLength && string.CompareOrdinal(text, index, s.sequence, 0, s.sequence.Length) == 0) return s;
		return null;
	}

	public static string StripSymbols(string text)
	{
		return text == null ? null : mAnyTag.Replace(text, "");
	}

	internal static int TagLength(string text, int i)
	{
		if (!encoding || text[i] != '[') return 0;
		Match m = mTagAt.Match(text, i);
		return m.Success ? m.Length : 0;
	}

	public static Vector2 CalculatePrintedSize(string text)
	{
		if (string.IsNullOrEmpty(text)) return Vector2.zero;
		float x = 0f, maxX = 0f;
		int lines = 1;
		for (int i = 0; i < text.Length; ++i)
		{
			int t = TagLength(text, i);
			if (t > 0) { i += t - 1; continue; }
			if (text[i] == '\n')
			{
				if (x > 0f) maxX = Mathf.Max(maxX, x - spacingX);
				x = 0f;
				++lines;
				continue;
			}
			float w = GetGlyphWidth(text[i], 0);
			if (w > 0f) x += w + spacingX;
		}
		if (x > 0f) maxX = Mathf.Max(maxX, x - spacingX);
		return new Vector2(maxX, lines * finalLineHeight - spacingY);
	}

	// Breaks lines where the next glyph would pass rectWidth; tags stay and take no room. Gives the line count.
	internal static int WrapText(string text, out string final)
	{
		StringBuilder sb = new StringBuilder();
		float x = 0f;
		int lines = 1;
		for (int i = 0; i < text.Length; ++i)
		{
			int t = TagLength(text, i);
			if (t > 0) { sb.Append(text, i, t); i += t - 1; continue; }
			char c = text[i];
			if (c == '\n') { x = 0f; ++lines; }
			else
			{
				float w = GetGlyphWidth(c, 0);
				if (x > 0f && x + w > rectWidth) { sb.Append('\n'); x = 0f; ++lines; }
				if (w > 0f) x += w + spacingX;
			}
			sb.Append(c);
		}
		final = sb.ToString();
		return lines;
	}
}

public class UIFont : MonoBehaviour
{
	public System.Collections.Generic.List<BMSymbol> symbols = new System.Collections.Generic.List<BMSymbol>();
}

public class BMSymbol
{
	public string sequence;
	public int advance;
}
