using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// The gift box itself: its animator plays the unlocking and the opening, each AnimationLength
/// seconds long, and the callbacks follow when they end.
/// </summary>
public class GiftBoxAnimationBehaviour : MonoBehaviour
{
	public float AnimationLength = 1f;

	public Action OnOpeningShown;

	public Action OnUnlockingCompleted;

	private bool _available;

	private Animator _animator;

	private void Awake()
	{
		_animator = GetComponent<Animator>();
	}

	public bool Available
	{
		get { return _available; }
		set
		{
			if (value && !_available)
			{
				_animator.SetTrigger("Unlock");
				StartCoroutine(AfterAnimation(OnUnlockingCompleted));
			}
			_available = value;
			_animator.SetBool("Available", value);
		}
	}

	/// <summary>
	/// Only an available box opens.
	/// </summary>
	public void Open()
	{
		if (!_available)
		{
			return;
		}
		_animator.SetTrigger("Open");
		StartCoroutine(AfterAnimation(OnOpeningShown));
	}

	public void Hide()
	{
		gameObject.SetActive(false);
	}

	private IEnumerator AfterAnimation(Action done)
	{
		yield return new WaitForSeconds(AnimationLength);
		if (done != null)
		{
			done();
		}
	}
}
