/*
 * Checks how GameClearInstaller wraps a native object. The parameterless constructor allocates
 * that object and runs its native ctor, while wrapping an existing pointer runs nothing. The
 * constructor points IL2CPP.NativeCall at calls, and xUnit builds a fresh instance per test, so
 * each test sees only its own native calls by name and object. The tests also cover field round
 * trips, null stored as zero, native exceptions surfacing as Il2CppException, and zero pointers
 * failing before any call.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CriwareExtensions;
using Il2CppInterop.Runtime;
using ST.Stage.FrameworksAndDrivers.Repository;
using UnityEngine;
using UnityEngine.Video;
using Xunit;

namespace ST.FungusExtension.Installers.Tests;

// The tests share the runtime stand-in's NativeCall, so they stay in one class, which runs them in turn.
public class GameClearInstallerTests
{
	private readonly List<(string Method, IntPtr Obj)> calls = [];

	public GameClearInstallerTests()
	{
		IL2CPP.NativeCall = (method, obj) => calls.Add((method, obj));
	}

	[Fact]
	public void NewInstallerIsANativeObjectOfItsClassWithItsCtorRun()
	{
		var installer = new GameClearInstaller();

		// An object's first word is its class pointer, so this checks the allocation used the
		// installer's registered class.
		Assert.Equal(Il2CppClassPointerStore<GameClearInstaller>.NativeClassPtr, Marshal.ReadIntPtr(installer.Pointer));
		Assert.Equal([(".ctor", installer.Pointer)], calls);
	}

	[Fact]
	public void WrappingRunsNoCtorAndSharesTheNativeObject()
	{
		IntPtr pointer = new GameClearInstaller().Pointer;
		calls.Clear();

		// The value goes into native memory, so a second wrapper of the same pointer reads it
		// back.
		new GameClearInstaller(pointer)._camera = new Camera(0x1234);

		Assert.Equal(0x1234, new GameClearInstaller(pointer)._camera.Pointer);
		Assert.Empty(calls);
	}

	[Fact]
	public void FieldsKeepTheirOwnValuesAndNullIsStoredAsZero()
	{
		var installer = new GameClearInstaller
		{
			videoPlayer = new VideoPlayer(0x10),
			nextStage = new StageBase(0x20),
			unlockStages = new Il2CppSystem.Collections.Generic.List<StageInformation>(0x30),
			bgm = new SerializedSoundData(0x40),
			_camera = new Camera(0x50),
		};

		Assert.Equal(0x10, installer.videoPlayer.Pointer);
		Assert.Equal(0x20, installer.nextStage.Pointer);
		Assert.Equal(0x30, installer.unlockStages.Pointer);
		Assert.Equal(0x40, installer.bgm.Pointer);
		Assert.Equal(0x50, installer._camera.Pointer);
		// Each read builds a new wrapper, so the checks compare pointers rather than references.
		Assert.NotSame(installer.bgm, installer.bgm);

		// Clearing one field leaves its neighbour intact, as each field takes its own word.
		installer.nextStage = null;
		Assert.Null(installer.nextStage);
		Assert.Equal(0x30, installer.unlockStages.Pointer);
	}

	[Fact]
	public void InstallBindingsRunsTheNativeMethodOnTheObject()
	{
		var installer = new GameClearInstaller();
		calls.Clear();

		installer.InstallBindings();

		Assert.Equal([("InstallBindings", installer.Pointer)], calls);
	}

	[Fact]
	public void PlayRunsTheNativeMethodOnTheObject()
	{
		var installer = new GameClearInstaller();
		calls.Clear();

		installer.Play();

		Assert.Equal([("Play", installer.Pointer)], calls);
	}

	[Fact]
	public void NativeExceptionsComeBackAsIl2CppException()
	{
		var installer = new GameClearInstaller();
		// The native invoke catches this exception, and the wrapper rethrows it as Il2CppException
		// with the same message.
		IL2CPP.NativeCall = (method, _) => throw new InvalidOperationException(method + " failed");

		Assert.Equal("Play failed", Assert.Throws<Il2CppException>(installer.Play).Message);
		Assert.Equal("InstallBindings failed", Assert.Throws<Il2CppException>(installer.InstallBindings).Message);
		Assert.Equal(".ctor failed", Assert.Throws<Il2CppException>(() => new GameClearInstaller()).Message);
	}

	[Fact]
	public void ZeroPointerThrowsBeforeAnyNativeCall()
	{
		// A zero Pointer is rejected by method calls and field access before reaching native
		// memory or a method.
		var installer = new GameClearInstaller(IntPtr.Zero);

		Assert.Throws<NullReferenceException>(installer.Play);
		Assert.Throws<NullReferenceException>(installer.InstallBindings);
		Assert.Throws<NullReferenceException>(() => installer.bgm);
		Assert.Throws<NullReferenceException>(() => installer.bgm = null);
		Assert.Empty(calls);
	}
}
