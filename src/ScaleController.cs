using UnityEngine;

public class ScaleController : MonoBehaviour {

    /// <summary>
    /// Sizes a GUITexture's inset for this screen against the 1280 by 480 reference, as the pages do.
    /// </summary>
    public static Rect scaledRect(float x, float y, float width, float height)
    {
        guiControl.buttoncalculations(width, height, 1280, 480);
        return new Rect(x, y, Screen.width / guiControl.ydashval, Screen.width / guiControl.zval);
    }
}
