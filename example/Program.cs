// The engine's part of one short session, played through the engine stand-in: builds in code the
// objects that the menu, garage and level scenes hold, sets their inspector values, and drives
// frames, triggers, animation events and button presses as Unity would.
using System;
using UnityEngine;
using UnityEngine.UI;

void Play(float seconds)
{
    for (int frame = 0; frame < seconds * 10; frame++)
    {
        Engine.RunFrame(0.1f);
    }
}

Console.WriteLine("== Menu");
// AddComponent runs Awake at once, before the fields below are filled in, so those fields are
// first seen from Start, in the first Play.
MainMenu menu = new GameObject("MainMenu").AddComponent<MainMenu>();
menu.gameObject.AddComponent<ApplySettings>();
GameObject dialog = menu.settingsDialog = new GameObject("SettingsDialog");
// While the dialog is inactive, the frame loop gives its behaviours no Start or Update, since it
// skips objects that are not active in the hierarchy.
dialog.SetActive(false);
Settings settings = dialog.AddComponent<Settings>();
settings.graphicsQualityDD = dialog.AddComponent<Dropdown>();
MusicSettings music = dialog.AddComponent<MusicSettings>();
music.Carsound = new GameObject("CarSoundToggle").AddComponent<Toggle>();
music.FXmusic = new GameObject("FXToggle").AddComponent<Toggle>();
Play(0.1f);
menu.OpenSettingsDialog();
Play(0.1f);
settings.graphicsQualityDD.value = 4;
settings.GQDropdown_OnValueChange();
music.Carsound.isOn = true;
music.CarMusicChanged();
music.FXMusicChanged();
menu.CloseSettingsDialog();
menu.PurchaseCoinOne();
menu.MoreAppsButtonPressed();
menu.Play();

Console.WriteLine("== Garage");
// NewScene empties the objects, invokes, coroutines, clock and input, but PlayerPrefs and the
// quality level stay, so the coins and quality from every scene show in the closing lines.
Engine.NewScene();
GarageController garage = new GameObject("GarageController").AddComponent<GarageController>();
garage.garagePanel = new GameObject("GaragePanel");
garage.vehicleSelPanel = new GameObject("VehicleSelPanel");
garage.panels = new[] { garage.vehicleSelPanel };
GameObject garageCar = new GameObject("SportsCar"), carTrigger = new GameObject("SelectTrigger");
carTrigger.transform.parent = garageCar.transform;
carTrigger.AddComponent<GarageVehicle>();
Collider walker = new GameObject("Player") { tag = "Player" }.AddComponent<Collider>();
OrbitCameraScript orbit = new GameObject("OrbitCamera").AddComponent<OrbitCameraScript>();
orbit.Target = garageCar;
orbit.transform.position = new Vector3(0, 2, -6);
Play(0.1f);
carTrigger.SendMessage("OnTriggerEnter", walker);
Console.WriteLine("On offer: " + garage.aboutToSelectVehicle.name);
carTrigger.SendMessage("OnTriggerExit", walker);
// Holds the left button with Mouse X at 1 for one frame; the button is released afterwards, but
// the axis value stays until the next NewScene.
Input.heldMouseButtons.Add(0);
Input.axes["Mouse X"] = 1;
Play(0.1f);
Input.heldMouseButtons.Clear();
Console.WriteLine("Orbit camera at " + orbit.transform.position + ", turned " + orbit.transform.eulerAngles);

Console.WriteLine("== Level");
Engine.NewScene();
// Colour and partner choices are stored before any level object exists; the key prefix matches
// look.ColorPrefix, which is set below.
PlayerPrefs.SetFloat("SportsCarR", 0.2f);
PlayerPrefs.SetFloat("SportsCarG", 0.5f);
PlayerPrefs.SetFloat("SportsCarB", 1f);
PlayerPrefs.SetInt(ConstantIdentifiers.Selected_Partner, 1);
GameplayManager manager = new GameObject("GameplayManager").AddComponent<GameplayManager>();
manager.fadeScreen = new GameObject("FadeScreen");
manager.levelFailedScreen = new GameObject("LevelFailedScreen");
// Both screens start hidden, so their activeSelf later shows whether the level turned them on.
manager.fadeScreen.SetActive(false);
manager.levelFailedScreen.SetActive(false);
Timer timer = manager.levelTimer = new GameObject("LevelTimer").AddComponent<Timer>();
timer.MaxTime = 3600;
timer.gController = manager.gameObject;
timer.TimerText = timer.gameObject.AddComponent<Text>();
new GameObject("RCCCanvas").AddComponent<Canvas>().targetDisplay = 1;
GameObject blackout = new GameObject("BlackoutScreen") { tag = "Blackoutscreen" };
new GameObject("Black").transform.parent = blackout.transform;
GameObject introCamera = new GameObject("RollingCamera");
introCamera.AddComponent<Camera>().enabled = false;
introCamera.AddComponent<Animator>().enabled = false;
introCamera.AddComponent<RollingCamera>();

