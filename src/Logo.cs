/*
 * Waits five seconds after Start, then loads the scene named "TestScene" through a coroutine.
 */
using UnityEngine;
using System.Collections;

public class Logo : MonoBehaviour {
    private string nextLevel;    

	void Awake () {
	}

    void Start() {

        StartCoroutine("LoadNextLevel");
    }
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator LoadNextLevel () {
		yield return new WaitForSeconds(5f);
		Application.LoadLevel("TestScene");
	}
}
