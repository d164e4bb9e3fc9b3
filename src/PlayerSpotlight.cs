using UnityEngine;

/*
 * Efecto del foco que se extiende en el cambio de foco del personaje
 */
public class PlayerSpotlight : MonoBehaviour {

	public float speed = 50; //Velocidad de aparición
	public float maxSize = 350; //Tamaño máximo de la luz
	public float minMulti = 0.001f; //Multiplicador de velocidad mínimo
	public float increment = 0.001f; //Incremento del multiplicador en cada update

	private Light PlayerSpotLight; //Luz dentro de la textura
	private float multi; //Multiplicador de velocidad actual

	void Start () {
		//Recogemos los datos de la luz
		PlayerSpotLight = GetComponent<Light> ();
      
	}
  
	/* 
	 * Aumentamos el tamaño de la luz poco a poco hasta cierta magnitud
	 */
	void Update () {
	
		if (PlayerSpotLight.cookieSize < maxSize) {
			// Cambiamos el multiplicador y el tamaño de la cookie
			multi += (minMulti + increment);
			// multi starts at zero and gains 0.002 per frame with defaults, so growth accelerates:
			// after 100 frames at 60 fps each frame adds about 0.17.
			PlayerSpotLight.cookieSize += (Time.deltaTime * speed * multi);
		} else {
			// Destruimos el gameObject al alcanzar el tamaño máximo
			Destroy(this.gameObject);
		}
	}
}
