using UnityEngine;

/*
 * Movemos la cámara dependiendo de la posición del personaje
 */
public class  FollowPlayer : MonoBehaviour {

	public GameObject player;
	private void Start() {
		// Offset comes from the scene layout, so the camera keeps that distance.
		offset = transform.position - player.transform.position;
	}

	private void Update() {

		transform.position = player.transform.position + offset;

	}


	private Vector3 offset;
}
