/*
 * Toggles game-wide sound by setting AudioListener.volume to 0 or 1 and recording the choice in
 * the static Sound, which outlives scene loads. BtnClick serves a UI button and updates a text
 * label. The press/release pair serves a GUITexture and swaps its texture. That toggle fires only
 * when both press and release land inside the button.
 */
using UnityEngine;

using UnityEngine.UI;

public class Sound_RS : MonoBehaviour {

    public GUITexture Sound_Btn;
    public Texture Sound_Off_Texture, Sound_On_Texture;
    /// <summary>
    /// Static, so the mute state carries across scene changes for Start to reapply.
    /// </summary>
    public static bool Sound = true;
    bool Is_SoundBtn;
    public Text mytxt;
	// Use this for initialization
	void Start () 
    {
        // Sound starts on; a later Start, in a new scene, shows a mute the player chose.
        if (Sound)
        {
        }
        else
        {
            mytxt.text = "Sound off";
            AudioListener.volume = 0.0f;
        }
	}
	
	/// <summary>
	/// Sends press and release positions to the two halves of the GUITexture toggle.
	/// </summary>
	void UpdateB ()
    {
        if (Input.GetMouseButtonDown(0))
        {

            MovementControl(Input.mousePosition);
        }

        if (Input.GetMouseButtonUp(0))
        {
            MovementControl2(Input.mousePosition);
        }
	}



    public void BtnClick()
    {
        if (Sound)
        {
            Sound = false;
            mytxt.text = "Sound off";
            AudioListener.volume = 0.0f;
        }
        else
        {
            Sound = true;
            mytxt.text = "Sound on";
            AudioListener.volume = 1.0f;
        }
        
    }

    void MovementControl(Vector2 position)
    {
        if (Sound_Btn.GetScreenRect().Contains(position))
        {
            // Remembers that the press began on the button. A release elsewhere does not toggle.
            Is_SoundBtn = true;
        }
    }


    void MovementControl2(Vector2 position)
    {
        if (Sound_Btn.GetScreenRect().Contains(position) && Is_SoundBtn)
        {
            if (Sound)
            {
                Sound = false;
                GetComponent<GUITexture>().texture = Sound_Off_Texture;
                AudioListener.volume = 0.0f;
            }
            else
            {
                Sound = true;
                GetComponent<GUITexture>().texture = Sound_On_Texture;
                AudioListener.volume = 1.0f;
            }
        }
        // Cleared after every release, so each toggle needs a fresh press.
        Is_SoundBtn = false;
    }

}
