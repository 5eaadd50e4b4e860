// The scenes of the game, in build order, and the prefabs the levels spawn.
using UnityEngine;

public static class Scenes
{
	public static void Register()
	{
		Engine.RegisterScene("Menu", MenuScene.Build);
		Engine.RegisterScene("Loading", () => Build.Add<Loading_RS>("Loading"));
		Engine.RegisterScene("Ingame_BK", LevelScene.Build);
		Engine.RegisterScene("Forest_Final", ForestScene.Build);
		Engine.RegisterScene("Loose", LooseScene.Build);
		LevelScene.RegisterPrefabs();
	}
}
