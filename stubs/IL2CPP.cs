// Stand-in for the Il2CppInterop.Runtime package (not served here), with the members the installer calls.
// The il2cpp_ bodies stand in for the game's native runtime: one image holding the native GameClearInstaller
// class. The native methods' bodies are the game's code, not rebuilt: each call goes to NativeCall.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Il2CppInterop.Runtime;

public static unsafe class IL2CPP
{
	private sealed record NativeClass(int Size, Dictionary<string, IntPtr> Fields, Dictionary<int, IntPtr> Methods);

	private sealed record NativeField(uint Offset);

	private sealed record NativeMethod(string Name);

	/// <summary>
	/// Runs in place of each native method's body; what it throws is the native exception.
	/// </summary>
	public static Action<string, IntPtr> NativeCall = delegate { };

	private static readonly Dictionary<string, IntPtr> Classes = new()
	{
		["ST.FungusExtension.Installers.dll:ST.FungusExtension.Installers.GameClearInstaller"] = NewClass(
			["videoPlayer", "nextStage", "unlockStages", "bgm", "_camera"], "InstallBindings", "Play", ".ctor"),
	};

	/// <summary>
	/// An object is a two-word header, its class pointer first, then a word per field; the methods take the
	/// tokens 0x06000001 onwards.
	/// </summary>
	private static IntPtr NewClass(string[] fields, params string[] methods) => Handle(new NativeClass(
		(2 + fields.Length) * IntPtr.Size,
		fields.Select((name, i) => (name, i)).ToDictionary(f => f.name, f => Handle(new NativeField((uint)((2 + f.i) * IntPtr.Size)))),
		methods.Select((name, i) => (name, i)).ToDictionary(m => 0x06000001 + m.i, m => Handle(new NativeMethod(m.name)))));

	internal static IntPtr Handle(object record) => GCHandle.ToIntPtr(GCHandle.Alloc(record));

	internal static T Record<T>(IntPtr handle) => (T)GCHandle.FromIntPtr(handle).Target;

	public static IntPtr Il2CppObjectBaseToPtr(Il2CppObjectBase obj) => obj?.Pointer ?? IntPtr.Zero;

	public static IntPtr Il2CppObjectBaseToPtrNotNull(Il2CppObjectBase obj)
	{
		IntPtr pointer = Il2CppObjectBaseToPtr(obj);
		return pointer == IntPtr.Zero ? throw new NullReferenceException() : pointer;
	}

	public static IntPtr GetIl2CppClass(string assemblyName, string namespaze, string className) => Classes.GetValueOrDefault($"{assemblyName}:{namespaze}.{className}");

	public static IntPtr GetIl2CppField(IntPtr clazz, string fieldName) => Record<NativeClass>(clazz).Fields.GetValueOrDefault(fieldName);

	public static IntPtr GetIl2CppMethodByToken(IntPtr clazz, int token) => Record<NativeClass>(clazz).Methods.GetValueOrDefault(token);

	public static void il2cpp_runtime_class_init(IntPtr klass)
	{
	}

	public static IntPtr il2cpp_object_new(IntPtr klass)
	{
		IntPtr obj = (IntPtr)NativeMemory.AllocZeroed((nuint)Record<NativeClass>(klass).Size);
		*(IntPtr*)obj = klass;
		return obj;
	}

	public static uint il2cpp_field_get_offset(IntPtr field) => Record<NativeField>(field).Offset;

	public static void il2cpp_gc_wbarrier_set_field(IntPtr obj, IntPtr targetAddress, IntPtr gcObj) => *(IntPtr*)targetAddress = gcObj;

	/// <summary>
	/// The object's own class gives the entry for the method's slot, found here by name.
	/// </summary>
	public static IntPtr il2cpp_object_get_virtual_method(IntPtr obj, IntPtr method)
	{
		string name = Record<NativeMethod>(method).Name;
		return Record<NativeClass>(*(IntPtr*)obj).Methods.Values.First(entry => Record<NativeMethod>(entry).Name == name);
	}

	public static IntPtr il2cpp_runtime_invoke(IntPtr method, IntPtr obj, void** param, ref IntPtr exc)
	{
		try
		{
			NativeCall(Record<NativeMethod>(method).Name, obj);
		}
		catch (Exception e)
		{
			exc = Handle(e);
		}
		return IntPtr.Zero;
	}
}

public class Il2CppObjectBase
{
	public Il2CppObjectBase(IntPtr pointer)
	{
		Pointer = pointer;
	}

	public IntPtr Pointer { get; }
}

public static class Il2CppClassPointerStore<T>
{
	public static IntPtr NativeClassPtr;
}

public class Il2CppException : Exception
{
	public Il2CppException(IntPtr exception)
		: base(IL2CPP.Record<Exception>(exception).Message)
	{
	}

	public static void RaiseExceptionIfNecessary(IntPtr returnedException)
	{
		if (returnedException != IntPtr.Zero)
			throw new Il2CppException(returnedException);
	}
}
