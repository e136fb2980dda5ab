/*
 * A singleton, exposed to Lua, that greys out or hides the NGUI widgets under an object and
 * restores them later. Original colours and alphas are stored per widget only on the first change,
 * so repeated calls keep the true original; each restore removes the entry.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SLua;

/// <summary>
/// 置灰/恢复对象下所有NGUI控件，记住原来的颜色和透明度以便恢复
/// </summary>
[CustomLuaClass]
public class CGray
{
	static CGray m_instance;

	private Dictionary<UIWidget, Color> m_colors = new Dictionary<UIWidget, Color>();
	private Dictionary<UIWidget, float> m_alphas = new Dictionary<UIWidget, float>();

	public static CGray getInstance()
	{
		if (m_instance == null)
		{
			m_instance = new CGray();
		}
		return m_instance;
	}

	public static void RemoveInstance()
	{
		m_instance = null;
	}

	// s为灰色的十六进制颜色（如"808080"），为空时用Color.gray
	public void SetGray(GameObject go, string s)
	{
		Color gray = Color.gray;
		if (!string.IsNullOrEmpty(s))
		{
			int v = Convert.ToInt32(s.TrimStart('#'), 16);
			// Parses the hex as RGB with no alpha; a leading # is accepted, and each widget keeps
			// its own alpha.
			gray = new Color((v >> 16 & 255) / 255f, (v >> 8 & 255) / 255f, (v & 255) / 255f);
		}
		foreach (UIWidget w in go.GetComponentsInChildren<UIWidget>(true))
		{
			if (!m_colors.ContainsKey(w))
			{
				m_colors[w] = w.color;
			}
			w.color = new Color(gray.r, gray.g, gray.b, w.color.a);
		}
	}

	public void SetNormal(GameObject go)
	{
		foreach (UIWidget w in go.GetComponentsInChildren<UIWidget>(true))
		{
			Color c;
			if (m_colors.TryGetValue(w, out c))
			{
				// Restores RGB only and leaves the current alpha, so greying and transparency stay
				// independent.
				w.color = new Color(c.r, c.g, c.b, w.color.a);
				m_colors.Remove(w);
			}
		}
	}

	// 透明后控件不可见但仍可点击
	public void SetTransparent(GameObject go, bool b)
	{
		foreach (UIWidget w in go.GetComponentsInChildren<UIWidget>(true))
		{
			float a;
			if (b)
			{
				if (!m_alphas.ContainsKey(w))
				{
					m_alphas[w] = w.alpha;
				}
				w.alpha = 0f;
			}
			else if (m_alphas.TryGetValue(w, out a))
			{
				w.alpha = a;
				m_alphas.Remove(w);
			}
		}
	}

	// 不可用时置灰并关闭碰撞（不响应点击），可用时恢复
	public void SetEnabled(bool b, GameObject go)
	{
		if (b)
		{
			SetNormal(go);
		}
		else
		{
			SetGray(go, null);
		}
		// Inactive children are included, so every collider under go stops or resumes taking
		// clicks.
		foreach (Collider c in go.GetComponentsInChildren<Collider>(true))
		{
			c.enabled = b;
		}
	}
}
