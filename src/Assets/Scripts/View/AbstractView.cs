/*
 * Abstract MonoBehaviour base for views; other code compares stored on/off settings against
 * DecisionId.OPEN.
 */
using UnityEngine;

/**
 * 所有界面视图的基类
 */
public abstract class AbstractView : MonoBehaviour
{
	// 开关类设置的取值（音乐、音效等）
	public enum DecisionId
	{
		CLOSE = 0,
		OPEN = 1
	}
}
