// Stand-in for the game's interop type MonoInstaller.
using System;
using Il2CppInterop.Runtime;

namespace Zenject;

public abstract class MonoInstaller : Il2CppObjectBase
{
	public MonoInstaller(IntPtr pointer)
		: base(pointer)
	{
	}

	public abstract void InstallBindings();
}
