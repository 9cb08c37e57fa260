// The start: does the engine's part for the first level (build index 3) and the level-selection screen
// (build index 2), plays a short run through the player loop and prints what changed after each step.
using Invector.CharacterController;
using UnityEngine;
using UnityEngine.UI;

// LoadLevel clears every object and pending Invoke, so it has to come before the scene is built,
// not after.
Application.LoadLevel(3);
var player = Level.Player(30);
var canvas = Level.Canvas(player);
var panels = canvas.GetComponent<panels_script>();
var count = player.GetComponent<badge_count>();
var badges = new badge_script[2];
for (int i = 0; i < badges.Length; i++)
{
    badges[i] = new GameObject("Badge " + i).AddComponent<badge_script>();
    badges[i].player = player;
    badges[i].shine = Level.Effect("Shine " + i);
}
// The goal point appears once current_badge reaches this total, here 2.
count.total_badge = badges.Length;
var pickup = new GameObject("Time pickup").AddComponent<time_increament>();
pickup.canvas = canvas;
pickup.time = 15;
pickup.fire = Level.Effect("Fire");
var barrel = new GameObject("Barrel").AddComponent<barrel_script>();
barrel.canvas = canvas;
var final = new GameObject("Final point").AddComponent<final_point>();
final.canvas = canvas;
final.pause = panels.pause.GetComponent<Button>();
final.invoke_time = 2;
var screenshot = new GameObject("Camera").AddComponent<SCREEN_SHOT>();
// This name is the base of the screenshot file, so the report looks for level1.png.
screenshot.name = "level1";

void Report(string step)
{
    // The panels are checked in this order and the first active one is reported; if none is
    // active, the report says "none".
    var panel = new[] { panels.objective_panel, panels.pause_panel, panels.gameOver_panel, panels.levelComplete_panel }
        .FirstOrDefault(p => p.activeSelf);
    Console.WriteLine($"> {step}: badges {count.current_badge}/{count.total_badge}, goal shown {count.point.activeSelf}, "
        + $"health {player.GetComponent<vThirdPersonController>().maxHealth}, timer {panels.timer_text.text}, "
        + $"panel {panel?.name ?? "none"}, saved Level {PlayerPrefs.GetInt("Level", 0)}");
}

// The first frame runs Start on every behaviour built so far before any Update.
Application.Frame(0.5f);
Report("first frame");
panels.OK();
Application.Frame(0.5f);
Report("OK pressed");
foreach (var badge in badges)
    Level.Enter(badge, player);
Application.Frame(0.5f);
Report("both badges entered");
Level.Enter(pickup, player);
Application.Frame(0.5f);
Report($"time pickup (+{pickup.time} s)");
Level.Hit(barrel, player);
// A hit acts at once inside SendMessage, so no frame is stepped before this report.
Report("barrel hit");
// GetKeyDown only sees the press in the next frame, which the following Frame call supplies.
Input.Press(KeyCode.P);
Application.Frame(0.5f);
Report($"P pressed, {screenshot.name}.png written {File.Exists(screenshot.name + ".png")}");
Level.Enter(final, player);
Report($"final point reached, pause shown {panels.pause.activeSelf}");
// Each step adds half a second until the final point's delayed completion, invoke_time 2 s after
// entry, is due.
while (!panels.levelComplete_panel.activeSelf)
    Application.Frame(0.5f);
Report($"after {final.invoke_time} s");

// Loading the selection screen drops every object of the level, so the selection is built after
// it.
Application.LoadLevel(2);
var selection = Level.Selection();
Application.Frame(0.5f);
// Only buttons whose Button is interactable are listed, by their names.
Console.WriteLine("> level selection, unlocked: "
    + string.Join(", ", selection.btnns.Where(b => b.GetComponent<Button>().interactable).Select(b => b.name)));
selection.level_click(3);
Console.WriteLine($"> first level clicked: level {Application.loadedLevel} loaded");