GameObject car = new GameObject("SportsCar"), body = new GameObject("Body") { tag = "VehicleBody" };
body.transform.parent = car.transform;
Material paint = new Material { name = "car_body" };
body.AddComponent<MeshRenderer>().materials = new[] { paint, new Material { name = "car_oppositebody" } };
RCC_CarControllerV3 carController = car.AddComponent<RCC_CarControllerV3>();
ApplyVehicleProps look = car.AddComponent<ApplyVehicleProps>();
look.ColorPrefix = "SportsCar";
look.partnersInVehicle = new[] { new GameObject("PartnerA"), new GameObject("PartnerB") };
Collider carCollider = new GameObject("CarCollider") { tag = "PlayerCollider" }.AddComponent<Collider>();
Animator driver = new GameObject("Driver").AddComponent<Animator>();
driver.gameObject.AddComponent<SimpleIKControl>().SetLeftHandIKTransform(new GameObject("SteeringWheelGrip").transform);
GameObject speedCamera = new GameObject("SpeedCamera");
SpeedCameraScript speedCheck = speedCamera.AddComponent<SpeedCameraScript>();
GameObject popup = speedCheck.MessageScreen = new GameObject("CoinsPopup");
popup.SetActive(false);
popup.AddComponent<Animator>().enabled = false;
popup.AddComponent<CoinsEarnedScreen>().Message = popup.AddComponent<Text>();
GameObject water = new GameObject("Water");
water.AddComponent<GameFailTrigger>();

// One frame runs Start, Update and OnAnimatorIK (the driver's Animator is enabled) on every level
// behaviour before the partner and the IK weight are printed.
Play(0.1f);
Console.WriteLine("Partner shown: " + Array.Find(look.partnersInVehicle, partner => partner.activeSelf).name
    + ", driver's left hand IK weight: " + driver.GetIKPositionWeight(AvatarIKGoal.LeftHand));
introCamera.SendMessage("Blackouthandler");
introCamera.SendMessage("FadeInFadeOut");
Play(1f);
introCamera.SendMessage("DisableRollingCam");
Play(1.5f);
// !introCamera uses Object's bool conversion, which is false once the object is destroyed.
Console.WriteLine("Timer running: " + timer.isRunning + ", intro camera gone: " + !introCamera);
// 150 and 90 are the speeds the tests use for a paid pass and for a warning only.
carController.speed = 150;
speedCamera.SendMessage("OnTriggerEnter", carCollider);
Play(0.5f);
popup.SendMessage("OnAnimationComplete");
// Waits out the camera's re-enable time so it is active again before the slower second pass.
Play(speedCheck.ReEnableDuration);
Console.WriteLine("Coins popup shown: " + popup.activeSelf + ", timer shows " + timer.TimerText.text);
carController.speed = 90;
speedCamera.SendMessage("OnTriggerEnter", carCollider);
Console.WriteLine("Popup says: " + popup.GetComponent<Text>().text);
// Touching the water fails the level, which stops the timer and shows the fail screen that is
// checked at the end.
water.SendMessage("OnTriggerEnter", carCollider);

Console.WriteLine("== End");
// The cast prints the stored quality index as its QualityLevel name.
Console.WriteLine("Coins: " + PlayerPrefs.GetInt("Coins") + ", quality: " + (QualityLevel)QualitySettings.GetQualityLevel());
Console.WriteLine("Level failed: " + manager.levelFailedScreen.activeSelf + ", timer running: " + timer.isRunning);
