/*
 * Carries one effect request as plain fields: name, key, delays, duration, parent, position,
 * scale, rotation, layer and callback. reset lets one instance be reused for another request.
 */
using SLua;
using UnityEngine;

[CustomLuaClass]
public class CEOrder
{
    public string name;
    public string key;
    public float delay = 0;
    public float duration = 0f;
    public float buf_delay = 0f;
    public bool isSkill = false;    //是否技能特效，这类特效暂时不回收
    public bool isForce = false;  //使用强制添加的特效
    public object param = null;

    public Transform parent = null;//父节点
    public EVENT_ELEMENT callback = null; //回调
    public string layer = "Effect";
    public Vector3 pos = Vector3.zero;
    public Vector3 scale = Vector3.one;
    public Vector3 Euler = Vector3.zero;
    public float particlesScale = 1f;

    /// <summary>
    /// Sets each listed field back to its declared initial value, so a reused order starts like a
    /// new one for those fields.
    /// </summary>
    public void reset()
    {
        name = null;
        key = null;
        delay = 0f;
        buf_delay = 0f;
        duration = 0f;
        particlesScale = 1f;
        parent = null;
        callback = null;
        isSkill = false;
        isForce = false;
        layer = "Effect";
        pos = Vector3.zero;
        scale = Vector3.one;
        Euler = Vector3.zero;
    }
}
