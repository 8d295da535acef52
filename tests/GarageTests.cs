/*
 * Tests the garage components by building objects by hand, setting PlayerPrefs or input first, and
 * then running frames with Play so the components act on that state before the assertions. The
 * cases are: a saved colour and partner choice painting a car, a player trigger offering a car and
 * bringing back the garage panel, an orbit camera that turns only while mouse button 0 is held,
 * and IK targets and weights handed to the Animator.
 */
using UnityEngine;
using Xunit;

public class GarageTests : SceneTest
{
    [Fact]
    public void CarIsPaintedInTheSavedColourWithTheSavedPartner()
    {
        // The keys are the ColorPrefix "Car", set below, followed by the channel letter.
        PlayerPrefs.SetFloat("CarR", 0.2f);
        PlayerPrefs.SetFloat("CarG", 0.5f);
        PlayerPrefs.SetFloat("CarB", 1f);
        PlayerPrefs.SetInt(ConstantIdentifiers.Selected_Partner, 1);
        // Only the child tagged VehicleBody, two levels below the car, carries the renderer whose
        // materials are recoloured.
        GameObject car = new GameObject("Car"), model = new GameObject("Model"), body = new GameObject("Body") { tag = "VehicleBody" };
        model.transform.parent = car.transform;
        body.transform.parent = model.transform;
        // The materials are told apart by name: car_body takes the saved colour, car_oppositebody
        // takes its complement, and glass is left alone.
        Material[] materials = { new Material { name = "car_body" }, new Material { name = "car_oppositebody" }, new Material { name = "glass" } };
        body.AddComponent<MeshRenderer>().materials = materials;
        GameObject[] partners = { new GameObject("PartnerA"), new GameObject("PartnerB") };
        ApplyVehicleProps look = car.AddComponent<ApplyVehicleProps>();
        look.ColorPrefix = "Car";
        look.partnersInVehicle = partners;
        Play(0.1f);
        Assert.Equal(new Color(0.2f, 0.5f, 1f), materials[0].color);
        // Each channel is one minus the saved value: (1-0.2, 1-0.5, 1-1) gives (0.8, 0.5, 0.0),
        // with alpha 1.
        Assert.Equal("RGBA(0.800, 0.500, 0.000, 1.000)", materials[1].color.ToString());
        Assert.Equal(default, materials[2].color);
        Assert.True(partners[1].activeSelf && !partners[0].activeSelf);

        // With PlayerPrefs cleared, a second component with no colour prefix falls back to partner
        // index 0, showing the first partner and hiding the second.
        PlayerPrefs.DeleteAll();
        car.AddComponent<ApplyVehicleProps>().partnersInVehicle = partners;
        Play(0.1f);
        Assert.True(partners[0].activeSelf && !partners[1].activeSelf);
    }

    [Fact]
    public void WalkingIntoACarOffersItAndWalkingOutShowsTheGarage()
    {
        // The trigger is never handed this controller, yet the assertions below show that entering
        // the trigger changes its state.
        GarageController garage = new GameObject("GarageController").AddComponent<GarageController>();
        garage.garagePanel = new GameObject("GaragePanel");
        garage.vehicleSelPanel = new GameObject("VehicleSelPanel");
        garage.panels = new[] { garage.vehicleSelPanel, new GameObject("ColourPanel") };
        GameObject car = new GameObject("Car"), trigger = new GameObject("Trigger");
        trigger.transform.parent = car.transform;
        trigger.AddComponent<GarageVehicle>();
        // A collider that is not tagged Player is ignored, so no vehicle is left pending.
        trigger.SendMessage("OnTriggerEnter", new GameObject("Ball").AddComponent<Collider>());
        Assert.Null(garage.aboutToSelectVehicle);

        Collider player = new GameObject("Player") { tag = "Player" }.AddComponent<Collider>();
        trigger.SendMessage("OnTriggerEnter", player);
        // The pending vehicle is the trigger's parent, not the trigger object itself.
        Assert.Same(car, garage.aboutToSelectVehicle);
        Assert.True(garage.vehicleSelPanel.activeSelf && !garage.garagePanel.activeSelf);
        trigger.SendMessage("OnTriggerExit", player);
        Assert.Null(garage.aboutToSelectVehicle);
        // Leaving hides every panel in panels, vehicleSelPanel included, and brings back
        // garagePanel.
        Assert.All(garage.panels, panel => Assert.False(panel.activeSelf));
        Assert.True(garage.garagePanel.activeSelf);
    }

