/*
 * Reports a left click starting inside the rect as Pressed, and the next left-button release
 * anywhere as Released.
 */
using UnityEngine;

class ClickButton : AbstractButton
{
	bool pressed = false;
	public override void Update()
	{
		if (m_Rect.Contains(Input.mousePosition))
		{
			if (Input.GetMouseButtonDown(0) && pressed == false)
			{
				pressed = true;
				m_Button.Pressed();
				return;
			}
		}

		if(Input.GetMouseButtonUp(0) && pressed == true)
		{
			pressed = false;
			m_Button.Released();
		}
	}
}
