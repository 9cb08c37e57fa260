using Invector.CharacterController;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The engine's part that a scene would hold: the objects the scripts need, their fields joined as the scene
/// joins them, and the trigger and collision messages the engine sends.
/// </summary>
public static class Level
{
    /// <summary>The "Player"-tagged soldier: Collider, Animator, controller, badge_count with its hidden goal.</summary>
    public static GameObject Player(int maxHealth)
    {
        var player = new GameObject("Soldier") { tag = "Player" };
        player.AddComponent<Collider>();
        player.AddComponent<Animator>();
        player.AddComponent<vThirdPersonController>().maxHealth = maxHealth;
        player.AddComponent<badge_count>().point = Hidden("Goal point");
        return player;
    }

    /// <summary>The level canvas: panels_script with its hidden panels, pause button and timer text.</summary>
    public static Canvas Canvas(GameObject player)
    {
        var panels = new GameObject("Canvas").AddComponent<panels_script>();
        panels.soldier = player;
        panels.pause = new GameObject("Pause");
        panels.pause.AddComponent<Button>();
        panels.objective_panel = Hidden("objective panel");
        panels.pause_panel = Hidden("pause panel");
        panels.gameOver_panel = Hidden("game-over panel");
        panels.levelComplete_panel = Hidden("level-complete panel");
        panels.timer_text = new GameObject("Timer").AddComponent<Text>();
        return panels.gameObject.AddComponent<Canvas>();
    }

    /// <summary>The level-selection screen: the "Admob"-tagged AdmobAds and eleven locked level buttons.</summary>
    public static level_selection Selection()
    {
        new GameObject("Admob") { tag = "Admob" }.AddComponent<AdmobAds>();
        var selection = new GameObject("Level selection").AddComponent<level_selection>();
        selection.btnns = new GameObject[11];
        for (int i = 0; i < 11; i++)
        {
            selection.btnns[i] = new GameObject("Level " + i);
            selection.btnns[i].AddComponent<Button>().interactable = false;
        }
        return selection;
    }

    public static GameObject Hidden(string name)
    {
        var hidden = new GameObject(name);
        hidden.SetActive(false);
        return hidden;
    }

    /// <summary>A hidden effect, such as a badge's shine, with its ParticleSystem.</summary>
    public static GameObject Effect(string name)
    {
        var effect = Hidden(name);
        effect.AddComponent<ParticleSystem>();
        return effect;
    }

    public static void Enter(Component trigger, GameObject other) =>
        trigger.gameObject.SendMessage("OnTriggerEnter", other.GetComponent<Collider>());

    public static void Hit(Component obstacle, GameObject other) =>
        obstacle.gameObject.SendMessage("OnCollisionEnter", new Collision(other));
}
