/*
 * Shows an exit confirmation panel while Escape is held and the panel is hidden. It tints the
 * panel with a random colour from arrayOfColors and hides whichever main-page objects are
 * assigned. YesButton quits, and NoButton restores the white colour, hides the panel and shows
 * those objects again. The other two buttons open the Android link strings, and every button plays
 * the click sound first.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ExitPopUp : MonoBehaviour {
public GameObject ExitPopBg;

public GameObject playOfMainPage;

public GameObject rateOfMainPage;

public GameObject moreFunOfMainPage;
public AudioSource buttonAudioSource;
public AudioClip buttonClickSound;
public string RateUs_Android;
public string MoreFun_Android;

public string RateUs_iOS;
public string MoreFun_iOS;

public Color[] arrayOfColors = new Color[7];

	// Use this for initialization
	void Start () {

		ExitPopBg.SetActive (false);

	}

	// Update is called once per frame
	void Update () {

		if (Input.GetKey( KeyCode.Escape))
		{
			// GetKey stays true on every frame the key is held, so this check stops the colour
			// from being re-rolled each frame.
			if (ExitPopBg.activeSelf == false)
			{
				

				// Random.Range with int arguments leaves out the upper bound, so with seven
				// colours the index runs from 0 to 6.
				ExitPopBg.GetComponent<Image>().color = arrayOfColors [Random.Range (0, arrayOfColors.Length)];
				Debug.Log ("Exit Button Pressed");
				ExitPopBg.SetActive (true);






				if (playOfMainPage != null) 
				{
					playOfMainPage.SetActive (false);
				}

				if (rateOfMainPage != null) 
				{
					rateOfMainPage.SetActive (false);
				}

				if (moreFunOfMainPage != null) 
				{
					moreFunOfMainPage.SetActive (false);
				}

			}
		}
	}

	public void YesButton()
	{
		buttonAudioSource.PlayOneShot (buttonClickSound);

		Application.Quit ();
	}
	public void NoButton()
	{
		buttonAudioSource.PlayOneShot (buttonClickSound);
		ExitPopBg.GetComponent<Image>().color = Color.white;
		ExitPopBg.SetActive (false);


		if (playOfMainPage != null) 
		{
			playOfMainPage.SetActive (true);
		}

		if (rateOfMainPage != null) 
		{
			rateOfMainPage.SetActive (true);
		}

		if (moreFunOfMainPage != null) 
		{
			moreFunOfMainPage.SetActive (true);
		}
	}

	public void rateButton()
	{
		buttonAudioSource.PlayOneShot (buttonClickSound);
		Application.OpenURL(RateUs_Android);


	}
	public void moreFunButton()
	{
		buttonAudioSource.PlayOneShot (buttonClickSound);
		Application.OpenURL(MoreFun_Android);
	}
}
