using UnityEngine;
using static CrossPlatformInput;

public abstract class AbstractButton
{
	protected VirtualButton m_Button;
	protected Rect m_Rect;


	//called every frame by button component
	public abstract void Update();


	//empty default constructor
	protected AbstractButton()
	{}


	/// <summary>
	/// Must run before Update or Disable, since both use the button it creates.
	/// </summary>
	public void Enable(string name, bool pairwithinputmanager, Rect rect)
	{
		m_Button = new VirtualButton(name, pairwithinputmanager);
		m_Rect = rect;
	}


	public void Disable()
	{
		// Removes the virtual button; calling Enable again creates a fresh one.
		m_Button.Remove();
	}
}
