/*
 * Returns a new ClickButton on every call, whatever the platform.
 */
using UnityEngine;

public class ButtonFactory
{
	public static AbstractButton GetPlatformSpecificButtonImplementation()
	{
		return new ClickButton();
	}
}
