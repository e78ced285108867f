using UnityEngine;

public class SpawnMusic : MonoBehaviour {

    public GameObject musicSymbol;
    public GameObject musicSymbolInstance;
    
	// Use this for initialization
	void Start () {
        // First symbol spawns after one second, then one every half second for as long as this
        // component is enabled.
        InvokeRepeating("SpawnMusicSymbols", 1, 0.5f);
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void SpawnMusicSymbols()
    {
        // Every symbol starts at the world origin turned 90 degrees about Y; this class never
        // destroys them, so they must remove themselves.
        musicSymbolInstance = Instantiate(musicSymbol, new Vector3(0, 0, 0), Quaternion.Euler(new Vector3(0, 90, 0))) as GameObject;
    }
}
