using UnityEngine;

public static class LooseScene
{
	public static void Build() { }
}
