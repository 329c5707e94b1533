/*
 * Checks the scene from Scene.Build, which the static constructor builds once for every test.
 * Because the scene is shared, the camera position, puppy position, sound play count and HUD alpha
 * that one test changes carry over into the others.
 */
using TMPro;
using UnityEngine;
using Xunit;

public class GameTests
{
    static readonly NPC _owner;
    static GameTests() { _owner = Scene.Build(); }
    static UIManager Hud => UIManager.Instance;

    [Fact]
    public void OwnerStartsWithItsObjectBodyGlowAndTurn()
    {
        Assert.Same(_owner, _owner.lostObject.owner);
        // Material compares by reference, so bodyMesh must use one of the two instances in bodies.
        Assert.Contains(_owner.bodyMesh.material, _owner.bodies);
        Assert.Equal(_owner.glowController.glowColor, _owner.lostObject.GetComponent<Renderer>().material.color);
        Assert.InRange(_owner.transform.eulerAngles.Y, 0f, 360f);
    }

    [Fact]
    public void FrameTurnsHaloToCameraAndWPlaysSoundOnce()
    {
        var halo = _owner.lostObject.transform;
        // If the halo looks at the camera, d = normalize(5, 5, 0) ≈ (0.707, 0.707, 0), so x =
        // -asin(0.707) = -45 and y = atan2(0.707, 0) = 90, the angles checked below.
        Camera.main.transform.position = halo.position + new Vector3(5, 5, 0);
        Input.keysDown.Add(KeyCode.W);
        GameObject.Send("Update");
        GameObject.Send("Update");
        Input.keysDown.Clear();
        Assert.True(Vector3.Distance(new Vector3(-45, 90, 0), halo.eulerAngles) < 0.01f);
        // W is held through two Updates, yet only one play is expected, so a held key must not
        // replay the sound.
        Assert.Equal(1, Hud.GetComponent<sound_trigger>().someSound.plays);
    }

    [Fact]
    public void BarkingInRangeWithItsObjectDeliversAndHidesPanel()
    {
        var puppy = GameObject.FindWithTag("Player").GetComponent<FirstPuppyController>();
        puppy.transform.position = new Vector3(3, 0, 0);
        // The two positions bracket the barking range: 3 units along x is refused and 2.9 is
        // accepted.
        Assert.False(_owner.CheckIfBeingBorkedAt());
        puppy.transform.position = new Vector3(2.9f, 0, 0);
        Assert.True(_owner.CheckIfBeingBorkedAt());
        _owner.IsBeingBarkedAt(puppy);
        Assert.False(_owner.hasObject);
        Hud.UpdateCarriedObjectUI(_owner.lostObject);
        Assert.Equal(1, Hud.carriedGroup.alpha);
        puppy.currentObject = _owner.lostObject;
        // The puppy now carries this owner's object, so the bark must return it, clear
        // currentObject and hide the panel.
        _owner.IsBeingBarkedAt(puppy);
        Assert.True(_owner.hasObject);
        Assert.Null(puppy.currentObject);
        Assert.Equal(0, Hud.carriedGroup.alpha);
    }

    [Fact]
    public void HudTimerShowsItsText()
    {
        Hud.UpdateTimerUI("01:30");
        Assert.Equal("01:30", Hud.GetComponent<TextMeshProUGUI>().text);
    }

    [Fact]
    public void DeliveryTargetIsAnNpcOfTheScene()
    {
        DeliveryManager.Instance.GetNewDeliveryTarget();
        // Only one object is tagged NPC, so it is the only possible target.
        Assert.Same(_owner, DeliveryManager.Instance.deliveryTarget);
    }
}
