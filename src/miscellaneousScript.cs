using UnityEngine;
using UnityEngine.UI;
public class miscellaneousScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void playSound() {
		
			SoundManager._instance.playBackGroundMusic(1);
	}
}
