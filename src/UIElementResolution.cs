/*
 * Base for components that adapt to a retina or low-resolution layout. It subscribes in Start and
 * unsubscribes on destroy, so overrides must call base.Start, and events raised before Start are
 * missed.
 */
using UnityEngine;

public class UIElementResolution : MonoBehaviour {

	protected virtual void Start () {

		EventManager.EventSetUIResolution += HandleEventSetUIResolution;

	}

	protected virtual void OnDestroy () {

		EventManager.EventSetUIResolution -= HandleEventSetUIResolution;

	}

	protected virtual void HandleEventSetUIResolution( bool pretina ) {}

}
