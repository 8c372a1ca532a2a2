/*
 * Flips the vibration setting held in Prefences on each click and swaps the sprite to match.
 */
using UnityEngine;

public class VibrationToggle : MonoBehaviour 
{
	public string 	OffTexture;
	public string 	OnTexture;

	private UISprite btnImage;

	// Use this for initialization
	private void Start () 
	{		
		btnImage = GetComponent<UISprite>();

		btnImage.spriteName = (Prefences.p.IsVibrationActive() ? OnTexture : OffTexture);
		btnImage.SetDirty();
	}

	private void OnClick()
	{
        // The sprite and vibration below reread the setting instead of assuming the flip took
        // effect.
        Prefences.p.setVibration(!Prefences.p.IsVibrationActive());
        btnImage.spriteName = (Prefences.p.IsVibrationActive() ? OnTexture : OffTexture);
		btnImage.SetDirty();

		if(Prefences.p.IsVibrationActive())
		{
			// Vibrates only after switching on.
			Handheld.Vibrate();
		}

		Debug.Log("vibration Button");
	}
}
