using UnityEngine;
using UnityEngine.SceneManagement;

/*
 * Funciones de los botones del menú
 */
public class FunctionMenu : MonoBehaviour{
	/*
 * Sale del juego
 */
	public void QuitGame(){
		Application.Quit (); //Salimos del juego
	}
    /*
     * Inicia un nuevo juego
     */
	public void LoadGame(int level){
		// level is a build index, so it follows the scene order in Build Settings.
		SceneManager.LoadScene (level);
	}
	public GameObject loadingImage;

}
