/*
 * Turns face markers of the form '#' + id + '&' in an NGUI label's text into image sprites.
 * ApplyTurnMix first destroys the face objects from the last pass. It then measures how many comma
 * glyphs span faceWH pixels. For each marker, CalculateCurSize measures the text before it, the
 * face position is recorded, and the marker is swapped for that many invisible commas, so the
 * label leaves a gap. DrawFace then clones faceOrgObj for each recorded face, sets its sprite to
 * "proIcon_" plus the id, and places it in the gap.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;

[SLua.CustomLuaClassAttribute]
public class CUILabelMix : MonoBehaviour
{
    /// <summary>
    /// One face found in the text: its local position under the label and the id cut from between
    /// the delimiters.
    /// </summary>
    private class FaceData
    {
        public float posX;
        public float posY;
        public string faceID;
    }

    private const char replaceChar = ',';

    public GameObject faceOrgObj;

    /// <summary>
    /// Face size in pixels; the comma gap must reach this width, and CountSpacingY matches line
    /// spacing to it.
    /// </summary>
    public int faceWH = 22;

    public string faceAtlasName = "";

    public float m_offsetX;
    public float m_offsetY;

    private List<FaceData> m_faceDataList = new List<FaceData>();
    private List<GameObject> m_faceObjList = new List<GameObject>();

    private UILabel m_Label;
    private int m_spaceCount = 0;
    /// <summary>
    /// Matches '#', then any run without '&amp;', then '&amp;'; in "ab#01&amp;cd" the match is
    /// "#01&amp;".
    /// </summary>
    private Regex m_regex = new Regex(@"\#[^&]*\&");

    /// <summary>
    /// Top-left pivot, left alignment and height resize put the label's origin at its top-left
    /// corner with lines growing downward, which is the frame ReplaceFace uses for face positions.
    /// </summary>
    private void Awake()
    {
        m_Label = GetComponent<UILabel>();
        m_Label.keepCrispWhenShrunk = UILabel.Crispness.Never;
        m_Label.overflowMethod = UILabel.Overflow.ResizeHeight;
        m_Label.alignment = NGUIText.Alignment.Left;
        m_Label.pivot = UIWidget.Pivot.TopLeft;
    }

    private void Start()
    {
        ApplyTurnMix();
    }

    /// <summary>
    /// Rounds up so the commas are at least as wide as a face: with faceWH 22 and a comma 5 pixels
    /// wide, 22 / 5 gives 4 remainder 2, so 5 commas are used. Setting NGUIText.dynamicFont here
    /// makes later measuring use the label's font.
    /// </summary>
    private void Init()
    {
        NGUIText.dynamicFont = m_Label.trueTypeFont;
        int spaceChatSize = (int)NGUIText.CalculatePrintedSize(replaceChar.ToString()).x;
        m_spaceCount = faceWH / spaceChatSize;
        if (faceWH % spaceChatSize != 0)
        {
            m_spaceCount++;
        }
    }

    /// <summary>
    /// Init must run before ReplaceFace, since m_spaceCount and the NGUIText font come from it.
    /// </summary>
    [ContextMenu("ApplyMix")]
    public void ApplyTurnMix()
    {
        ClearCache();
        Init();
        string msg = m_Label.text;
        ReplaceFace(ref msg);
        m_Label.text = msg;
    }

    /// <summary>
    /// Markers are handled in text order. Each is looked up again with IndexOf because earlier
    /// replacements change the string's length; as replaced markers are gone, the first remaining
    /// copy is the current one.
    /// </summary>
    private void ReplaceFace(ref string pText)
    {
        if (string.IsNullOrEmpty(pText) || !ContainsFace(pText))
        {
            return;
        }

        CountSpacingY();
        float posX = 0f;
        float posY = 0f;
        int width = m_Label.width;
        int fontSize = m_Label.fontSize;

        MatchCollection matchColl = m_regex.Matches(pText);
        for (int i = 0; i < matchColl.Count; i++)
        {
            Match match = matchColl[i];
            string matchValue = match.Value;
            int len = matchValue.Length;
            int index = pText.IndexOf(matchValue);
            StringBuilder str = new StringBuilder();

            int insertPos = index;
            // x is the width of the last line before the marker, y its line count. If the face
            // would pass the right edge, a newline goes in front of the gap and the face starts at
            // x 0 on the next line.
            Vector2 curSize = CalculateCurSize(pText.Substring(0, index), width);
            if (curSize.x + faceWH > width)
            {
                str.Append("\n");
                posX = 0;
                posY = curSize.y + 1;
            }
            else
            {
                posX = curSize.x;
                posY = curSize.y;
            }
            FaceData faceData = new FaceData();
            // Drops the leading '#' and trailing '&', so "#01&" gives "01".
            faceData.faceID = matchValue.Substring(1, len - 2);
            faceData.posX = posX + m_offsetX;
            faceData.posY = -posY * fontSize - m_offsetY;
            m_faceDataList.Add(faceData);

            // An NGUI color tag with alpha 00 makes the commas invisible while they still take up
            // width; "[-]" closes it.
            str.Append("[ffffff00]");
            for (int j = 0; j < m_spaceCount; j++)
            {
                str.Append(replaceChar);
            }
            str.Append("[-]");

            pText = pText.Remove(insertPos, len);
            pText = pText.Insert(insertPos, str.ToString());
        }
        DrawFace();
    }

    /// <summary>
    /// Only changes spacing when a face is at least as tall as the font and spacingY is already
    /// nonzero; faceWH 22 with fontSize 20 gives 2.
    /// </summary>
    private void CountSpacingY()
    {
        if (faceWH >= m_Label.fontSize)
        {
            if (m_Label.spacingY != 0)
            {
                m_Label.spacingY = faceWH - m_Label.fontSize;
            }
        }
    }

    private bool ContainsFace(string pText)
    {
        return m_regex.IsMatch(pText);
    }

    private bool IsFaceLabel(string pText, int pIndex)
    {
        return pText[pIndex] == '#' && pIndex + 4 < pText.Length && pText[pIndex + 2] == '_';
    }

    private void DrawFace()
    {
        for (int i = 0; i < m_faceDataList.Count; i++)
        {
            string faceName = "proIcon_" + m_faceDataList[i].faceID;
            GameObject faceObj = GetFaceObj(i);
            faceObj.SetActive(true);
            faceObj.transform.parent = transform;
            faceObj.transform.localScale = Vector3.one;
            UISprite sprite = faceObj.GetComponent<UISprite>();
            if (!string.IsNullOrEmpty(faceAtlasName) || faceAtlasName != string.Empty)
            {
                sprite.atlasName = faceAtlasName;
            }
            sprite.spriteName = faceName;
            sprite.isResize = true;
            sprite.pivot = UIWidget.Pivot.BottomLeft;
            faceObj.transform.localPosition = new Vector3(m_faceDataList[i].posX, m_faceDataList[i].posY);
        }
    }

    private GameObject GetFaceObj(int pIndex)
    {
        if (faceOrgObj)
        {
            if (m_faceObjList.Count >= pIndex)
            {
                GameObject resultFaceObj = Instantiate(faceOrgObj) as GameObject;
                m_faceObjList.Add(resultFaceObj);
                return resultFaceObj;
            }
            else
            {
                return m_faceObjList[pIndex];
            }
        }
        else
        {
            return null;
        }
    }

    private void ClearCache()
    {
        HideUselessSprite();
        m_faceDataList.Clear();
        // Hidden objects are destroyed and dropped from the list, so later calls instantiate new ones.
        m_faceObjList.Clear();
    }

    private void HideUselessSprite()
    {
        for (int i = 0; i < m_faceObjList.Count; i++)
        {
            m_faceObjList[i].gameObject.SetActive(false);
            Destroy(m_faceObjList[i]);
        }
    }

    /// <summary>
    /// Walks the text as NGUI lays it out, returning (0, 1) for empty text. Each glyph adds its
    /// width plus spacingX; when the rounded total would pass pWidth the glyph starts a new line.
    /// Newlines start a line, control characters are skipped, and a symbol advances by its own
    /// width and skips the rest of its sequence.
    /// </summary>
    public Vector2 CalculateCurSize(string pText, int pWidth)
    {
        Vector2 size = new Vector2(0, 1);
        float spaceX = m_Label.spacingX;
        if (!string.IsNullOrEmpty(pText))
        {
            if (NGUIText.encoding) pText = NGUIText.StripSymbols(pText);
            NGUIText.Prepare(pText);

            float start = 0f;
            float enter = 0f;
            float mEnd = 0f;

            int maxLength = pText.Length;
            int prev = 0;

            for (int i = 0; i < maxLength; ++i)
            {
                int ch = pText[i];

                if (ch == '\n')
                {
                    if (start > mEnd) mEnd = start;
                    start = 0f;
                    enter++;
                    continue;
                }
                if (ch < ' ') continue;

                BMSymbol sym = NGUIText.useSymbols ? NGUIText.GetSymbol(pText, i, maxLength) : null;

                if (sym == null)
                {
                    float gw = NGUIText.GetGlyphWidth(ch, prev);

                    if (gw != 0f)
                    {
                        gw += spaceX;

                        if (Mathf.RoundToInt(start + gw) > pWidth)
                        {
                            if (start > mEnd) mEnd = start - spaceX;
                            start = gw;
                            enter++;
                        }
                        else start += gw;

                        prev = ch;
                    }
                    continue;
                }

                float w = spaceX + sym.advance * NGUIText.fontScale;

                if (Mathf.RoundToInt(start + w) > pWidth)
                {
                    if (start > mEnd) mEnd = start - spaceX;
                    start = w;
                    enter++;
                }
                else start += w;

                i += (sym.sequence.Length - 1);
                prev = 0;
            }

            size.x = start;
            size.y = enter + 1;
        }
        return size;
    }
}
