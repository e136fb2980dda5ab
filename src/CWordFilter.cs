/*
 * A singleton keyword matcher. Init groups the words by first character and sorts each group
 * longest first. MatchAt tries that group at a position, so the longest word starting there wins.
 * HasWord stops at the first hit; Filter masks each match and resumes after it.
 */
using System;
using System.Collections.Generic;
using SLua;

/// <summary>
/// 关键词过滤：Lua传入关键词表后，检查或屏蔽文本中的关键词
/// </summary>
[CustomLuaClass]
public class CWordFilter
{
	static CWordFilter m_instance;

	// 按首字符分组，长词在前，以便优先匹配最长的关键词
	private Dictionary<char, List<string>> m_words = new Dictionary<char, List<string>>();

	public static CWordFilter getInstance()
	{
		if (m_instance == null)
		{
			m_instance = new CWordFilter();
		}
		return m_instance;
	}

	public static void RemoveInstance()
	{
		m_instance = null;
	}

	// words：关键词，以换行或'|'分隔
	public void Init(string words)
	{
		m_words.Clear();
		// Empty entries are dropped, so w[0] always exists.
		foreach (string w in words.Split(new char[] { '\r', '\n', '|' }, StringSplitOptions.RemoveEmptyEntries))
		{
			List<string> list;
			if (!m_words.TryGetValue(w[0], out list))
			{
				list = new List<string>();
				m_words[w[0]] = list;
			}
			list.Add(w);
		}
		foreach (List<string> list in m_words.Values)
		{
			list.Sort((a, b) => b.Length.CompareTo(a.Length));
		}
	}

	// 返回text中index处匹配的最长关键词长度，无匹配为0
	private int MatchAt(string text, int index)
	{
		List<string> list;
		if (m_words.TryGetValue(text[index], out list))
		{
			foreach (string w in list)
			{
				if (string.CompareOrdinal(text, index, w, 0, w.Length) == 0)
				{
					return w.Length;
				}
			}
		}
		return 0;
	}

	public bool HasWord(string text)
	{
		for (int i = 0; i < text.Length; i++)
		{
			if (MatchAt(text, i) > 0)
			{
				return true;
			}
		}
		return false;
	}

	// 关键词的每个字符换成'*'
	public string Filter(string text)
	{
		char[] chars = text.ToCharArray();
		for (int i = 0; i < text.Length; )
		{
			// Skipping past the whole match means overlapping words are not scanned again. E.g.
			// with the words ab and abc, the text xabcd becomes x***d.
			int len = MatchAt(text, i);
			if (len == 0)
			{
				i++;
				continue;
			}
			for (int j = 0; j < len; j++)
			{
				chars[i + j] = '*';
			}
			i += len;
		}
		return new string(chars);
	}
}
