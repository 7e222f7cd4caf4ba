/*
 * Loads the scene at build index 1 and shows LoadingText first. It does this either on demand
 * through LoadLevel or automatically once CanSwitch is set and loadTime has run out.
 */
using UnityEngine;

public class LoaderPs4Manager : MonoBehaviour
{
    #region public members
    public GameObject LoadingText;
	public bool CanSwitch;
	public float loadTime = 10;

	#endregion
	#region private members

	#endregion
	#region protected members
	#endregion

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (CanSwitch)
		{
		    // loadTime only decreases while CanSwitch is true, so with the default of 10 the
		    // switch fires about ten seconds after the flag is set.
		    loadTime -= Time.deltaTime;
		    if (loadTime < 0)
		    {
		        LoadingText.SetActive(true);
		        Application.LoadLevel(1);
		    }
		}
	}

	
	public void CheckPrefs()
	{
			
	}
	public void LoadLevel()
	{
		LoadingText.SetActive(true);
		Debug.Log("LEVEL LOADED");
		Application.LoadLevel(1);
	}


	void OnApplicationQuit()
	{

	}
}
