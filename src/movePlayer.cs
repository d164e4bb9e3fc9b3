using UnityEngine;

/*
 * Personaje: su muerte y la causa
 */
public class movePlayer : MonoBehaviour {

	private bool die; //Si el personaje está muerto
	private string dieCause; //Causa de la muerte

	/// <summary>
	/// Needs an Animator on this object; the level's player has one.
	/// </summary>
	public void SetDie(bool die) {
		this.die = die;
		GetComponent<Animator>().SetBool("death", die); //Animación de muerte, como en timer
	}

	public void setDieCause(string cause) {
		dieCause = cause;
	}
}
