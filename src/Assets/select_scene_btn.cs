/*
 * Loads the "level1" scene when this button's GUI texture is touched or clicked, but only if the
 * scene index stored under "current_scene_index" does not exceed the unlock value read in Start.
 * The chosen index is published through the static selected_scene_index. On Android, holding
 * Escape quits.
 */
using UnityEngine;

[System.Serializable]
public class select_scene_btn : MonoBehaviour {
	
	public GUITexture gui_texture;
	public GUITexture select_scene_gui_texture;
	public AudioClip beep;
	int current_scene_index;
	[System.NonSerialized]
	static public int selected_scene_index;
	int unlock_scene;


	public void Start()
	{
	
		current_scene_index = PlayerPrefs.GetInt("current_scene_index");
		unlock_scene = PlayerPrefs.GetInt("unlock_scene");
	}
	
	public void OnMouseUp()
	{
		select_scene();
	}
	
	public void select_scene()
	{
		// The index is read again on every selection because selectscene writes this key when its
		// arrows move, while unlock_scene keeps the value it had in Start.
		current_scene_index = PlayerPrefs.GetInt("current_scene_index");
		selected_scene_index = current_scene_index;
		Debug.Log("unlock_scene = " + unlock_scene);
		if (selected_scene_index <= unlock_scene)
			Application.LoadLevel("level1");
		
	}
	
	public void Update()
	{
		
		if (Input.touchCount > 0)
		{
			foreach(Touch touchIterator in Input.touches)
			{
				if (touchIterator.phase == TouchPhase.Ended)
				{
					if (gui_texture.HitTest(touchIterator.position))
					{
						select_scene();
					}
				}
			}
		}

		if(Application.platform == RuntimePlatform.Android)
		{
			if(Input.GetKey(KeyCode.Escape))
			{
				Application.Quit();
			}
		}
		
	}
}
