/*
 * Tile flip and rotation flags kept in high bits, plus an interface for objects that rebuild per
 * sprite collection.
 */
using UnityEngine;

[System.Flags]
public enum tk2dTileFlags {
	None = 0x0000,
	
	FlipX = 0x01000000,
	FlipY = 0x02000000,
	Rot90 = 0x04000000,
}

namespace tk2dRuntime
{
	// Workaround for U3D serialization issue
	public interface ISpriteCollectionForceBuild
	{
		bool UsesSpriteCollection(tk2dSpriteCollectionData spriteCollection);
		void ForceBuild();
	};
}
