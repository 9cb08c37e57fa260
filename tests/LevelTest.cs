using Invector.CharacterController;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The stand-in engine is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts in the first level (build index 3), with no save, the player and the canvas.</summary>
public abstract class LevelTest
{
    protected readonly GameObject player;
    protected readonly Canvas canvas;
    protected readonly panels_script panels;

    protected LevelTest()
    {
        Application.LoadLevel(3);
        PlayerPrefs.DeleteAll();
        player = Level.Player(30);
        canvas = Level.Canvas(player);
        panels = canvas.GetComponent<panels_script>();
    }

    protected vThirdPersonController Controller => player.GetComponent<vThirdPersonController>();

    protected static bool Interactable(GameObject button) => button.GetComponent<Button>().interactable;
}
