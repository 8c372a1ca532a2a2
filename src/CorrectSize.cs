/*
 * Rescales this object's GUITexture pixel inset once, at Start, from an 800×480 reference layout
 * to the current screen size.
 */
using UnityEngine;
 
public class CorrectSize : MonoBehaviour {
 
    void Start ()
    {
        GUITexture G_texture = GetComponent<GUITexture>();
 
        // X and width scale by Screen.width/800, and Y and height by Screen.height/480; on a
        // 1600×960 screen an inset of (10, 20, 100, 50) becomes (20, 40, 200, 100).
        G_texture.pixelInset = new Rect(G_texture.pixelInset.x * Screen.width / 800f, G_texture.pixelInset.y * Screen.height / 480f, G_texture.pixelInset.width * Screen.width / 800f, G_texture.pixelInset.height * Screen.height / 480f);
 
    }
}
