/*
 * Runs the whole game once from the console in a fixed order. First it builds the menu scene and
 * runs one frame. It then opens the level screen and the tutorial list and clicks into Tutor_1.
 * Next it builds that level, moves the runner through running, sliding and jumping, and sends the
 * finish its trigger. Each stage prints what it left behind. The last print reads back the
 * progress the finish stored, so the stages cannot be reordered.
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets._2D;

// Does the engine's part, as the scenes would: builds each scene's objects, sets their fields,
// runs frames and clicks the buttons.

// The main menu.
Application.LoadLevel("MainMenu");
new GameObject("UnlockLevel").AddComponent<UnlockLevel>();
GameControl gameControl = new GameObject("GameControl").AddComponent<GameControl>();
gameControl.AttemptsText = gameControl.gameObject.AddComponent<Text>();
ChooseLevel menu = new GameObject("ChooseLevel").AddComponent<ChooseLevel>();
// Gives every public field of ChooseLevel its own new object, named after the field. Every object
// the menu shows or hides therefore exists and starts out active.
foreach (FieldInfo field in typeof(ChooseLevel).GetFields())
    field.SetValue(menu, new GameObject(field.Name));
PlayerLoop.Run();
Console.WriteLine("Menu: unlocked level " + UnlockLevel.control.unlockedLevel + ", " + gameControl.AttemptsText.text);
menu.ChangeLevelScreen();
menu.Intro();
Console.WriteLine("Tutorial entries shown: T2 " + menu.T2.activeSelf + ", T3 " + menu.T3.activeSelf + ", T4 " + menu.T4.activeSelf);
menu.Tutor1();
Console.WriteLine("Loaded scene: " + Application.loadedLevelName);

// The level Tutor_1: a player on the ground, the pause panel and the finish.
const int groundLayer = 8;
GameObject player = new GameObject("Player") { tag = "Player" };
player.AddComponent<Animator>();
Rigidbody2D body = player.AddComponent<Rigidbody2D>();
Collider2D playerCollider = player.AddComponent<Collider2D>();
// Every object here stays at the origin, so a circle test of any radius around this child or the
// player reaches the Ground collider.
new GameObject("GroundCheck").transform.parent = player.transform;
PlatformerCharacter2D character = player.AddComponent<PlatformerCharacter2D>();
// The field is set by reflection because it is not public. The mask holds only bit 8 (value 256),
// so only the Ground object, put on layer 8 below, counts as ground.
typeof(PlatformerCharacter2D).GetField("m_WhatIsGround", BindingFlags.Instance | BindingFlags.NonPublic)
    .SetValue(character, (LayerMask)(1 << groundLayer));
Platformer2DUserControl control = player.AddComponent<Platformer2DUserControl>();
control.attemptsText = player.AddComponent<Text>();
new GameObject("Ground") { layer = groundLayer }.AddComponent<Collider2D>();

PausePanel pause = new GameObject("PausePanel").AddComponent<PausePanel>();
pause.pauseBtn = new GameObject("PauseBtn");
pause.pausePanel = new GameObject("Panel");
Finish finish = new GameObject("Finish").AddComponent<Finish>();
finish.finishBG = new GameObject("FinishBG");
finish.Camera = new GameObject("Camera");
finish.FinishCamera = new GameObject("FinishCamera");
finish.finishPanel = new GameObject("FinishPanel");
finish.FinishAnimation = new GameObject("FinishAnimation");
finish.pauseBtn = pause.pauseBtn;

// The first of these frames also runs Awake and Start for the level's components. The tests expect
// a running speed of 10 after three frames.
PlayerLoop.Run(3);
Console.WriteLine("Running speed: " + body.velocity.x + ", " + control.attemptsText.text);
// The tests expect two frames of sliding to bring the speed to 3.6 (10 × 0.36), and two frames
// after Sliding(0) to restore 10.
control.Sliding(1);
PlayerLoop.Run(2);
Console.WriteLine("Sliding speed: " + body.velocity.x);
control.Sliding(0);
PlayerLoop.Run(2);
Console.WriteLine("Speed after the slide: " + body.velocity.x);
character.JumpOnes();
Console.WriteLine("Upward speed after a jump: " + body.velocity.y);

finish.gameObject.SendMessage("OnTriggerEnter2D", playerCollider);
// A fresh UnlockLevel, loaded by hand, reads back what the finish stored; the tests show the
// finish writing LevelInfo.dat.
UnlockLevel saved = new GameObject("Saved").AddComponent<UnlockLevel>();
saved.Load();
Console.WriteLine("Finish panel shown: " + finish.finishPanel.activeSelf + ", time scale " + Time.timeScale
    + ", unlocked level saved: " + saved.unlockedLevel);
