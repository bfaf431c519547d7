using UnityEngine;

[System.Serializable]
public class extraballeffect : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
}
