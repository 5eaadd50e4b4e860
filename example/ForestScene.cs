using UnityEngine;

public static class ForestScene
{
	public static void Build() { }
}
