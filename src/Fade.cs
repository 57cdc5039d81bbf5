using System;
using UnityEngine;

[Serializable]
public class Fade : MonoBehaviour
{
    // Textures for the fade image
    public Texture2D fadeOutTexture;
    // Fading speed
    public int fadeSpeed = 1;

    // Texture depth, so it always appears in the forefront
    public int drawDepth = -1000;

    // How transparent the texture is...
    private float alpha = 1.0f;
    // ...and this controls it!
    private int fadeDir = -1;

    // OnGUI is called for rendering/handling GUI events
    public virtual void OnGUI()
    {
        // With fadeSpeed 1 a full fade from opaque to clear takes about one second; fadeSpeed 2
        // halves that.
        alpha += fadeDir * fadeSpeed * Time.deltaTime;
        // Clamping keeps alpha between fully clear and fully opaque while OnGUI keeps running.
        alpha = Mathf.Clamp01(alpha);

        GUI.color = new Color(GUI.color.r, GUI.color.g,
            GUI.color.b, alpha);

        GUI.depth = drawDepth;
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height),
            fadeOutTexture);
    }

    // Sets the value to 1/-1 to make  the Fade In/Out
    public virtual void fadeIn()
    {
        fadeDir = -1;
    }

    public virtual void fadeOut()
    {
        fadeDir = 1;
    }

    // Use this for initialization
    public virtual void Start()
    {
        alpha = 1.0f;
        fadeIn();
    }

    // Update is called once per frame
    public virtual void Update()
    {
    }
}
