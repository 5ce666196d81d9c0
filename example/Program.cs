// Plays the engine's part for MorseManager: makes the scene's objects, fires the UI events as a user
// would, then runs 30 seconds of frames at 60 a second and a mouse click.
// Usage: dotnet run --project example -- "text" speed
using System;
using UnityEngine;
using UnityEngine.UI;

var manager = new MorseManager { canvas = new GameObject(), sliderText = new Text() };
manager.SendMessage("Start");
manager.InputText(args[0]);
manager.InputToMorse();
manager.GetSpeed(float.Parse(args[1]));
Console.WriteLine(manager.sliderText.text);
manager.CanvasToggle();

Time.deltaTime = 1 / 60f;
string shown = null;
for (int frame = 0; frame < 30 * 60; frame++)
{
    manager.SendMessage("Update");
    if (Background() != shown)
    {
        shown = Background();
        Console.WriteLine($"{frame / 60f:0.00}s {shown}");
    }
}

Input.mouseButtonsDown[0] = true;
manager.SendMessage("Update");
Console.WriteLine($"click: panel shown {manager.canvas.activeSelf}, background {Background()}");

string Background() => Camera.main.backgroundColor == Color.white ? "white" : "dark";
