/*
 * Destroys the whole GameObject carrying this component as soon as Start runs.
 */
using UnityEngine;

public class ScriptForIOSBuild : MonoBehaviour {
	
	public GameObject[] Objects;
	void Start () {		
		Destroy(gameObject);
	}
	
}
