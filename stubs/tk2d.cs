// Stand-in for 2D Toolkit: only what the game calls. There is no screen, so an animation prints its
// clip.
using UnityEngine;

public class tk2dSprite : Component { }

public class tk2dSpriteCollectionData : Component { }

public class tk2dSpriteAnimator : Component
{
	public void Play(string name) => Debug.Log("animation " + name);
}
