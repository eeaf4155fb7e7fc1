// Plays Unity's part: sets the main camera and starts the core.
using UnityAdapter;
using UnityEngine;

// Set before Awake, because ControlsComponent's constructor attaches its CameraControl to
// Camera.main.
Camera.main = new GameObject("Main Camera").AddComponent<Camera>();
var starter = new GameObject("Core").AddComponent<ApplicationCoreStarter>();
starter.Config = new UnityAdapter.Args.ApplicationCoreConfig { PlayerTag = "Player", PlayerHealth = 100 };
starter.Awake();
System.Console.WriteLine("Core started: " + Facade.Implementation.Facade.Instance);
