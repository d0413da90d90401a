// Stand-in for the game's interop type SerializedSoundData.
using System;
using Il2CppInterop.Runtime;

namespace CriwareExtensions;

public class SerializedSoundData : Il2CppObjectBase
{
	public SerializedSoundData(IntPtr pointer)
		: base(pointer)
	{
	}
}
