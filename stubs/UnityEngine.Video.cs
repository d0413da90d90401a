// Stand-in for the game's interop type VideoPlayer.
using System;
using Il2CppInterop.Runtime;

namespace UnityEngine.Video;

public class VideoPlayer : Il2CppObjectBase
{
	public VideoPlayer(IntPtr pointer)
		: base(pointer)
	{
	}
}
