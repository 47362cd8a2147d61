// The game's scenes, built in code as their scene files would hold them; art and sound are blank
// placeholders.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene of the game in code. Register stores one builder per scene name in
/// Engine.Scenes, and Engine.Load runs that builder after it clears the previous scene's objects.
/// Each builder creates objects with the small helpers and then fills in the script fields that the
/// scene's components read. The scripts refer to other scenes by the keys registered here, through
/// LevelSceneArray and the scene loads the tests expect, so a renamed key has to change in both
/// places.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        // These keys are the names Engine.Load accepts, and Program opens MainMenuScene when it is
        // given no argument; an unregistered name only prints that it is not in the build.
        Engine.Scenes["MainMenuScene"] = MainMenuScene;
        Engine.Scenes["Roundabout"] = RoundaboutScene;
        Engine.Scenes["CatChase"] = CatChaseScene;
        Engine.Scenes["Football"] = FootballScene;
        Engine.Scenes["Globe"] = GlobeScene;
    }

    static GameObject Make(string name, float x = 0, float y = 0, float z = 0, Transform parent = null)
    {
        GameObject o = new GameObject(name);
        o.transform.position = new Vector3(x, y, z);
        o.transform.parent = parent;
        return o;
    }

    static GameObject Hidden(string name)
    {
        GameObject o = Make(name);
        o.SetActive(false);
        return o;
    }

    /// <summary>
    /// Attaches an AudioSource whose clip is silent and as long as asked. For 1.5 s that is 66150
    /// samples at 44100 Hz, and the stub's AudioClip.Create divides them back to a length of 1.5.
    /// </summary>
    static GameObject Sound(string name, float seconds)
    {
        GameObject o = Make(name);
        o.AddComponent<AudioSource>().clip = AudioClip.Create(name, (int) (seconds * 44100), 1, 44100, false);
        return o;
    }

    /// <summary>
    /// Gives an object a sphere collider centred on it and returns the same object, so a call can
    /// wrap Make, as the ball and the goalkeeper do. A trigger on either side of a contact makes
    /// the engine send OnTrigger messages instead of OnCollision ones.
    /// </summary>
    static GameObject Body(GameObject o, float radius, bool isTrigger = false)
    {
        Collider collider = o.AddComponent<Collider>();
        collider.radius = radius;
        collider.isTrigger = isTrigger;
        return o;
    }

    static void Instructions()
    {
        Make("Instructions").AddComponent<InstructionCanvasScript>();
    }

    static void MainMenuScene()
    {
        Make("MenuRoundabout").AddComponent<MenuMerryGoRound>().RotationSpeed = 30;
        GameObject menu = Make("Menu");
        MenuScript script = menu.AddComponent<MenuScript>();
        script.MainMenuPanel = Make("MainMenuPanel");
        script.StartPanel = Make("StartPanel");
        // The quit script sits on the same Menu object as MenuScript, so one QuitGame message sent
        // to Menu reaches it.
        menu.AddComponent<QuitGameScript>();
    }

    static void RoundaboutScene()
    {
        GameObject roundabout = Make("Roundabout");
        MerryGoRoundScript merryGoRound = roundabout.AddComponent<MerryGoRoundScript>();
        merryGoRound.startRotationSpeed = 360;
        // Each kid sits where the roundabout faces after a further 90 degrees.
        float[] x = { 0, 2, 0 }, z = { -2, 0, 2 };
        // The three bubbles sit at height 2 around the centre as children of the roundabout, so
        // they turn with it. Bubble i is named Kid(i+1) to pair with the KidNSpeech sounds, and
        // each starts hidden.
        GameObject[] bubbles = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            bubbles[i] = Make("Kid" + (i + 1) + "Bubble", x[i], 2, z[i], roundabout.transform);
            bubbles[i].AddComponent<AntiRotateSprite>();
            bubbles[i].SetActive(false);
        }
        GameObject levelManager = Make("LevelManager");
        merryGoRound.levelManager = levelManager;
        LevelManagerScript manager = levelManager.AddComponent<LevelManagerScript>();
        // The tests expect this order to follow the saved RoundaboutEntryNumber: entry 0 leads to
        // CatChase and entry 1 to Football, while entry 3 ends the game.
        manager.LevelSceneArray = new[] { "CatChase", "Football", "Globe" };
        manager.roundaboutObject = roundabout;
        manager.dadSound = Sound("DadSound", 1.5f);
        manager.questionSound = Sound("QuestionSound", 1.5f);
        manager.kid1Speech = Sound("Kid1Speech", 1);
        manager.kid2Speech = Sound("Kid2Speech", 1);
        manager.kid3Speech = Sound("Kid3Speech", 1);
        manager.dadBubble = Make("DadBubble", 0, 3, -3);
        manager.dadBubble.AddComponent<DadBubbleScript>();
        manager.questionBubble = Hidden("QuestionBubble");
        manager.kidsSpeechBubbles = bubbles;
    }

    static void CatChaseScene()
    {
        GameObject kid = Make("Kid", -4, 0, -4);
        CatChaseKid chaser = kid.AddComponent<CatChaseKid>();
        chaser.kidSpeed = 3;
        chaser.dialogueCanvas = Hidden("Dialogue");
        chaser.catCaught = Sound("CatCaught", 1);
        // The kid's collider is a trigger, so its contacts with the cat and the walls arrive as
        // OnTrigger messages.
        Body(kid, 0.5f, true);
        GameObject cat = Make("Cat", 3, 0, 2);
        cat.AddComponent<Cat>().catSpeed = 2;
        Body(cat, 0.5f);
        // AvoidZone gets the same coordinates as the cat and a trigger of radius 1, twice the
        // cat's 0.5, so the kid reaches it before touching the cat.
        GameObject avoidZone = Make("AvoidZone", 3, 0, 2, cat.transform);
        avoidZone.AddComponent<AvoidGirlController>();
        Body(avoidZone, 1, true);
        // The yard's walls stand at 5.5: spheres so large that their surface is all but flat.
        foreach (Vector3 side in new[] { new Vector3(1, 0, 0), new Vector3(-1, 0, 0), Vector3.forward, Vector3.forward * -1 })
            Body(Make("Wall", side.x * 105.5f, 0, side.z * 105.5f), 100);
        Instructions();
    }

    // The ball's spot is at the origin and the goal line at z 10.
    static void FootballScene()
    {
        // The ball starts kinematic, so the stub's physics leaves it still on the spot until a
        // script changes that.
        GameObject ball = Body(Make("Ball", 0, 0.5f, 0), 0.5f);
        ball.AddComponent<Rigidbody>().isKinematic = true;
        GameObject arrow = Make("Arrow", 0, 0.5f, 0);
        FootballArrowController aim = arrow.AddComponent<FootballArrowController>();
        aim.ball = ball;
        // The tip is a child one unit ahead of the arrow along z, which marks the direction the
        // arrow points.
        aim.arrowTip = Make("ArrowTip", 0, 0.5f, 1, arrow.transform);
        aim.footballKickSound = Sound("KickSound", 0.5f);
        aim.speed = 20;
        aim.maxDegrees = 0.2f;
        aim.shootingForce = 2000;
        FootballController football = ball.AddComponent<FootballController>();
        football.arrow = arrow;
        football.goalCounter = Make("GoalCounter");
        football.goalCounter.AddComponent<Text>();
        football.dialogueCanvas = Hidden("Dialogue");
        football.rejectForce = 1000;
        // The goalkeeper stands on the goal line, and the tests wait for its x to pass 1.75
        // against a maxMovement of 2.
        GameObject goalkeeper = Body(Make("Goalkeeper", 0, 0.5f, 10), 0.75f);
        goalkeeper.tag = "RejectZone";
        GoalKeeperController keeper = goalkeeper.AddComponent<GoalKeeperController>();
        keeper.speed = 1.5f;
        keeper.maxMovement = 2;
        // GoalZone is a trigger of radius 3 that starts 11 units from the spot, behind the
        // goalkeeper.
        Body(Make("GoalZone", 0, 0.5f, 14), 3, true);
        foreach (float x in new[] { -7f, 7f })
            Body(Make("FailZone", x, 0.5f, 10), 3).tag = "FailZoneTag";
        Instructions();
    }

    // The globe has a radius of 1; the tilted arm points at its front, where the pin goes in.
    static void GlobeScene()
    {
        // One timer is shared by five scripts: the globe, the target's detector, both pins and the
        // arm. Its 2 seconds last 100 frames of 0.02 s.
        GlobeRetryTimer timer = Make("Timer").AddComponent<GlobeRetryTimer>();
        timer.secondsToGo = 2;
        GameObject globe = Make("Globe");
        Globe spinner = globe.AddComponent<Globe>();
        spinner.timer = timer;
        spinner.rotationSpeed = 3;
        spinner.globeSound = Sound("GlobeSound", 2);
        // The target is a child on the globe's surface at x 1, so it turns with the globe.
        GameObject target = Body(Make("Target", 1, 0, 0, globe.transform), 0.2f, true);
        PinCollisionDetector detector = target.AddComponent<PinCollisionDetector>();
        detector.timer = timer;
        detector.dialogueCanvas = Hidden("Dialogue");
        // The globe pin waits hidden at the front of the globe, while the hand pin on the arm
        // starts visible.
        GameObject globePin = Body(Make("GlobePin", 0, 0, -1), 0.2f);
        globePin.AddComponent<GlobePin>().timer = timer;
        globePin.AddComponent<MeshRenderer>().enabled = false;
        GameObject arm = Make("Arm", 0, 1.9f, -1.7f);
        arm.AddComponent<Arm>().timer = timer;
        GameObject handPin = Make("HandPin", 0, 1.9f, -0.7f, arm.transform);
        handPin.AddComponent<HandPin>().timer = timer;
        handPin.AddComponent<MeshRenderer>();
        Instructions();
    }
}
