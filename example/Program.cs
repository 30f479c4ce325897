// Plays the engine's part for a menu and one race, holding the scripts the way the scenes would.
using System;
using FluffyUnderware.Curvy.Controllers;
using UnityEngine;
using UnityEngine.UI;

// Each call creates a new GameObject, which the stub gives a Transform, and attaches one script of
// type T to it.
T Make<T>(string name) where T : Component, new() { return new GameObject(name).AddComponent<T>(); }
// Panels start inactive so the finish line's outcome shows as which of them a script has switched
// on.
GameObject Hidden(string name) { GameObject panel = new GameObject(name); panel.SetActive(false); return panel; }

MyCode menu = Make<MyCode>("Menu");
// One frame gives the menu its Start call before its buttons are pressed.
GameObject.Frame(0.02F);
menu.value(1);
menu.LoadLevel();
Console.WriteLine("Scene " + Application.loadedLevel);

SpeedTrigger zone = Make<SpeedTrigger>("SpeedZone");
zone.RedCar = Make<SplineController>("RedCar").gameObject;
zone.BlueCar = Make<SplineController>("BlueCar").gameObject;
zone.OrangeCar = Make<SplineController>("OrangeCar").gameObject;
coins_manger hud = Make<coins_manger>("HUD");
hud.coins_text = Make<Text>("CoinsText");
hud.Objective = new GameObject("Objective");
AutoRotate prop = Make<AutoRotate>("Prop");
prop.Move = new Vector3(0, 90, 0);
prop.speed = 1;
WiinerTrigger finish = Make<WiinerTrigger>("FinishLine");
finish.Complete = Hidden("Complete");
finish.Star1 = Hidden("Star1");
finish.Star2 = Hidden("Star2");
finish.Star3 = Hidden("Star3");
finish.Next = Hidden("Next");
finish.Failed = Hidden("Failed");
// Tags choose the branch a trigger takes: Cars marks the player's car and Racing a rival.
Collider player = Make<Collider>("PlayerCar"), rival = Make<Collider>("RivalCar");
player.gameObject.tag = "Cars";
rival.gameObject.tag = "Racing";

// This frame gives each race script its Start and first Update before any collider enters a
// trigger.
GameObject.Frame(0.02F);
hud.ObjectiveOk();
// The player's collider, tagged Cars, adds one to CoinTriiger.Coins and hides the coin.
Make<CoinTriiger>("Coin").gameObject.SendMessage("OnTriggerEnter", player);
zone.gameObject.SendMessage("OnTriggerEnter", rival);
finish.gameObject.SendMessage("OnTriggerEnter", player);
GameObject.Frame(0.5F);
Console.WriteLine(hud.coins_text.text);
Console.WriteLine("Rivals' speed " + zone.RedCar.GetComponent<SplineController>().Speed + ", prop at " + prop.transform.eulerAngles.y);
Console.WriteLine("Complete " + finish.Complete.activeSelf + ", Failed " + finish.Failed.activeSelf);
Console.WriteLine("OpenLevel " + PlayerPrefs.GetInt("OpenLevel") + ", locks " + PlayerPrefs.GetInt("locks"));
Make<NextScene>("NextButton").LoadScene(2);
Console.WriteLine("Scene " + Application.loadedLevel + ", coins " + CoinTriiger.Coins);
