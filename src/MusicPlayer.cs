/*
 * Plays or stops the AudioSource on the object named "Main Camera", based on the PlayerPrefs
 * integer "Music". Awake stores 1 when the key is missing, so music plays by default.
 */
using UnityEngine;
using UnityEngine.UI;

public class MusicPlayer : MonoBehaviour {

	public static MusicPlayer instance;
	AudioSource audio_;

	void Awake(){
		if (instance == null) {
			instance = this;
		}
		if (PlayerPrefs.HasKey ("Music")) {
			PlayerPrefs.GetInt ("Music");
		} else {
			PlayerPrefs.SetInt ("Music", 1);
		}
	}

	void Start(){
		// GameObject.Find returns null when no object has this name, and the GetComponent call
		// then throws.
		audio_ = GameObject.Find ("Main Camera").GetComponent<AudioSource> ();
		if (PlayerPrefs.GetInt ("Music") == 1) {
			audio_.Play ();
		} else {
			audio_.Stop ();
		}
	}

	/// <summary>
	/// Call after changing the "Music" pref to apply it. Any value other than 1 stops playback.
	/// </summary>
	public void Music_Control(){
		if (PlayerPrefs.GetInt ("Music") == 1) {
			audio_.Play ();
		} else {
			audio_.Stop ();
		}
	}


}
