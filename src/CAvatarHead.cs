/*
 * Drives an avatar's overhead display: name, guild, title, VIP, camp, icon, drop, dialogue and
 * wild-order widgets. Each Set method writes its content and then turns the widget on through its
 * matching Visible method. Each Visible method writes the enabled flag only when the state
 * differs. A title takes one of three mutually exclusive forms (label, sprite or effect), and
 * VisibleTitle switches between them. Reset parks the head at m_resetPos and hides every widget
 * except the drop sprite, which it leaves as it is; it relies on Start having filled m_trans and
 * m_resetPos.
 */
using UnityEngine;
using SLua;

[SLua.CustomLuaClass]

public class CAvatarHead : MonoBehaviour
{
    public UILabel m_lblName;
    public UILabel m_lblDialogue;
    public UILabel m_lblGuildName;
    public UILabel m_lblTitle;

    public UISprite m_spVip;
    public UISprite m_spTitle;
    public UISprite m_spDrop;
    public UISprite m_spIcon;
    public UISprite m_spCamp;
    public UISprite m_spCamp_kuafuwar;
    public UISprite m_spDialogueBg;
    public UISprite m_spWildOrder;
    public UISprite m_spWildOrderBg;
    public GameObject m_go;
    public Transform m_trans;
    public CEfxOnUISet m_efxTitle;
    /// <summary>
    /// Parking position for Reset. It is assigned only in Start, so before Start it is the zero
    /// vector and a Reset would move the head to the origin.
    /// </summary>
    Vector3 m_resetPos;
    void Start()
    {
        // Cached so that the other methods avoid repeated gameObject and transform lookups.
        m_go = gameObject;
        m_trans = transform;
        m_resetPos = new Vector3(0, 0, 10000);
    }

    [DoNotToLua]
    public void SetSelfDepth()
    {
        // Fixed draw order. The dialogue text (411) sits over its background (410), and both sit
        // above the rest. The pre-decrement counter then hands out 399 to the drop sprite, down to
        // 392 for the name, so each earlier line draws on top of the later ones.
        m_lblDialogue.depth = 411;
        m_spDialogueBg.depth = 410;

        int tempDepth = 400;
        m_spDrop.depth = --tempDepth;
        m_spIcon.depth = --tempDepth;
        m_spTitle.depth = --tempDepth;
        m_spCamp.depth = --tempDepth;
        m_spVip.depth = --tempDepth;
        m_lblTitle.depth = --tempDepth;
        m_lblGuildName.depth = --tempDepth;
        m_lblName.depth = --tempDepth;
        m_efxTitle.renderQueue = 3003;
    }

    public void SetParentHandler(Transform tf)
    {
        m_trans.parent = tf;
        // Reparenting keeps the world scale, so the local scale is forced back to one to make the
        // head ignore the new parent's scale.
        m_trans.localScale = Vector3.one;
    }

    public void SetVip(string value)
    {
        m_spVip.isResize = true;
        m_spVip.spriteName = value;
        VisibleVip(true);
    }

    public void SetName(string value)
    {
        m_lblName.text = value;
        VisibleName(true);
    }

    public void SetGuildName(string value)
    {
        m_lblGuildName.text = value;
        VisibleGuildName(true);
    }

    public void SetDialogue(string value)
    {
        m_lblDialogue.text = value;
        VisibleDialogue(true);
    }

    public void SetDrop()
    {
        VisibleDrop(true);
    }

    public void SetTitle(string value, bool resize = true, int pType = 1)
    {
        // pType picks the title form: 1 writes label text, 2 swaps the sprite from the fixed
        // avatar-head atlas, and 3 loads an effect. The sprite and the effect are reloaded only
        // when the name differs from the current one. Any other pType changes nothing, and
        // VisibleTitle then does nothing either.
        if (pType == 1)
        {
            m_lblTitle.text = value;
        }
        else if (pType == 2)
        {
            if (m_spTitle.spriteName != value)
            {
                m_spTitle.spriteName = value;
                m_spTitle.atlasName = "ui_atlas_avaHead";
                m_spTitle.isResize = resize;
                m_spTitle.Resize();
            }
        } 
        else if (pType == 3 && 
            m_efxTitle.assetName != value)
        {
            m_efxTitle.LoadEffect(value, null);
        }
        VisibleTitle(true, pType);
    }

    public void SetIcon(string value)
    {
        // The sprite name and size are touched only when the name changes, while the icon is
        // enabled on every call.
        if (m_spIcon.spriteName != value)
        {
            m_spIcon.spriteName = value;
            m_spIcon.isResize = true;
            m_spIcon.Resize();
        }
        VisibleIcon(true);
    }

    public void SetCamp(string value)
    {
        m_spCamp.spriteName = value;
        VisibleCamp(true);
    }

