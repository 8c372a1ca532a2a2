/*
 * Holds inspector-assigned references to a row's button, four column labels and glow sprite.
 */
using UnityEngine;


public class TeamSheetItem : MonoBehaviour {
	public UIButton thisButton;
	public UILabel firstColumn;
	public UILabel SecondColumn;
	public UILabel ThirdColumn;	
	public UILabel FourthColumn;
	public UISprite GlowLine;
}
