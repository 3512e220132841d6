/*
 * Base for full-screen UI pages. Each subclass sets its type; the page then reacts to EventShowUI
 * by showing or hiding itself, requests its background when shown, and runs OnUpdate only while
 * visible.
 */
using UnityEngine;

public class UIBase : MonoBehaviour {

	protected UIType type;
	protected UIBackgroundType backgroundType;

	public UIPanel panel;
	public UIBackground background;
	public bool visible = false;

	private Transform parent;

	public virtual void Awake() {

		parent = transform.parent;
		// Reparents the page under its background so the page moves with the background's slide;
		// background must be assigned before Awake runs.
		transform.parent = background.transform;

		panel = GetComponent<UIPanel>();

		EventManager.EventShowUI += HandleEventShowUI;

	}

	public virtual void OnDestroy() {

		EventManager.EventShowUI -= HandleEventShowUI;

	}

	public virtual void Start() {
	
	}

	protected virtual void HandleEventShowUI ( UIType ptype, UIType ptypeLast ) {

		if( type == ptype ) {

			OnShow();

			EventManager.CallEventShowBackground( backgroundType );

		} else {

			OnHide();

			// The page being left keeps its alpha, while every other hidden page goes fully
			// transparent.
			if( type != ptypeLast ) {
				panel.alpha = 0.0f;
			}

		}

	}

	protected virtual void OnShow() {

		visible = true;

		panel.alpha = 1.0f;

	}

	protected virtual void OnHide() {

		visible = false;

	}

	protected virtual void Update () {

		if( !visible ) { return; }

		OnUpdate();

	}

	protected virtual void OnUpdate() {

	}

}
