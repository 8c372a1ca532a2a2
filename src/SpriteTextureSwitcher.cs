/*
 * Sets a UISprite to one of two named sprites from a boolean state, then marks it dirty so it
 * redraws.
 */
using UnityEngine;

public class SpriteTextureSwitcher : MonoBehaviour {

	public string OffTexture;
	public string OnTexture;
	private UISprite btnImage;
	
	public void setState (bool state)
	{
		btnImage = GetComponent<UISprite> ();
		
		if(state == true)
			btnImage.spriteName = OnTexture;
		else
			btnImage.spriteName = OffTexture;

		btnImage.SetDirty ();
	}
}
