using UnityEngine;

public class scenePersist : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Survives scene loads; this only works while the object is at the root of the hierarchy.
        DontDestroyOnLoad(this);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
