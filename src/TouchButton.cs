/*
 * Runs ClickButton's mouse handling, then touches: a touch beginning inside the rect calls Pressed
 * once, and Released follows the first frame with no touch inside it.
 */
using System;
using UnityEngine;

class TouchButton : ClickButton
{
	private bool m_Pressed;


	public override void Update()
	{
		base.Update();
		for (int i = 0; i < Input.touchCount; ++i)
		{
			Touch touch = Input.GetTouch(i);
			if (m_Rect.Contains(touch.position))
			{
				if (m_Pressed)
				{
					return; //do nothing here because we're already pressed for this button
				}

				if (touch.phase == TouchPhase.Began)
				{
					m_Button.Pressed();
					m_Pressed = true;
					return;
				}
			}
		}

		if (m_Pressed)
		{
			m_Button.Released();
			m_Pressed = false;
		}
	}
}
