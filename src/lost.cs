/*
 * Every frame, while Photon is in offline mode, this disables both assigned behaviours and sets
 * Time.timeScale to 0; otherwise it re-enables them and restores normal time.
 */
using UnityEngine;

public class lost : Photon.MonoBehaviour {
      public MonoBehaviour work_in_game;
      public MonoBehaviour touch;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        
        if (PhotonNetwork.offlineMode)
        {
            work_in_game.enabled = false;
            touch.enabled = false;
            Time.timeScale = 0;
            print("stop");
        }else{
             work_in_game.enabled = true;
             touch.enabled = true;
             Time.timeScale = 1;
             print("work");
        }
    }
}
