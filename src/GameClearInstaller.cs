/*
 * Wraps a native IL2CPP installer object so managed code can read and write its five object fields
 * and call its InstallBindings, Play and constructor methods. The static constructor resolves the
 * native class once, initializes it and looks up the field and method handles that every accessor
 * and call then uses. Getters read a pointer at the field's offset inside the native object, and
 * setters store through the garbage collector's write barrier. Method calls go through the runtime
 * invoke entry point and turn any native exception into a managed one.
 */
using System;
using Il2CppInterop.Runtime;
using ST.Stage.FrameworksAndDrivers.Repository;
using UnityEngine;
using UnityEngine.Video;
using Zenject;

namespace ST.FungusExtension.Installers;

public class GameClearInstaller : MonoInstaller
{
	/// <summary>
	/// Native field handle, resolved in the static constructor; il2cpp_field_get_offset turns it
	/// into a byte offset within each instance.
	/// </summary>
	private static readonly IntPtr NativeFieldInfoPtr_videoPlayer;

	private static readonly IntPtr NativeFieldInfoPtr_nextStage;

	private static readonly IntPtr NativeFieldInfoPtr_unlockStages;

	private static readonly IntPtr NativeFieldInfoPtr_bgm;

	private static readonly IntPtr NativeFieldInfoPtr__camera;

	private static readonly IntPtr NativeMethodInfoPtr_InstallBindings_Public_Virtual_Void_0;

	private static readonly IntPtr NativeMethodInfoPtr_Play_Public_Void_0;

	private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_0;

	public unsafe VideoPlayer videoPlayer
	{
		get
		{
			// Adds the field offset to the object's native address and reads the pointer stored
			// there.
			nint valuePtr = *(nint*)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_videoPlayer));
			// A zero pointer becomes null, and any other pointer gets a new managed wrapper on
			// each read.
			return valuePtr == 0 ? null : new VideoPlayer(valuePtr);
		}
		set
		{
			IntPtr objectPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			// Writing through the write barrier, not a raw store, keeps the native garbage
			// collector aware of the new reference held by this object.
			IL2CPP.il2cpp_gc_wbarrier_set_field(objectPtr, (IntPtr)((byte*)objectPtr + IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_videoPlayer)), IL2CPP.Il2CppObjectBaseToPtr(value));
		}
	}

	public unsafe StageBase nextStage
	{
		get
		{
			nint valuePtr = *(nint*)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_nextStage));
			return valuePtr == 0 ? null : new StageBase(valuePtr);
		}
		set
		{
			IntPtr objectPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			IL2CPP.il2cpp_gc_wbarrier_set_field(objectPtr, (IntPtr)((byte*)objectPtr + IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_nextStage)), IL2CPP.Il2CppObjectBaseToPtr(value));
		}
	}

	/// <summary>
	/// The list is returned as a native collection wrapper, so changes made through it act on the
	/// native list itself.
	/// </summary>
	public unsafe Il2CppSystem.Collections.Generic.List<StageInformation> unlockStages
	{
		get
		{
			nint valuePtr = *(nint*)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_unlockStages));
			return valuePtr == 0 ? null : new Il2CppSystem.Collections.Generic.List<StageInformation>(valuePtr);
		}
		set
		{
			IntPtr objectPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			IL2CPP.il2cpp_gc_wbarrier_set_field(objectPtr, (IntPtr)((byte*)objectPtr + IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_unlockStages)), IL2CPP.Il2CppObjectBaseToPtr(value));
		}
	}

	public unsafe CriwareExtensions.SerializedSoundData bgm
	{
		get
		{
			nint valuePtr = *(nint*)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_bgm));
			return valuePtr == 0 ? null : new CriwareExtensions.SerializedSoundData(valuePtr);
		}
		set
		{
			IntPtr objectPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			IL2CPP.il2cpp_gc_wbarrier_set_field(objectPtr, (IntPtr)((byte*)objectPtr + IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_bgm)), IL2CPP.Il2CppObjectBaseToPtr(value));
		}
	}

	public unsafe Camera _camera
	{
		get
		{
			nint valuePtr = *(nint*)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__camera));
			return valuePtr == 0 ? null : new Camera(valuePtr);
		}
		set
		{
			IntPtr objectPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			IL2CPP.il2cpp_gc_wbarrier_set_field(objectPtr, (IntPtr)((byte*)objectPtr + IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__camera)), IL2CPP.Il2CppObjectBaseToPtr(value));
		}
	}

	public override unsafe void InstallBindings()
	{
		IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
		IntPtr exceptionPtr = default;
		// The handle is resolved against the object's runtime class first, so an override in a
		// native subclass is the one that runs.
		IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), NativeMethodInfoPtr_InstallBindings_Public_Virtual_Void_0), IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref exceptionPtr);
		// Rethrows, as a managed exception, any native exception reported through exceptionPtr.
		Il2CppException.RaiseExceptionIfNecessary(exceptionPtr);
	}

	public unsafe void Play()
	{
		IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
		IntPtr exceptionPtr = default;
		// Unlike InstallBindings, Play invokes its method handle directly, with no virtual lookup.
		IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_Play_Public_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref exceptionPtr);
		Il2CppException.RaiseExceptionIfNecessary(exceptionPtr);
	}

	/// <summary>
	/// Allocates a new native instance, passes it to the pointer constructor to bind this wrapper,
	/// and then runs the native constructor on it.
	/// </summary>
	public unsafe GameClearInstaller()
		: this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<GameClearInstaller>.NativeClassPtr))
	{
		IntPtr exceptionPtr = default;
		IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__ctor_Public_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, ref exceptionPtr);
		Il2CppException.RaiseExceptionIfNecessary(exceptionPtr);
	}

	static GameClearInstaller()
	{
		// The class handle has to be resolved and initialized before any field or method lookup,
		// because each lookup takes it as input.
		Il2CppClassPointerStore<GameClearInstaller>.NativeClassPtr = IL2CPP.GetIl2CppClass("ST.FungusExtension.Installers.dll", "ST.FungusExtension.Installers", "GameClearInstaller");
		IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<GameClearInstaller>.NativeClassPtr);
		NativeFieldInfoPtr_videoPlayer = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<GameClearInstaller>.NativeClassPtr, "videoPlayer");
		NativeFieldInfoPtr_nextStage = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<GameClearInstaller>.NativeClassPtr, "nextStage");
		NativeFieldInfoPtr_unlockStages = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<GameClearInstaller>.NativeClassPtr, "unlockStages");
		NativeFieldInfoPtr_bgm = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<GameClearInstaller>.NativeClassPtr, "bgm");
		NativeFieldInfoPtr__camera = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<GameClearInstaller>.NativeClassPtr, "_camera");
		// Methods are found by metadata token, not by name, so each handle fixes one specific
		// native method.
		NativeMethodInfoPtr_InstallBindings_Public_Virtual_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<GameClearInstaller>.NativeClassPtr, 100663297);
		NativeMethodInfoPtr_Play_Public_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<GameClearInstaller>.NativeClassPtr, 100663298);
		NativeMethodInfoPtr__ctor_Public_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<GameClearInstaller>.NativeClassPtr, 100663299);
	}

	/// <summary>
	/// Binds to an existing native object without running its native constructor; the property
	/// getters of other wrappers create instances this way.
	/// </summary>
	public GameClearInstaller(IntPtr pointer)
		: base(pointer)
	{
	}
}
