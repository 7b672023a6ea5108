/*
 * Clicking hides this button and shows the present panel; only the button named "present_button
 * 120" adds one to the saved "present" count.
 */
using UnityEngine;

public class Press_present : MonoBehaviour {
    public GameObject present_panel;
    private void OnClick() {
        gameObject.SetActive(false);
        present_panel.SetActive(true);

        if (name.Equals("present_button 120")) {
            PlayerPrefs.SetInt("present", PlayerPrefs.GetInt("present", 0) + 1);
        }


    }
}
