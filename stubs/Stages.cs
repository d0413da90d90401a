// Stand-in for the game's interop types StageBase and StageInformation.
using System;
using Il2CppInterop.Runtime;

namespace ST.Stage.FrameworksAndDrivers.Repository;

public class StageBase : Il2CppObjectBase
{
	public StageBase(IntPtr pointer)
		: base(pointer)
	{
	}
}

public class StageInformation : Il2CppObjectBase
{
	public StageInformation(IntPtr pointer)
		: base(pointer)
	{
	}
}
