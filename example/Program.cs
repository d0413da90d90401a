// Does the host's part: the game's native code is not here, so each native call is printed.
using System;
using System.Runtime.InteropServices;
using Il2CppInterop.Runtime;
using ST.FungusExtension.Installers;
using UnityEngine;
using UnityEngine.Video;

// Each native call prints its method name and the object's address in hex.
IL2CPP.NativeCall = (method, obj) => Console.WriteLine($"native {method} on 0x{obj:x}");

var first = new GameClearInstaller();
// This second installer is discarded, but its native ctor call still prints.
new GameClearInstaller();
// AllocHGlobal only supplies distinct nonzero addresses for the field wrappers; the blocks are not
// read here.
first._camera = new Camera(Marshal.AllocHGlobal(IntPtr.Size));
first.videoPlayer = new VideoPlayer(Marshal.AllocHGlobal(IntPtr.Size));
first.InstallBindings();
first.Play();

// This wrapper over the same pointer runs no ctor and reads the values stored through first.
var view = new GameClearInstaller(first.Pointer);
Console.WriteLine($"read back through a new wrapper of 0x{view.Pointer:x}:");
Console.WriteLine($"  videoPlayer  {Show(view.videoPlayer)}");
Console.WriteLine($"  nextStage    {Show(view.nextStage)}");
Console.WriteLine($"  unlockStages {Show(view.unlockStages)}");
Console.WriteLine($"  bgm          {Show(view.bgm)}");
Console.WriteLine($"  _camera      {Show(view._camera)}");

try
{
	new GameClearInstaller(IntPtr.Zero).Play();
}
catch (NullReferenceException e)
{
	Console.WriteLine($"Play on a zero pointer: {e.GetType().Name}: {e.Message}");
}

// Unset fields read back as null, since the native object starts zeroed.
static string Show(Il2CppObjectBase field) => field == null ? "null" : $"0x{field.Pointer:x}";
