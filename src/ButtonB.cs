/*
 * While enabled, wraps a ButtonFactory button spanning this object's GUIElement screen rect,
 * drives it from Update, and removes its virtual button in OnDisable.
 */
using System;
using UnityEngine;
using static CrossPlatformInput;

[RequireComponent(typeof(GUIElement))]
public class ButtonB : MonoBehaviour
{
	public bool pairedWithInputManager;
	private AbstractButton m_Button;
	public String buttonName = "Fire1";


	private void OnEnable()
	{
		m_Button = ButtonFactory.GetPlatformSpecificButtonImplementation();
		m_Button.Enable(buttonName, pairedWithInputManager, GetComponent<GUIElement>().GetScreenRect());
	}


	private void OnDisable()
	{
		m_Button.Disable();
	}

	private void Update()
	{
		m_Button.Update();
	}
}
