/*
 * Keeps the options screens, the persisted settings and the running engine in step. Each Press*
 * handler is wired to a UI control: it plays the click sound, writes the new value to settings.txt
 * through ES2 under its own tag, updates the matching field, and applies the change at once or
 * calls PressOptionsSettings or PressOptionsVideo afterwards. The Refresh* methods go the other
 * way and redraw the on/off markers, labels and sliders from those fields.
 * SetOptionsSettingsVideoAudio pushes every stored field into Screen, QualitySettings, the camera,
 * the canvas and the audio sources. The last part covers save-and-exit, retry and the reuse of
 * notification objects.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class GameManager : MonoBehaviour {

	/// <summary>
	/// Redraws the gameplay options panel from the current fields. Each option is a row of three
	/// children of OptionsSettingsHolder: the "on" button sits at 3n+1 and the "off" button at 3n+2
	/// (1/2, 4/5, … 16/17). Child 1 of each button is its selected marker, so exactly one marker
	/// per pair is active.
	/// </summary>
	private void RefreshOptionsSettings()
	{
		if (hasFastAnimation) {  //esto fastanimation
			OptionsSettingsHolder.transform.GetChild(1).GetChild(1).gameObject.SetActive(true);
			OptionsSettingsHolder.transform.GetChild(2).GetChild(1).gameObject.SetActive(false);
		} else {
			OptionsSettingsHolder.transform.GetChild(1).GetChild(1).gameObject.SetActive(false);
			OptionsSettingsHolder.transform.GetChild(2).GetChild(1).gameObject.SetActive(true);
		}
		if (hasGrids) { //Esto show grids
			OptionsSettingsHolder.transform.GetChild(4).GetChild(1).gameObject.SetActive(true);
			OptionsSettingsHolder.transform.GetChild(5).GetChild(1).gameObject.SetActive(false);
		} else {
			OptionsSettingsHolder.transform.GetChild(4).GetChild(1).gameObject.SetActive(false);
			OptionsSettingsHolder.transform.GetChild(5).GetChild(1).gameObject.SetActive(true);
		}
		if (hasAutoStore) { //Esto autostore
			OptionsSettingsHolder.transform.GetChild(7).GetChild(1).gameObject.SetActive(true);
			OptionsSettingsHolder.transform.GetChild(8).GetChild(1).gameObject.SetActive(false);
		} else {
			OptionsSettingsHolder.transform.GetChild(7).GetChild(1).gameObject.SetActive(false);
			OptionsSettingsHolder.transform.GetChild(8).GetChild(1).gameObject.SetActive(true);
		}
		if (hasAutoUnequip) { //Esto autounequip
			OptionsSettingsHolder.transform.GetChild(10).GetChild(1).gameObject.SetActive(true);
			OptionsSettingsHolder.transform.GetChild(11).GetChild(1).gameObject.SetActive(false);
		} else {
			OptionsSettingsHolder.transform.GetChild(10).GetChild(1).gameObject.SetActive(false);
			OptionsSettingsHolder.transform.GetChild(11).GetChild(1).gameObject.SetActive(true);
		}
		if (hasAutoNextTurn) { //Esto autoendturn
			OptionsSettingsHolder.transform.GetChild(13).GetChild(1).gameObject.SetActive(true);
			OptionsSettingsHolder.transform.GetChild(14).GetChild(1).gameObject.SetActive(false);
		} else {
			OptionsSettingsHolder.transform.GetChild(13).GetChild(1).gameObject.SetActive(false);
			OptionsSettingsHolder.transform.GetChild(14).GetChild(1).gameObject.SetActive(true);
		}
		if (hasShowTooltips) { //Esto show tooltips
			OptionsSettingsHolder.transform.GetChild(16).GetChild(1).gameObject.SetActive(true);
			OptionsSettingsHolder.transform.GetChild(17).GetChild(1).gameObject.SetActive(false);
		} else {
			OptionsSettingsHolder.transform.GetChild(16).GetChild(1).gameObject.SetActive(false);
			OptionsSettingsHolder.transform.GetChild(17).GetChild(1).gameObject.SetActive(true);
		}
		//set the string for current auto feed
		string stringhungry = "";
		string stringVeryHungry = "";
		string stringStarving = "";
		if (language == Language.Chinese) {
			stringhungry = "Hungry";
			stringVeryHungry = "非常饥饿";
			stringStarving = "starving";
		}
		if (language == Language.Spanish) {
			stringhungry = "Hungry";
			stringVeryHungry = "非常饥饿";
			stringStarving = "starving";
		}
		if (language == Language.Portuguese) {
			stringhungry = "Hungry";
			stringVeryHungry = "非常饥饿";
			stringStarving = "starving";
		}
			// autoFeedTrigger picks one of the three strings above for the label under child 19.
			// Values other than 0, 1 or 2 leave the label unchanged.
			if (autoFeedTrigger == 0) {
			OptionsSettingsHolder.transform.GetChild(19).GetChild(0).GetComponent<Text>().text = stringhungry;
			}
			if (autoFeedTrigger == 1) {
			OptionsSettingsHolder.transform.GetChild(19).GetChild(0).GetComponent<Text>().text = stringVeryHungry;
			}
			if (autoFeedTrigger == 2) {
			OptionsSettingsHolder.transform.GetChild(19).GetChild(0).GetComponent<Text>().text = stringStarving;
			}
	}

	/// <summary>
	/// Redraws the video panel's markers from isFullScreen, currentResolution, isVSync and
	/// hasGrainEffect, using the same rule that child 1 of a button is its selected marker.
	/// </summary>
	private void RefreshOptionsVideo()
	{
		//esto fullscreen
		if (isFullScreen) {
			fullResOn.transform.GetChild(1).gameObject.SetActive(true);
			fullResOff.transform.GetChild(1).gameObject.SetActive(false);
		} else {
			fullResOn.transform.GetChild(1).gameObject.SetActive(false);
			fullResOff.transform.GetChild(1).gameObject.SetActive(true);
		}

		//esto resolution
		switch (currentResolution) {
		// currentResolution indexes the six buttons res1 to res6 in the same order as the
		// resolution table in SetOptionsSettingsVideoAudio. Any value outside 0 to 5 matches no
		// case and leaves every resolution marker as it was.
		case 0:
			res1.transform.GetChild(1).gameObject.SetActive(true);
			res2.transform.GetChild(1).gameObject.SetActive(false);
			res3.transform.GetChild(1).gameObject.SetActive(false);
			res4.transform.GetChild(1).gameObject.SetActive(false);
			res5.transform.GetChild(1).gameObject.SetActive(false);
			res6.transform.GetChild(1).gameObject.SetActive(false);
			break;
		case 1:
			res1.transform.GetChild(1).gameObject.SetActive(false);
			res2.transform.GetChild(1).gameObject.SetActive(true);
			res3.transform.GetChild(1).gameObject.SetActive(false);
			res4.transform.GetChild(1).gameObject.SetActive(false);
			res5.transform.GetChild(1).gameObject.SetActive(false);
			res6.transform.GetChild(1).gameObject.SetActive(false);
			break;
		case 2:
			res1.transform.GetChild(1).gameObject.SetActive(false);
			res2.transform.GetChild(1).gameObject.SetActive(false);
			res3.transform.GetChild(1).gameObject.SetActive(true);
			res4.transform.GetChild(1).gameObject.SetActive(false);
			res5.transform.GetChild(1).gameObject.SetActive(false);
			res6.transform.GetChild(1).gameObject.SetActive(false);
			break;
		case 3:
			res1.transform.GetChild(1).gameObject.SetActive(false);
			res2.transform.GetChild(1).gameObject.SetActive(false);
			res3.transform.GetChild(1).gameObject.SetActive(false);
			res4.transform.GetChild(1).gameObject.SetActive(true);
			res5.transform.GetChild(1).gameObject.SetActive(false);
			res6.transform.GetChild(1).gameObject.SetActive(false);
			break;
		case 4:
			res1.transform.GetChild(1).gameObject.SetActive(false);
			res2.transform.GetChild(1).gameObject.SetActive(false);
			res3.transform.GetChild(1).gameObject.SetActive(false);
			res4.transform.GetChild(1).gameObject.SetActive(false);
			res5.transform.GetChild(1).gameObject.SetActive(true);
			res6.transform.GetChild(1).gameObject.SetActive(false);
			break;
		case 5:
			res1.transform.GetChild(1).gameObject.SetActive(false);
			res2.transform.GetChild(1).gameObject.SetActive(false);
			res3.transform.GetChild(1).gameObject.SetActive(false);
			res4.transform.GetChild(1).gameObject.SetActive(false);
			res5.transform.GetChild(1).gameObject.SetActive(false);
			res6.transform.GetChild(1).gameObject.SetActive(true);
			break;
		}

		//esto vsync
		if (isVSync) {
			vsyncOn.transform.GetChild(1).gameObject.SetActive(true);
			vsyncOff.transform.GetChild(1).gameObject.SetActive(false);
		} else {
			vsyncOn.transform.GetChild(1).gameObject.SetActive(false);
			vsyncOff.transform.GetChild(1).gameObject.SetActive(true);
		}

		//esto grain effect
		if (hasGrainEffect) {
			// Grain effect buttons are children 13 (on) and 14 (off) of OptionsVideoHolder. Their
			// position is fixed by index, so reordering the panel's children changes which button
			// is read here.
			OptionsVideoHolder.transform.GetChild(13).GetChild(1).gameObject.SetActive(true);
			OptionsVideoHolder.transform.GetChild(14).GetChild(1).gameObject.SetActive(false);
		} else {
			OptionsVideoHolder.transform.GetChild(13).GetChild(1).gameObject.SetActive(false);
			OptionsVideoHolder.transform.GetChild(14).GetChild(1).gameObject.SetActive(true);
		}
	}


	/// <summary>
	/// Copies the three stored volumes, which range from 0 to 1, into the percentage labels and the
	/// sliders. The cast truncates, so 0.756 shows as 75. If a slider's change event triggers
	/// PressSoundChangeValue or a similar handler, setting its value here saves the same value
	/// again.
	/// </summary>
	private void RefreshOptionsAudio()
	{
		//sound fx
		OptionsSoundHolder.transform.GetChild(3).GetComponent<Text>().text = "" + (int) (soundFxVolume * 100);
		OptionsSoundHolder.transform.GetChild(4).GetComponent<Slider>().value = soundFxVolume;

		//ambient
		OptionsSoundHolder.transform.GetChild(5).GetComponent<Text>().text = "" + (int) (ambientFxVolume * 100);
		OptionsSoundHolder.transform.GetChild(6).GetComponent<Slider>().value = ambientFxVolume;

		//music
		OptionsSoundHolder.transform.GetChild(7).GetComponent<Text>().text = "" + (int) (musicFxVolume * 100);
		OptionsSoundHolder.transform.GetChild(8).GetComponent<Slider>().value = musicFxVolume;
	}

	/// <summary>
	/// Applies every stored setting to the engine, not to the panel. It sets the screen mode,
	/// camera size, UI scale, vsync, grids, grain filter and all audio volumes. This is the method
	/// to call after the fields have been filled from storage.
	/// </summary>
	private void SetOptionsSettingsVideoAudio()
	{

		switch (currentResolution) {
		case 0:
			// The orthographic size is always 0.375 times the pixel height, so the view spans 0.75
			// world units per pixel row: 768 × 0.375 = 288 and 1080 × 0.375 = 405. The same table
			// appears in PressResolution, so a new resolution needs an entry in both.
			Screen.SetResolution (1366, 768, isFullScreen);
			Camera.main.orthographicSize = 288;
			break;
		case 1:
			Screen.SetResolution (1440, 900, isFullScreen);
			Camera.main.orthographicSize = 337.5f;
			break;
		case 2:
			Screen.SetResolution (1600, 900, isFullScreen);
			Camera.main.orthographicSize = 337.5f;
			break;
		case 3:
			Screen.SetResolution (1680, 1050, isFullScreen);
			Camera.main.orthographicSize = 393.75f;
			break;
		case 4:
			Screen.SetResolution (1920, 1080, isFullScreen);
			Camera.main.orthographicSize = 405f;
			break;
		case 5:
			Screen.SetResolution (2048, 1152, isFullScreen);
			Camera.main.orthographicSize = 432f;
			break;
		}

		// currentScaleFactor is the value PressUIScaleChangeValue computed, which runs from 1 up
		// to 1.4 when the slider ends at 1.
		canvas.GetComponent<CanvasScaler> ().scaleFactor = currentScaleFactor;

		//set the vsync
		if (isVSync) {
			QualitySettings.vSyncCount = 1;
		} else {
			QualitySettings.vSyncCount = 0;
		}

		//grids
		if (hasGrids) {
			mapGenerator.EnableGrids ();
			ButtonShowGrid.transform.GetChild (2).GetComponent<Text> ().text = "ON";
		} else {
			mapGenerator.DisableGrids ();
			ButtonShowGrid.transform.GetChild (2).GetComponent<Text> ().text = "OFF";
		}

		//Grain effect
		if (hasGrainEffect) {
			Camera.main.gameObject.GetComponent<CameraFilterPack_Film_Grain> ().enabled = true;
		} else {
			Camera.main.gameObject.GetComponent<CameraFilterPack_Film_Grain> ().enabled = false;
		}

		//Audio (load all the volumes)
		SetSoundVolume ();
		SetAmbientVolume ();
		SetMusicVolume ();
	}



	/// <summary>
	/// For every Press* toggle, value 0 means "on" and any other value means "off", which matches
	/// the on/off button pair in the panel. The value is saved before the field changes, so the
	/// stored setting and the field agree once the method returns.
	/// </summary>
	public void PressFastAnimation(int value)
	{
		soundClickSelect.Play();
		if (value == 0) {
            ES2.Save(true, "settings.txt?tag=hasFastAnimation");
            hasFastAnimation = true;
		} else {
            ES2.Save(false, "settings.txt?tag=hasFastAnimation");
            hasFastAnimation = false;
		}

		// Runs after the field has changed, so whatever it shows reflects the new value.
		PressOptionsSettings ();
	}

	/// <summary>
	/// Sets the grid option from the options panel's button pair. It also changes the map and the
	/// in-game ButtonShowGrid label at once, so both places agree.
	/// </summary>
	public void PressDisplayGrid(int value)
	{
		soundClickSelect.Play();

		if (value == 0) {
            ES2.Save(true, "settings.txt?tag=hasGrids");
            hasGrids = true;
			mapGenerator.EnableGrids ();
			ButtonShowGrid.transform.GetChild (2).GetComponent<Text> ().text = "ON";
		} else {
            ES2.Save(false, "settings.txt?tag=hasGrids");
            hasGrids = false;
			mapGenerator.DisableGrids ();
			ButtonShowGrid.transform.GetChild (2).GetComponent<Text> ().text = "OFF";
		}

		PressOptionsSettings ();
	}

	/// <summary>
	/// Flips the grid state rather than taking a value, for the in-game grid button. Its save and
	/// label steps match PressDisplayGrid with the opposite of the current hasGrids.
	/// </summary>
	public void PressShowGrids()
	{
		soundClickSelect.Play();

		if (hasGrids == false) {
            ES2.Save(true, "settings.txt?tag=hasGrids");
            hasGrids = true;
			mapGenerator.EnableGrids ();
			ButtonShowGrid.transform.GetChild (2).GetComponent<Text> ().text = "ON";
		} else {
            ES2.Save(false, "settings.txt?tag=hasGrids");
            hasGrids = false;
			mapGenerator.DisableGrids ();
			ButtonShowGrid.transform.GetChild (2).GetComponent<Text> ().text = "OFF";
		}

		PressOptionsSettings ();
	}

	/// <summary>
	/// isFollowCamera is only read and flipped here. No shown code saves it, so it starts from its
	/// field default in each session.
	/// </summary>
	public bool IsCameraFollowGroup()
	{
		return isFollowCamera;
	}

	/// <summary>
	/// Toggles camera following and writes ON or OFF on child 2 of the follow button. The early
	/// return keeps the two branches apart without an else.
	/// </summary>
	public void CameraFollowsGroup()
	{
		soundClickSelect.Play();

		if (isFollowCamera == false) {
			isFollowCamera = true;
			ButtonFollowGroupCamear.transform.GetChild (2).GetComponent<Text> ().text = "ON";
			return;
		}
		isFollowCamera = false;
		ButtonFollowGroupCamear.transform.GetChild (2).GetComponent<Text> ().text = "OFF";
	}

	/// <summary>
	/// Same save-then-set pattern as PressFastAnimation, for hasAutoStore.
	/// </summary>
	public void PressAutoStore(int value)
	{
		soundClickSelect.Play();

		if (value == 0) {
            ES2.Save(true, "settings.txt?tag=hasAutoStore");
            hasAutoStore = true;
		} else {
            ES2.Save(false, "settings.txt?tag=hasAutoStore");
            hasAutoStore = false;
		}

		PressOptionsSettings ();
	}

	public void PressAutoUnequip(int value)
	{
		soundClickSelect.Play();

		if (value == 0) {
            ES2.Save(true, "settings.txt?tag=hasAutoUnequip");
            hasAutoUnequip = true;
		} else {
            ES2.Save(false, "settings.txt?tag=hasAutoUnequip");
            hasAutoUnequip = false;
		}

		PressOptionsSettings ();
	}

	public void PressAutoNextTurn(int value)
	{
		soundClickSelect.Play();

		if (value == 0) {
            ES2.Save(true, "settings.txt?tag=hasAutoNextTurn");
            hasAutoNextTurn = true;
		} else {
            ES2.Save(false, "settings.txt?tag=hasAutoNextTurn");
            hasAutoNextTurn = false;
		}

		PressOptionsSettings ();
	}

	public void PressShowTooltips(int value)
	{
		soundClickSelect.Play();

		if (value == 0) {
            ES2.Save(true, "settings.txt?tag=hasShowTooltips");
            hasShowTooltips = true;
		} else {
            ES2.Save(false, "settings.txt?tag=hasShowTooltips");
            hasShowTooltips = false;
		}

		PressOptionsSettings ();
	}

	/// <summary>
	/// Cycles the auto-feed threshold 0 → 1 → 2 → 0 on each press, relabels child 19 and saves the
	/// new index. It plays no click sound and does not call PressOptionsSettings, unlike the other
	/// toggles.
	/// </summary>
	public void PressTriggerAutoFeed()
	{
		//set the string for current auto feed
		string stringhungry = "";
		string stringVeryHungry = "";
		string stringStarving = "";
		if (language == Language.Chinese) {
			stringhungry = "Hungry";
			stringVeryHungry = "非常饥饿";
			stringStarving = "starving";
		}
		if (language == Language.Spanish) {
			stringhungry = "Hungry";
			stringVeryHungry = "非常饥饿";
			stringStarving = "starving";
		}
		if (language == Language.Portuguese) {
			stringhungry = "Hungry";
			stringVeryHungry = "非常饥饿";
			stringStarving = "starving";
		}

		autoFeedTrigger += 1;

		// Wraps anything above 2 back to 0. A stored value below 0 would go up by one per press
		// until it reached the range.
		if (autoFeedTrigger > 2) {
			autoFeedTrigger = 0;
		}

		if (autoFeedTrigger == 0) {
			OptionsSettingsHolder.transform.GetChild(19).GetChild(0).GetComponent<Text>().text = stringhungry;
		}
		if (autoFeedTrigger == 1) {
			OptionsSettingsHolder.transform.GetChild(19).GetChild(0).GetComponent<Text>().text = stringVeryHungry;
		}
		if (autoFeedTrigger == 2) {
			OptionsSettingsHolder.transform.GetChild(19).GetChild(0).GetComponent<Text>().text = stringStarving;
		}
        
        ES2.Save(autoFeedTrigger, "settings.txt?tag=autoFeedTrigger");
	}

	/// <summary>
	/// Changes Screen.fullScreen at once and keeps isFullScreen in step, so a later SetResolution
	/// call keeps the same mode.
	/// </summary>
	public void PressFullScreen(int value)
	{
		soundClickSelect.Play();

		if (value == 0) {
			Screen.fullScreen = true;
            ES2.Save(true, "settings.txt?tag=isFullScreen");
            isFullScreen = true;
		} else {
			Screen.fullScreen = false;
            ES2.Save(false, "settings.txt?tag=isFullScreen");
            isFullScreen = false;
		}

		PressOptionsVideo ();
	}

	/// <summary>
	/// Applies a resolution from the panel and sets the camera size to match. currentResolution is
	/// stored before the switch, so the saved index and the one PressOptionsVideo reads are the new
	/// value.
	/// </summary>
	public void PressResolution(int value)
	{
		soundClickSelect.Play();
		currentResolution = value;
		switch (value) {
		case 0:
			Screen.SetResolution (1366, 768, isFullScreen);
			Camera.main.orthographicSize = 288;
			break;
		case 1:
			Screen.SetResolution (1440, 900, isFullScreen);
			Camera.main.orthographicSize = 337.5f;
			break;
		case 2:
			Screen.SetResolution (1600, 900, isFullScreen);
			Camera.main.orthographicSize = 337.5f;
			break;
		case 3:
			Screen.SetResolution (1680, 1050, isFullScreen);
			Camera.main.orthographicSize = 393.75f;
			break;
		case 4:
			Screen.SetResolution (1920, 1080, isFullScreen);
			Camera.main.orthographicSize = 405f;
			break;
		case 5:
			Screen.SetResolution (2048, 1152, isFullScreen);
			Camera.main.orthographicSize = 432f;
			break;
		case 6:
			Screen.SetResolution (2048, 1152, isFullScreen);
			Camera.main.orthographicSize = 432;
			break;
		}
        ES2.Save(currentResolution, "settings.txt?tag=currentResolution");

        PressOptionsVideo ();
	}

	/// <summary>
	/// Maps the slider to a canvas scale factor of 1 + value × 0.4. A slider at 0.5 gives 1.2, and
	/// at 1 gives 1.4. The zero case gives 1, the same as the formula. The result is saved and
	/// applied to the CanvasScaler at once.
	/// </summary>
	public void PressUIScaleChangeValue(GameObject sliderObject)
	{
		float currentValue = sliderObject.GetComponent<Slider>().value;
		if (currentValue != 0) {
			currentScaleFactor = 1 + currentValue * 0.4f;
		}
		else {
			currentScaleFactor = 1;
		}
        
        ES2.Save(currentScaleFactor, "settings.txt?tag=currentScaleFactor");
        canvas.GetComponent<CanvasScaler> ().scaleFactor = currentScaleFactor;
	}

	/// <summary>
	/// vSyncCount 1 makes Unity wait for every vertical blank, and 0 turns that waiting off.
	/// </summary>
	public void PressVSync(int value)
	{
		soundClickSelect.Play();

		if (value == 0) {
			QualitySettings.vSyncCount = 1;
            ES2.Save(true, "settings.txt?tag=isVSync");
            isVSync = true;
		} else {
			QualitySettings.vSyncCount = 0;
            ES2.Save(false, "settings.txt?tag=isVSync");
            isVSync = false;
		}

		PressOptionsVideo ();
	}

	/// <summary>
	/// Enables or disables the film grain component on the main camera right away. The saved flag
	/// lets SetOptionsSettingsVideoAudio restore it later.
	/// </summary>
	public void PressGrainEffect(int value)
	{
		soundClickSelect.Play();
		//This is true
		if (value == 0) {
			Camera.main.gameObject.GetComponent<CameraFilterPack_Film_Grain> ().enabled = true;
            ES2.Save(true, "settings.txt?tag=hasGrainEffect");
            hasGrainEffect = true;
		} else {
			Camera.main.gameObject.GetComponent<CameraFilterPack_Film_Grain> ().enabled = false;

            ES2.Save(false, "settings.txt?tag=hasGrainEffect");
            hasGrainEffect = false;
		}

		PressOptionsVideo ();
	}

	/// <summary>
	/// Runs while the sound slider moves. It updates the percentage label, the field and the stored
	/// value, then pushes the volume to every effect source through SetSoundVolume. ES2 writes on
	/// each change event, not only on release.
	/// </summary>
	public void PressSoundChangeValue(GameObject sliderObject)
	{
		float currentValue = sliderObject.GetComponent<Slider> ().value;

		OptionsSoundHolder.transform.GetChild(3).GetComponent<Text>().text = "" + (int) (currentValue * 100);//sound fx percentage
		soundFxVolume = currentValue;
        ES2.Save(soundFxVolume, "settings.txt?tag=soundFxVolume");

        SetSoundVolume();
	}

	public void PressAmbientChangeValue(GameObject sliderObject)
	{
		float currentValue = sliderObject.GetComponent<Slider> ().value;

		OptionsSoundHolder.transform.GetChild(5).GetComponent<Text>().text = "" + (int) (currentValue * 100); //ambient
		ambientFxVolume = currentValue;
        ES2.Save(ambientFxVolume, "settings.txt?tag=ambientFxVolume");
        SetAmbientVolume();
	}

	public void PressMusicChangeValue(GameObject sliderObject)
	{
		float currentValue = sliderObject.GetComponent<Slider> ().value;

		OptionsSoundHolder.transform.GetChild(7).GetComponent<Text>().text = "" + (int) (currentValue * 100); //music
		musicFxVolume = currentValue;
        ES2.Save(musicFxVolume, "settings.txt?tag=musicFxVolume");
        SetMusicVolume();
	}

	/// <summary>
	/// Sets one shared effects volume on every listed AudioSource, then on each character group.
	/// Any new effect AudioSource needs its own line here, or it keeps its Inspector volume.
	/// </summary>
	public void SetSoundVolume()
	{
		notificationSound.volume = soundFxVolume;
		planeCrashAudio.volume = soundFxVolume;
		emergencyRadio.volume = soundFxVolume;
		emergencyRadioZombi.volume = soundFxVolume;
		militaryContactRadioSound.volume =  soundFxVolume;
		militaryContactRadioNoChatSound.volume = soundFxVolume;
		razeSound.volume = soundFxVolume;
		planeArriveSound.volume = soundFxVolume;
		planeDepartureSound.volume = soundFxVolume;
		chopperSound.volume = soundFxVolume;
		chopperCrashSound.volume = soundFxVolume;
		fullInventorySound.volume = soundFxVolume;
		rockstarSound.volume = soundFxVolume;
		drinkSound.volume = soundFxVolume;
		hintSound.volume = soundFxVolume;
		soundClickSelect.volume = soundFxVolume;
		sound_alarmCar.volume = soundFxVolume;
		sound_alarmVault.volume = soundFxVolume;
		sound_Radio.volume = soundFxVolume;
		electricFence_Sound.volume = soundFxVolume;
		ScrapItemSound1.volume = soundFxVolume;
		ScrapItemSound2.volume = soundFxVolume;
		ScrapItemSound3.volume = soundFxVolume;
		ScrapItemSound4.volume = soundFxVolume;
		itemFoundSound.volume = soundFxVolume;
		itemThrowAwaySound.volume = soundFxVolume;
		characterInDangerSound.volume = soundFxVolume;
		outOfAmmoSound.volume = soundFxVolume;
		survivorLeavingSong.volume = soundFxVolume;
		survivorDeadSong.volume = soundFxVolume;
		adrenalineSound.volume =  soundFxVolume;
		medkitSound.volume = soundFxVolume;
		pillsSound.volume = soundFxVolume;
		eatSound1.volume = soundFxVolume;
		eatSound2.volume = soundFxVolume;
		eatSound3.volume = soundFxVolume;
		eatSound4.volume = soundFxVolume;
		buildingCompleteSound.volume = soundFxVolume;
		putMineSound.volume = soundFxVolume;
		sound_ZombieBruteAppear1.volume = soundFxVolume;
		sound_ZombieBruteAppear2.volume = soundFxVolume;
		sound_zombieBruteDead.volume = soundFxVolume;
		sound_ZombieHordeHuge.volume = soundFxVolume;
		grenadeThrowSound.volume = soundFxVolume;
		grenadeExplosionSound.volume = soundFxVolume;
		molotovThrowSound.volume = soundFxVolume;
		molotovExplosionSound.volume = soundFxVolume;
		femaleDeath1Sound.volume = soundFxVolume;
		femaleDeath2Sound.volume = soundFxVolume;
		femaleDeath3Sound.volume = soundFxVolume;
		femaleDeath4Sound.volume = soundFxVolume;
		femaleDeath5Sound.volume = soundFxVolume;
		femaleDeath6Sound.volume = soundFxVolume;
		femaleDeath7Sound.volume = soundFxVolume;
		femaleDeath8Sound.volume = soundFxVolume;
		maleDeath1Sound.volume = soundFxVolume;
		maleDeath2Sound.volume = soundFxVolume;
		maleDeath3Sound.volume = soundFxVolume;
		maleDeath4Sound.volume = soundFxVolume;
		maleDeath5Sound.volume = soundFxVolume;
		maleDeath6Sound.volume = soundFxVolume;
		maleDeath7Sound.volume = soundFxVolume;
		maleDeath8Sound.volume = soundFxVolume;
		maleDeath9Sound.volume = soundFxVolume;
		maleDeath10Sound.volume = soundFxVolume;
		maleDeath11Sound.volume = soundFxVolume;
		maleDeath12Sound.volume = soundFxVolume;
		maleDeath13Sound.volume = soundFxVolume;

		// GetListOfCharactersGroup is called twice on each pass. The loop reaches only the groups
		// in that list at this moment, so groups added later need the volume from somewhere else.
		for (int i = 0; i < mapGenerator.GetListOfCharactersGroup ().Count; i++) {
			mapGenerator.GetListOfCharactersGroup () [i].GetComponent<CharacterGroup> ().SetVolumeSounds (soundFxVolume);
		}
	}

	/// <summary>
	/// Ambient volume covers only the wind and the three rain intensities.
	/// </summary>
	public void SetAmbientVolume()
	{
		windSound.volume = ambientFxVolume;

		rainLightSound.volume = ambientFxVolume;
		rainMediumSound.volume = ambientFxVolume;
		rainHeavySound.volume = ambientFxVolume;
	}

	/// <summary>
	/// Music volume covers the four music tracks and the boss theme.
	/// </summary>
	public void SetMusicVolume()
	{
		music1.volume = musicFxVolume;
		music2.volume = musicFxVolume;
		music3.volume = musicFxVolume;
		music4.volume = musicFxVolume;
		musicZombieBruteBoss.volume = musicFxVolume;
	}

	public void PressSaveGame()
	{
		// Shows the saving text, saves the session, then goes to the menu scene through ExitGameplay.
		savingGameText.SetActive (true);
		// Both coroutines start in the same frame. ExitGameplay then waits a short realtime delay
		// before loading the menu, which gives SaveLateGame at least that long to run first.
		StartCoroutine ("SaveLateGame");
		StartCoroutine ("ExitGameplay");
	}

	/// <summary>
	/// WaitForSecondsRealtime ignores Time.timeScale, so the scene still changes when the game is
	/// paused. The 0.01 s wait is about one frame, long enough for the loading text to draw.
	/// </summary>
	IEnumerator ExitGameplay()
	{
		QuitConfirmationPanel.transform.GetChild (4).gameObject.SetActive (true); //Loading text
		//wait for 1 frame
		yield return new WaitForSecondsRealtime(0.01f);

		// Loads the menu scene by name in the background. This component goes away with the scene
		// once the load finishes.
		SceneManager.LoadSceneAsync ("menu");
	}

	/// <summary>
	/// Only opens the confirmation panel. The yes and no handlers below do the rest.
	/// </summary>
	public void PressExitToMenu()
	{
		QuitConfirmationPanel.SetActive (true);
	}

	/// <summary>
	/// Removes the save file and clears hasSavedGame, so nothing is left to continue. It then sets
	/// the isFromRetry PlayerPrefs flag to 1 for the menu scene and loads it. There is no click
	/// sound and no delay before the load.
	/// </summary>
	public void PressTryAgain()
	{
        ES2.Delete("savegame.txt");
        ES2.Save(false, "settings.txt?tag=hasSavedGame");

		//set retry to true
		PlayerPrefs.SetInt ("isFromRetry", 1);

		//Load loading scene
		SceneManager.LoadSceneAsync ("menu");
	}

	/// <summary>
	/// Despite its name, this saves and goes back to the menu by the same two coroutines as
	/// PressSaveGame. It does not show savingGameText.
	/// </summary>
	public void PressYesExitApplication()
	{
		StartCoroutine ("SaveLateGame");
		StartCoroutine ("ExitGameplay");
	}

	/// <summary>
	/// Hides the confirmation panel and changes no state.
	/// </summary>
	public void PressNoExitApplication()
	{
		QuitConfirmationPanel.SetActive (false);
	}

	/// <summary>
	/// Shows the loading text, waits 0.1 s of real time so it can draw, then calls
	/// Application.Quit. That call has no effect in the editor.
	/// </summary>
	IEnumerator SaveGameRoutine()
	{
        QuitConfirmationPanel.transform.GetChild(4).gameObject.SetActive(true); //Loading text

		//wait for 1 frame
		yield return new WaitForSecondsRealtime (0.1f);

		Application.Quit ();
	}

    /// <summary>
    /// Opens the rules on the first page, index 0.
    /// </summary>
    public void PressGameRulesButton()
    {
        SetGameRules(0);
    }

    public void PressCloseGameRules()
    {
        CloseExtraInfoPanel();
    }

    /// <summary>
    /// The game rules are the survival book's pages: opens the extra information panel on the book
    /// with rule value showing and its entry marked.
    /// </summary>
    public void SetGameRules(int value)
    {
        currentRuleOpen = value;
        PressExtraInfoButton(2);
    }

    /// <summary>
    /// Returns a notification object to show. It reuses the first child of NotificationArea whose
    /// NotificationScript.isActivated is false, or otherwise makes a new one from
    /// notificationPrefab. The empty-area branch and the final branch do the same thing.
    /// </summary>
    GameObject CreateNotificationOrReUseAndReturn()
	{
		if (NotificationArea.transform.childCount == 0) { //no children inside notification area
			GameObject notification = Instantiate (notificationPrefab, new Vector3(0, 0, 0), Quaternion.identity);
			notification.transform.SetParent(NotificationArea.transform);
			// SetParent keeps world scale by default, so under a scaled canvas the local scale
			// would drift. Resetting it to 1 makes the new object match the area's own scale.
			notification.GetComponent<RectTransform> ().localScale = new Vector3 (1, 1, 1);
			return notification;
		}

		// The second call returns the same child as the first, since nothing changes between the
		// two. Every child of NotificationArea must have a NotificationScript, or the loop fails
		// on GetComponent.
		if ( ReturnNoActivatedNotifications() != null ) { //one children no activated
			return ReturnNoActivatedNotifications();
		}

		//if every children is activated
		GameObject notification1 = Instantiate (notificationPrefab, new Vector3(0, 0, 0), Quaternion.identity);
		notification1.transform.SetParent(NotificationArea.transform);
		notification1.GetComponent<RectTransform> ().localScale = new Vector3 (1, 1, 1);
		return notification1;
	}

	/// <summary>
	/// Scans children in hierarchy order and returns the first one not marked activated. It returns
	/// null when all are active, which tells the caller to make a new one.
	/// </summary>
	GameObject ReturnNoActivatedNotifications()
	{
		for (int i = 0; i < NotificationArea.transform.childCount; i++) {
			if (NotificationArea.transform.GetChild (i).GetComponent<NotificationScript> ().isActivated == false) {
				return NotificationArea.transform.GetChild (i).gameObject;
			}
		}
		return null;
	}

}
