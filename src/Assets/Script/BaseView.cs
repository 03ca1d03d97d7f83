/*
 * Empty view template with Awake and Start hooks and no behaviour.
 */
using UnityEngine;

/**
 * 基础模板，仅做参考
 */
public class BaseView : AbstractView
{
	private void Awake()
	{
	}

	private void Start()
	{
	}
}
