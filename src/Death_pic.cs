/*
 * When a collider enters this trigger, its movePlayer is marked dead with cause "pic".
 */
using UnityEngine;

public class Death_pic : MonoBehaviour {

	private movePlayer player;

	private void Start() {



	}

	private void Update() {



	}
	void OnTriggerEnter2D(Collider2D other)
	{
		player = other.GetComponent<movePlayer>();
		player.SetDie(true);
		player.setDieCause("pic");
	}
}