    [Fact]
    public void OrbitCameraCirclesItsTargetOnlyWhileTheButtonIsHeld()
    {
        OrbitCameraScript orbit = new GameObject("Camera").AddComponent<OrbitCameraScript>();
        orbit.Target = new GameObject("Car");
        orbit.Target.transform.position = new Vector3(1, 0, 1);
        orbit.transform.position = new Vector3(1, 2, -5);
        // The horizontal mouse axis is nonzero from the start, so this first frame shows that
        // movement also needs the button.
        Input.axes["Mouse X"] = 2;
        Play(0.1f);
        Assert.Equal(new Vector3(1, 2, -5), orbit.transform.position);

        Input.heldMouseButtons.Add(0);
        Play(0.1f);
        // One 0.1 s frame with button 0 held turns the camera 30° about the target's vertical
        // axis. The offset (0, 2, -6) becomes (-3, 2, -5.2), since 6·sin30° = 3 and 6·cos30° ≈
        // 5.2. The pitch of 18.43° is atan(2/6), so the camera still faces the target.
        Assert.Equal("(-2.00, 2.00, -4.20)", orbit.transform.position.ToString());
        Assert.Equal("(18.43, 30.00, 0.00)", orbit.transform.eulerAngles.ToString());
    }

    [Fact]
    public void IKPullsLimbsToTheirTargetsOrLetsGo()
    {
        Animator animator = new GameObject("Driver").AddComponent<Animator>();
        SimpleIKControl ik = animator.gameObject.AddComponent<SimpleIKControl>();
        AvatarIKGoal[] goals = { AvatarIKGoal.LeftHand, AvatarIKGoal.RightHand, AvatarIKGoal.LeftFoot, AvatarIKGoal.RightFoot };
        Transform[] targets = System.Array.ConvertAll(goals, goal => new GameObject(goal + "Target").transform);
        for (int i = 0; i < 4; i++)
        {
            targets[i].position = new Vector3(i, 1, 0);
        }
        // Only the right foot target is given a rotation, which is checked against the Animator's
        // IK rotation for that goal.
        targets[3].rotation = Quaternion.Euler(0, 90, 0);
        ik.SetLeftHandIKTransform(targets[0]);
        ik.SetRightHandIKTransform(targets[1]);
        ik.SetLeftFootIKTransform(targets[2]);
        ik.SetRightFootIKTransform(targets[3]);
        // Only the left foot's rotation weight is lowered, while its position weight stays 1, as
        // the tuple check shows.
        ik.leftFootRotWeight = 0.5f;
        Play(0.1f);
        // Each goal's IK position must equal its own target's, and the targets differ in x so that
        // swapped limbs would fail.
        Assert.Equal(System.Array.ConvertAll(targets, t => t.position), System.Array.ConvertAll(goals, animator.GetIKPosition));
        Assert.Equal(targets[3].rotation, animator.GetIKRotation(AvatarIKGoal.RightFoot));
        Assert.Equal((1f, 0.5f), (animator.GetIKPositionWeight(AvatarIKGoal.LeftFoot), animator.GetIKRotationWeight(AvatarIKGoal.LeftFoot)));

        // Turning IK_ON off drops both weights of all four goals to zero rather than leaving the
        // last values in place.
        ik.IK_ON = false;
        Play(0.1f);
        Assert.All(goals, goal => Assert.Equal((0f, 0f), (animator.GetIKPositionWeight(goal), animator.GetIKRotationWeight(goal))));
    }
}
