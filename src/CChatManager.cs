/*
 * Lays out chat text that contains inline face icons. The message is split on '#'. Pieces starting
 * with '$' are faces, drawn as a spacer run of characters; other pieces are text, wrapped by
 * mLabelTemp. mLabel serves as a ruler: set its text, read its width. The formatted text goes into
 * the passed label. The returned string holds face entries "x,y,id", joined by "," within a line
 * and "|" between lines, then "&" and the comma-separated line widths. Start must run first,
 * because it builds the spacer and step.
 */
using UnityEngine;
using System.Collections;
using SLua;

[CustomLuaClass]
public class CChatManager : MonoBehaviour {
    private string spaceStr= "[ffffff00]";
    public UILabel mLabel;
    public UILabel mLabelTemp;
    public int faceW = 60;
    public int faceH = 60;
    CharacterInfo characterInfo;
    private System.Text.StringBuilder stringTemp = new System.Text.StringBuilder();
    private System.Text.StringBuilder stringPos = new System.Text.StringBuilder();
    private System.Text.StringBuilder stringLine = new System.Text.StringBuilder();
    float textWidth=0;
    int posX = 0;
    int posY = 0;
    int step = 0;
    bool newLine = true;
    string tempStr;
    System.Collections.ArrayList widthList = new System.Collections.ArrayList();
    int lineCoun=0;
    int spaceLen=0;
    int mMaxWidth=0;

    /// <summary>
    /// Repeats "0" enough times to cover faceW, wrapped in the colour tag and closing "[-]". For
    /// example, faceW 60 and a "0" width of 14 give 60/14 = 4, remainder 4, so 5 zeros. faceW is
    /// then replaced by the spacer's measured width, and step is half of it.
    /// </summary>
    void Start () {
        string str = "0";
        int length = GetCharLength(str);
        int laste = faceW / length;
        if(faceW % length != 0)
        {
            laste++;
        }
        for (int i = 0; i < laste; i++)
        {
            spaceStr += str;
        }
        spaceStr += "[-]";
        spaceLen = spaceStr.Length;
        mLabel.text = spaceStr;

        faceW = mLabel.width;
        step = (int)(faceW * 0.5f);
    }

    public string UpdateChatMsg(string pStr,UILabel pLbl,int pWidth)
    {
        string[] strList = pStr.Split('#');
        int strCoun = strList.Length;
        mMaxWidth = pWidth;
        mLabelTemp.width = pWidth;
        // All layout state lives in shared fields, so it is reset at the start of each call.
        lineCoun = 0;
        newLine = true;
        stringTemp.Length = 0;
        stringPos.Length = 0;
        stringLine.Length = 0;
        widthList.Clear();
        posX = posY = 0;
        textWidth = 0;
        for (int i = 0; i < strCoun; i++)
        {
            string str = strList[i];
            if (str == string.Empty)
            {
                continue;
            }
            if (str.IndexOf("$") == 0)
            {
                stringLine.Append(spaceStr);
                mLabel.text = stringLine.ToString();
                textWidth = mLabel.width;

                // If the face would reach pWidth, its spacer is cut from the old line (spaceLen
                // characters) and starts a new line. The old line is flushed with "|", its width
                // is recorded without the face, and y drops by faceH.
                if (textWidth >= mMaxWidth)
                {
                    newLine = true;
                    stringPos.Append("|");
                    stringLine.Remove(stringLine.Length - spaceLen, spaceLen);
                    stringTemp.Append( stringLine.ToString());
                    stringLine.Length = 0;
                    stringTemp.Append("\n");
                    stringLine.Append(spaceStr);
                    if (widthList.Count <= lineCoun)
                    {
                        widthList.Add(textWidth - faceW);
                    }
                    else
                    {
                        widthList[lineCoun]= textWidth - faceW;
                    }
                    lineCoun++;
                    widthList.Add(faceW);

                    textWidth = faceW;
                    posX = faceW;
                    posY -= faceH;
                }
                else
                {
                    posX = (int)textWidth;
                    if (widthList.Count <= lineCoun)
                    {
                        widthList.Add(textWidth);
                    }
                    else
                    {
                        widthList[lineCoun]= textWidth;
                    }
                }

                if (!newLine)
                {
                    stringPos.Append(",");
                }
                newLine = false;
                
                // posX is the spacer's right edge, so subtracting step centres the face. For
                // example, a width of 200 with a spacer width of 70 gives x = 165.
                stringPos.Append(posX - step);
                stringPos.Append(",");
                stringPos.Append(posY);
                stringPos.Append(",");
                stringPos.Append(str.Remove(0, 1));
            }
            else
            {
                // Text joins the current line and is rewrapped. Only the last wrapped line stays
                // in stringLine, and its width is recorded for the current line.
                if(stringLine.Length>0)
                {
                    SetLinesInfo(stringLine.ToString() + str);
                }
                else
                {
                    SetLinesInfo(str);
                }
                mLabel.text = stringLine.ToString();
                textWidth = mLabel.width;
                if (widthList.Count <= lineCoun)
                {
                    widthList.Add(textWidth);
                }
                else
                {
                    widthList[lineCoun]= textWidth;
                }
            }
        }
        // Flushes the trailing line. The output keeps the spacers, which hold room for the faces.
        stringTemp.Append(stringLine.ToString());
        pLbl.text = stringTemp.ToString();

        if (widthList.Count > 0)
        {
            stringLine.Length = 0;
            for (int i = 0; i < widthList.Count; i++)
            {
                if (i == 0)
                {
                    stringLine.Append(widthList[i].ToString());
                }
                else
                {                    
                    stringLine.Append(",");
                    stringLine.Append(widthList[i].ToString());
                }
            }
            stringPos.Append("&");
            stringPos.Append(stringLine.ToString());
        }
        return stringPos.ToString();
    }

    public void SetLinesInfo(string pStr)
    {
        // Wraps to the width of mLabelTemp. Every line but the last moves into stringTemp with a
        // newline, and each lowers y by faceH. The last line stays open for later pieces.
        stringLine.Length = 0;
        mLabelTemp.Wrap(pStr, out tempStr);
        string[] strList = tempStr.Split('\n');
        int strCoun = strList.Length;
        if (strCoun > 1)
        {
            // Line separators and widths are recorded only after a face has been placed, so text
            // before the first face adds no "|".
            if (stringPos.Length != 0)
            {
                // One separator and one width for each line break.
                for (int i = 0; i < strCoun - 1; i++)
                {
                    stringPos.Append("|");
                    mLabel.text = strList[i];
                    textWidth = mLabel.width;
                    widthList[lineCoun] = textWidth;
                    lineCoun++;
                    widthList.Add(0);
                }
            }          
        }
        for (int i = 0; i < strCoun - 1; i++)
        {
            stringTemp.Append(strList[i]);
            stringTemp.Append("\n");
            posY -= faceH;
            newLine = true;
        }
        stringLine.Append(strList[strCoun - 1]);
    }

    public int GetCharLength(string pStr)
    {
        // Measures by overwriting mLabel's text.
        mLabel.text = pStr;
        return mLabel.width;
    }
}
