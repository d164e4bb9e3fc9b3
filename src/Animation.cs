/*
 * Each frame, shifts the play, commands and quit objects sideways by the cosine or sine of a
 * growing phase, so they sway back and forth.
 */
using UnityEngine;

public class Animation : MonoBehaviour {

    public GameObject play; 
    public GameObject quit;
    public GameObject commands;
    float value = 0.1f;
    private void Start() {



    }

    private void Update() {

        play.transform.position = new Vector3(play.transform.position.x + Mathf.Cos(value), play.transform.position.y, play.transform.position.z);
        commands.transform.position = new Vector3(commands.transform.position.x + Mathf.Sin(value), commands.transform.position.y, commands.transform.position.z);
        quit.transform.position = new Vector3(quit.transform.position.x + Mathf.Cos(value), quit.transform.position.y, quit.transform.position.z);
        // The phase grows 0.1111 per frame, so one full sway takes about 57 frames.
        value += 0.1111f;

    }

}
