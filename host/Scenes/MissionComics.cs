// The host's MissionComics scene: one comic per mission (inactive until MissionComics.startComic
// shows it), each a StoryCanvas with its panels, its "click to continue" and the "ComicN" key that
// ClickManager_MissionSelection reads; after the comic the battle follows (Comic11, shown after
// AboveTheSky is cleared, leads to the reward instead).
using UnityEngine;
using UnityEngine.UI;

public static partial class GameHost
{
	static void MissionComics()
	{
		GameObject root = Obj("MissionComics");
		MissionComics comics = root.AddComponent<MissionComics>();
		for (int n = 1; n <= 12; n++)
		{
			GameObject comic = Obj("Comic" + n, null, root, false);
			comic.AddComponent<CanvasGroup>();
			comic.AddComponent<Animator>();
			StoryCanvas story = comic.AddComponent<StoryCanvas>();
			story.messageTitle = "Comic" + n;
			story.followingScene = n == 11 ? "Reward" : "Battle";
			for (int panel = 1; panel <= 3; panel++) story.messages.Add(Obj("Panel" + panel, null, comic, false));
			story.clickToContinue = Obj("ClickToContinue", null, comic, false);
			typeof(MissionComics).GetField("comic" + n).SetValue(comics, comic);
		}
	}
}
