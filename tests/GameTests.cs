using System;
using System.IO;
using UnityEngine;
using Xunit;

// The stand-in keeps static state, so no two tests run at once.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Drives the game as example/ joins it, one test for each thing the game does, then the rules
/// they rest on. Each test starts from erased progress.
/// </summary>
public class GameTests {
	readonly Engine engine = new Engine ();
	readonly StringWriter log = new StringWriter ();

	public GameTests () {
		PlayerPrefs.DeleteAll ();
		Application.quitRequested = false;
		Application.openedURL = null;
		engine.realTime = false;
		Console.SetOut (log);
	}

	[Fact]
	public void MenuShowsStagesOpenOrLockedFromSavedProgress () {
		engine.Load ("MainMenu");
		// With nothing saved only stage 1 is open; a save for stage n opens stage n+1, so
		// seventeen saves open all eighteen.
		Assert.Equal ("MainMenu open: 1", engine.Status ());
		Assert.False (engine.Find ("Level2Collider").active);

		PlayerPrefs.SetInt ("SavedLevel1", 1);
		engine.Load ("MainMenu");
		Assert.Equal ("MainMenu open: 1 2", engine.Status ());
		Assert.True (engine.Find ("Level2Collider").active);
		Assert.True (engine.Find ("Level3Fechado").active);
		Assert.False (engine.Find ("Level3Collider").active);

		for (int n = 1; n <= 17; n++) PlayerPrefs.SetInt ("SavedLevel" + n, n);
		engine.Load ("MainMenu");
		Assert.Equal ("MainMenu open: 1 2 3 4 5 6 7 8 9 10 11 12 13 14 15 16 17 18", engine.Status ());
	}

	[Fact]
	public void TapOnOpenStageLoadsItAndOnLockedStageNothing () {
		engine.Load ("MainMenu");
		// Level2Collider starts inactive and Raycast skips inactive objects, so this tap hits
		// nothing and the menu stays.
		engine.Command ("tap Level2Collider");
		Assert.Equal ("MainMenu", engine.scene);
		engine.Command ("tap Level1Collider");
		Assert.Equal ("Lv_1", engine.scene);
	}

	[Theory]
	[InlineData (1)]
	[InlineData (2)]
	[InlineData (3)]
	public void GoalSavesProgressAndReturnsToMenuOnlyForPlayer (int stage) {
		engine.Load ("Lv_" + stage);
		// Only a trigger tagged Player counts; its save holds the stage number, and the 2 seconds
		// waited are added up, not slept.
		engine.Command ("enter Enemy");
		Assert.Equal (0, PlayerPrefs.GetInt ("SavedLevel" + stage));
		Assert.Equal ("Lv_" + stage, engine.scene);

		engine.Command ("enter Player");
		Assert.Equal (stage, PlayerPrefs.GetInt ("SavedLevel" + stage));
		Assert.Contains ("SavedLevel = " + stage, log.ToString ());
		Assert.Equal (2f, engine.secondsWaited);
		Assert.Equal ("MainMenu", engine.scene);
		Assert.True (engine.Find ("Level" + (stage + 1) + "Aberto").active);
	}

	[Fact]
	public void ResetErasesSavedProgress () {
		PlayerPrefs.SetInt ("SavedLevel1", 1);
		PlayerPrefs.SetInt ("SavedLevel2", 2);
		engine.Load ("MainMenu");
		// reset runs no frame, so the menu is loaded again before Status shows the erased
		// progress.
		engine.Command ("reset");
		engine.Command ("load MainMenu");
		Assert.Equal ("MainMenu open: 1", engine.Status ());
	}

	[Fact]
	public void PageButtonsPlayTheirAnimationAndSound () {
		engine.Load ("MainMenu");
		engine.Command ("tap Pra_Frente_Menu_1_Collider");
		engine.Command ("tap Pra_Traz_Menu_2_Collider");
		GameObject pages = engine.Find ("Paginas");
		Assert.Equal (new string[] { "Botao_Frente_1", "Botao_Traz_1" }, pages.GetComponent<Animation> ().played);
		Assert.Equal (2, pages.GetComponent<AudioSource> ().timesPlayed);
	}

	[Fact]
	public void StoreButtonOpensTheStorePage () {
		engine.Load ("MainMenu");
		engine.Command ("tap Ir");
		Assert.Equal ("https://play.google.com/store/apps/details?id=com.example.app", Application.openedURL);
	}

	[Fact]
	public void QuitButtonEndsTheGame () {
		// Quit sets quitRequested, so Run stops before reading the second line and stage 1 never
		// loads.
		engine.Run (new StringReader ("tap Quit\ntap Level1Collider\n"));
		Assert.True (Application.quitRequested);
		Assert.Equal ("MainMenu", engine.scene);
	}

	[Fact]
	public void SavedValueNeitherNNorZeroLeavesStageAsItWas () {
		engine.Load ("MainMenu");
		MenuLevelLock menu = engine.Find ("Menu").GetComponent<MenuLevelLock> ();
		// 5 is neither 2 nor 0, so stage 3 keeps whatever the last frame set: locked at first,
		// open after a frame at 2.
		menu.levelReached2 = 5;
		engine.Frame ();
		Assert.False (engine.Find ("Level3Aberto").active);
		menu.levelReached2 = 2;
		engine.Frame ();
		menu.levelReached2 = 5;
		engine.Frame ();
		Assert.True (engine.Find ("Level3Aberto").active);
		Assert.True (engine.Find ("Level3Collider").active);
	}

	[Fact]
	public void StageBeyondTwentyUnitsCannotBeTapped () {
		engine.Load ("MainMenu");
		// The box's near face is now 24.5 units along the ray, and the tap is expected to leave
		// the menu as it is.
		engine.Find ("Level1Collider").GetComponent<Collider> ().center = new Vector3 (0, 0, 25);
		engine.Command ("tap Level1Collider");
		Assert.Equal ("MainMenu", engine.scene);
	}
}