    public void SetCampKuafuwar(string value)
    {
        m_spCamp_kuafuwar.spriteName = value;
        VisibleCampKuafuwar(true);
    }

    public void SetWildOrder(string value)
    {
        m_spWildOrder.isResize = true;
        m_spWildOrder.spriteName = value;
        VisibleWildOrder(true);
    }

    public void UpdateTitlePos(bool boo)
    {
        // true moves both title widgets down and hides the guild name. false lifts both by 23
        // units (sprite y from 10 to 33, label y from 25 to 48) to make room for the guild name,
        // and shows it. The label stays 15 units above the sprite in both cases.
        if (boo)/*头顶无工会*/
        {
            m_spTitle.transform.localPosition = new Vector3(0, 10, 0);
            m_lblTitle.transform.localPosition = new Vector3(0, 25, 0);
            VisibleGuildName(false);
        }
        else/*头顶有工会*/
        {
            m_spTitle.transform.localPosition = new Vector3(0, 33, 0);
            m_lblTitle.transform.localPosition = new Vector3(0, 48, 0);
            VisibleGuildName(true);
        }
    }

    public void VisibleName(bool b)
    {
        if (m_lblName.enabled != b)
        {
            m_lblName.enabled = b;
        }
    }

    /// <param name="pType">1默认文字定义形象头顶称号,2默认图片定义形象头顶称号,3特效定义形象头顶称号</param>
    public void VisibleTitle(bool b, int pType = 1)
    {
        // Showing enables only the form chosen by pType and hides the other two. An unknown pType
        // leaves all three untouched.
        if (b)
        {
            switch (pType)
            {
                case 1:
                    if (m_lblTitle.enabled != b)
                    {
                        m_lblTitle.enabled = b;
                    }
                    m_spTitle.enabled = false;

                    Util.SetActiveSelf(m_efxTitle.gameObject, !b);
                    break;
                case 2:
                    if (m_spTitle.enabled != b)
                    {
                        m_spTitle.enabled = b;
                    }
                    m_lblTitle.enabled = false;
                    Util.SetActiveSelf(m_efxTitle.gameObject, !b);
                    break;
                case 3:
                    Util.SetActiveSelf(m_efxTitle.gameObject, b);
                    m_spTitle.enabled = false;
                    m_lblTitle.enabled = false;
                    break;
                default:
                    break;
            }
        }
        else
        {
            // Hiding turns off all three forms, whatever pType is passed.
            if (m_spTitle.enabled != b)
            {
                m_spTitle.enabled = b;
            }
            if (m_lblTitle.enabled != b)
            {
                m_lblTitle.enabled = b;
            }
            Util.SetActiveSelf(m_efxTitle.gameObject, b);
        }
    }

    public void VisibleDrop(bool b)
    {
        if (m_spDrop.enabled != b)
        {
            m_spDrop.enabled = b;
        }
    }

    public void VisibleIcon(bool b)
    {
        if (m_spIcon.enabled != b)
        {
            m_spIcon.enabled = b;
        }
    }

    public void VisibleCamp(bool b)
    {
        if (m_spCamp.enabled != b)
        {
            m_spCamp.enabled = b;
            m_spCamp.enabled = b;
        }
    }

    public void VisibleCampKuafuwar(bool b)
    {
        if (m_spCamp_kuafuwar.enabled != b)
        {
            m_spCamp_kuafuwar.enabled = b;
            m_spCamp_kuafuwar.enabled = b;
        }
    }

    public void VisibleWildOrder(bool b)
    {
        // The background is switched inside the same change check as the wild-order sprite, so it
        // only moves when the sprite's state moves.
        if (m_spWildOrder.enabled != b)
        {
            m_spWildOrder.enabled = b;
            m_spWildOrderBg.enabled = b;
        }
    }

    public void VisibleDialogue(bool b)
    {
        // The dialogue background is switched inside the same change check as the dialogue text.
        if (m_lblDialogue.enabled != b)
        {
            m_lblDialogue.enabled = b;
            m_spDialogueBg.enabled = b;
        }
    }

    public void VisibleVip(bool b)
    {
        if (m_spVip.enabled != b)
        {
            m_spVip.enabled = b;
        }
    }

    public void VisibleGuildName(bool b)
    {
        if (m_lblGuildName.enabled != b)
        {
            m_lblGuildName.enabled = b;
        }
    }

    public void Reset()
    {
        // Moves the head far along z to m_resetPos instead of deactivating it. The drop sprite is
        // not hidden here.
        m_trans.localPosition = m_resetPos;
        VisibleVip(false);
        VisibleTitle(false);
        VisibleIcon(false);
        VisibleName(false);
        VisibleDialogue(false);
        VisibleGuildName(false);
        VisibleCamp(false);
        VisibleCampKuafuwar(false);
        VisibleWildOrder(false);
    }
}
