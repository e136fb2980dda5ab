/*
 * Plays named clips on a Unity Animation and tracks the current state. When an end callback is
 * given, a coroutine on the host component counts frame time for the clip length divided by the
 * speed. It then fires the callback, unless a later Play has raised the play id in the meantime.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 角色动作: 播放Animation中的clip, clip时间结束时回调
/// </summary>
[SLua.CustomLuaClass]
public class CAvatarAnimation {
	private Animation m_animation;
	private MonoBehaviour m_host;	//跑结束计时协程(组件关闭时协程仍在跑)
	private AnimationState m_current;
	private int m_playId;

	public CAvatarAnimation(Animation pAnimation, MonoBehaviour pHost) {
		m_animation = pAnimation;
		m_host = pHost;
	}

	public AnimationState CurrentAnimation {
		get {
			//未播放过时默认动作作为当前动作
			if (m_current == null && m_animation != null && m_animation.clip != null) {
				m_current = m_animation[m_animation.clip.name];
			}
			return m_current;
		}
	}

	public void Play(string pName, EVENT_ELEMENT pOnEnd = null, float pSpeed = 1f) {
		//动作不在clip中时不播放
		AnimationState state = (m_animation != null && !string.IsNullOrEmpty(pName)) ? m_animation[pName] : null;
		if (state == null) return;
		state.speed = pSpeed;
		m_animation.Play(pName);
		m_current = state;
		// The id lets a waiting coroutine detect that a newer Play has replaced it.
		m_playId++;
		if (pOnEnd != null && m_host != null && m_host.gameObject.activeInHierarchy) {
			// Wait time is length over speed, e.g. a 2 s clip at speed 0.5 waits 4 s. Unity cannot
			// start a coroutine on an inactive object, hence the activeInHierarchy check.
			m_host.StartCoroutine(WaitEnd(m_playId, state.length / pSpeed, pOnEnd, pName));
		}
	}

	private IEnumerator WaitEnd(int pId, float pTime, EVENT_ELEMENT pOnEnd, string pName) {
		float t = 0f;
		// Yields before counting, so the callback comes at least one frame after Play, even for a
		// zero-length clip.
		do {
			yield return null;
			t += Time.deltaTime;
		} while (t < pTime && pId == m_playId);
		//期间播放了别的动作则不回调
		if (pId == m_playId) pOnEnd(pName);
	}
}
