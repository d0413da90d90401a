// Stand-in for the game's interop type Camera.
using System;
using Il2CppInterop.Runtime;

namespace UnityEngine;

public class Camera : Il2CppObjectBase
{
	public Camera(IntPtr pointer)
		: base(pointer)
	{
	}
}
