using UnityEngine;

/*
 *  Encargado de instanciar el efecto de cambio de color
 */
public class makeWave : MonoBehaviour {
	/// <summary>
	/// Needs at least three entries; index 0, 1, 2 pair with keys 1, 2, 3 and the red, green, blue
	/// masks.
	/// </summary>
	public GameObject[] wave;
	public AudioClip sound;
	public Camera GameCam;
	public LayerMask RedMask;
	public LayerMask GreenMask;
	public LayerMask BlueMask;

	private int DefaultCullingMask;

	//Objeto generado
	private GameObject actualobject;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		/*
		 * Generamos el efecto de cambio de color según la tecla pulsada
		 */
		if (actualobject == null) {
			// No key starts a new wave while the previous one still exists; if several are pressed
			// in one frame, the lowest number wins.
			if (Input.GetKeyDown ("1")) {
				GameCam.cullingMask = RedMask;
				actualobject = Instantiate (wave [0], transform.position, transform.rotation);
				AudioSource.PlayClipAtPoint (sound, transform.position);
			} else if (Input.GetKeyDown ("2")) {
				GameCam.cullingMask = GreenMask;
				actualobject = Instantiate (wave [1], transform.position, transform.rotation);
				AudioSource.PlayClipAtPoint (sound, transform.position);
			} else if (Input.GetKeyDown ("3")) {
				GameCam.cullingMask = BlueMask;
				actualobject = Instantiate (wave [2], transform.position, transform.rotation);
				AudioSource.PlayClipAtPoint (sound, transform.position);
			}
		}
	}
}
