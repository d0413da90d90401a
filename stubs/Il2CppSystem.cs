// Stand-in for the game's interop type of the native List<T>.
using System;
using Il2CppInterop.Runtime;

namespace Il2CppSystem.Collections.Generic;

public class List<T> : Il2CppObjectBase
{
	public List(IntPtr pointer)
		: base(pointer)
	{
	}
}
