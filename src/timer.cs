using UnityEngine;
using UnityEngine.UI;

/*
 * Timer del juego
 */
public class timer : MonoBehaviour {
	public Image image;

	Animator anim;
	// Use this for initialization
	void Start () {
		//Llenamos la barra
		image.fillAmount = 1f;
		// Cogemos el componente animator
		anim = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
		//Decrementamos el tiempo
		image.fillAmount -= (1f / 30) * Time.deltaTime;
		// The bar drains 1/30 per second, so a full bar lasts 30 seconds; once empty, the flag is
		// set every frame.
		if (image.fillAmount <= 0f) {
			//Si se ha acabado el tiempo, muere el personaje
			anim.SetBool("death", true);
		}
	}
	/// <summary>
	/// Touching an object tagged save restores the full 30 seconds.
	/// </summary>
	void OnCollisionEnter2D(Collision2D coll){
		//Si es un punto de control y la barra no está llena
		if ((coll.gameObject.tag == "save") && (image.fillAmount != 1f)){
			// La llenamos
			image.fillAmount = 1f;
		}
	}
}
