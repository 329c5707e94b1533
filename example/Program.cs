/*
 * Builds a one-NPC scene, runs a single frame with W pressed, and prints the owner's and its lost
 * object's rotations and whether the HUD sound is playing. Scene.Build creates every object and
 * component first, then sends Awake and then Start to the whole scene, so both messages find
 * everything already in place.
 */
using System;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

var owner = Scene.Build();
// W stays in keysDown for only the one Update sent next, so GetKeyDown reports it for exactly one
// frame.
Input.keysDown.Add(KeyCode.W);
GameObject.Send("Update");
Input.keysDown.Clear();
Console.WriteLine($"owner turn: {owner.transform.eulerAngles}\nhalo turn: {owner.lostObject.transform.eulerAngles}\nsound playing: {UIManager.Instance.GetComponent<sound_trigger>().someSound.isPlaying}");

public static class Scene
{
    public static NPC Build()
    {
        var hud = new GameObject();
        var ui = hud.AddComponent<UIManager>();
        var hidden = BindingFlags.Instance | BindingFlags.NonPublic;
        // These fields are private, so reflection sets them; if a field is renamed, GetField
        // returns null and SetValue throws.
        typeof(UIManager).GetField("_timerUI", hidden).SetValue(ui, hud.AddComponent<TextMeshProUGUI>());
        typeof(UIManager).GetField("_carriedObjectUI", hidden).SetValue(ui, hud.AddComponent<Image>());
        // The timer text was added first, so GetComponent<TextMeshProUGUI> on this object returns
        // the timer, not objectName.
        ui.objectName = hud.AddComponent<TextMeshProUGUI>();
        ui.carriedGroup = hud.AddComponent<CanvasGroup>();
        hud.AddComponent<DeliveryManager>();
        hud.AddComponent<sound_trigger>().someSound = hud.AddComponent<AudioSource>();

        new GameObject { tag = "MainCamera" }.AddComponent<Camera>().transform.position = new Vector3(0, 4, -10);
        new GameObject { tag = "Player" }.AddComponent<FirstPuppyController>();

        var body = new GameObject { tag = "NPC" };
        body.AddComponent<Animator>();
        body.AddComponent<AudioSource>();
        var owner = body.AddComponent<NPC>();
        owner.bodies = [new(), new()];
        owner.bodyMesh = body.AddComponent<Renderer>();

        var item = new GameObject();
        owner.lostObject = item.AddComponent<LostObjectController>();
        owner.lostObject.objName = "Ball";
        item.AddComponent<Renderer>();
        item.AddComponent<HaloBilboard>();
        owner.glowController = item.AddComponent<GlowColor>();
        owner.glowController.glowColor = new Color(1, 0.8f, 0, 1);

        // Every Awake runs before any Start.
        GameObject.Send("Awake");
        GameObject.Send("Start");
        return owner;
    }
}
