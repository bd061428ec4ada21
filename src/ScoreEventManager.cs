/*
 * Shows and hides an event panel by setting its CanvasGroup alpha, and the panel starts out
 * hidden.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreEventManager : SingletonForScripts<ScoreEventManager> {
	
    const float eventPanelTime = 4f;

    public CanvasGroup eventCanvasGroup;
    public Text eventText; 

	// Use this for initialization
	void Start () {
        hideEventPanel();
	}


    public void showEventPanel()
    {
        eventCanvasGroup.alpha = 1f;
    }

    public void HideScore()
    {
        // The panel hides after half of eventPanelTime, which is 2 seconds with the value 4.
        Invoke("hideEventPanel", eventPanelTime / 2);
    }

    public void hideEventPanel()
    {
        eventCanvasGroup.alpha = 0f;
    }

}
