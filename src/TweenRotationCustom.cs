/*
 * Stores a rotation vector in both edit and play mode; its Start and Update are empty, so the
 * component changes nothing by itself.
 */
using UnityEngine;

[ExecuteInEditMode()]
public class TweenRotationCustom : MonoBehaviour {

	public Vector3 rotation = Vector3.zero;

	private void Start () {
	
	}

	private void Update () {
	
	}

}
