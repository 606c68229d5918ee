/*
 * Drives the play scene by hand with trigger messages and frames, then checks live-object counts,
 * world positions, HUD and score texts, and recorded sounds. Before each test, the constructor
 * empties the live list with LoadScene, resets the GameManager counters to 3, 2 and 4 with the
 * level not goaled, and builds a fresh scene, so objects never carry over between tests.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// Tests on the example's play scene; one class, so that they run one at a time: the engine's state is static.
public class JobTests
{
    PlayScene scene;

    public JobTests()
    {
        SceneManager.LoadScene("Play");
        (GameManager.negi, GameManager.life, GameManager.koshi, GameManager.isGoaled) = (3, 2, 4, false);
        scene = new PlayScene();
    }

    /// <summary>
    /// Counts live GameObjects by exact name, so destroyed objects and prefabs are never counted,
    /// and clones are counted only under their (Clone) name.
    /// </summary>
    static int Count(string name) => Object.FindObjectsOfType<GameObject>().Count(g => g.name == name);

    [Fact]
    public void ArmLineJoinsEnemyAndHandPlusOffsets()
    {
        scene.enemy.transform.localPosition = new Vector3(1, 2, 0);
        scene.Frame();
        // With the enemy at (1, 2, 0), the hand is at (0, 2, 0); the offsets then give (1, 1.5, 0)
        // and (0, 2.5, 0).
        Assert.Equal(new[] { new Vector3(1, 1.5f, 0), new Vector3(0, 2.5f, 0) }, new[] { scene.arm.GetPosition(0), scene.arm.GetPosition(1) });
    }

    [Fact]
    public void SplashIsRemovedAtItsLimit()
    {
        // The clone must survive two 0.02 steps (0.04 seconds) and be gone after three (0.06),
        // past its 0.05 limit.
        scene.foot.SendMessage("OnTriggerStay2D", scene.ground);
        scene.Frame();
        scene.Frame();
        Assert.Equal(1, Count("Splash(Clone)"));
        scene.Frame();
        Assert.Equal(0, Count("Splash(Clone)"));
    }

    [Fact]
    public void BambooWaterFollowsTheSharedRate()
    {
        BambooController.waterRate = 0.2f;
        scene.Frame();
        BambooController.waterRate = 0.5f;
        // Read after waterRate is raised with no frame in between, so the water must still show
        // the 0.2 frame: y = -0.66 + 10.33 × 0.2 ≈ 1.41.
        Assert.Equal(new Vector3(0.1f, Mathf.Lerp(-0.66f, 9.67f, 0.2f), 0), scene.water.localPosition);
        Assert.Equal(10, scene.spray.emission.rateOverTime);
    }

    [Fact]
    public void OnlyBreakableBambooBreaksOnP()
    {
        var bamboo = scene.bamboo.GetComponent<BambooController>();
        Object.SetSerialized(bamboo, "isBreakable", false);
        bamboo.Break();
        Assert.Equal(1, Count("Bamboo"));
        Object.SetSerialized(bamboo, "isBreakable", true);
        Input.keyDown = KeyCode.P;
        scene.Frame();
        Input.keyDown = KeyCode.None;
        // Destroying Bamboo also removes its child 水面, since the stub's Destroy takes every
        // descendant.
        Assert.Equal(0, Count("Bamboo") + Count("水面"));
        Assert.Equal(1, Count("BreakEffect(Clone)"));
        Assert.Equal(new Vector3(2, 0, 0), GameObject.Find("BreakEffect(Clone)").transform.position);
    }

    [Fact]
    public void OnlyTheFootSensorReachesTheResultScene()
    {
        // A contact from the player's body collider must not finish the level; only the foot
        // sensor's collider does.
        scene.goal.SendMessage("OnTriggerEnter2D", scene.body);
        scene.Frame();
        Assert.Equal("Play", SceneManager.GetActiveScene().name);
        scene.goal.SendMessage("OnTriggerEnter2D", scene.foot.GetComponent<Collider2D>());
        scene.goal.SendMessage("Update");
        Assert.Equal("ResultScene", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void HudShowsTheCountersEveryFrame()
    {
        // Checked before any Frame, so the texts must already be filled when the scene is built.
        Assert.Equal(new[] { "ネギ:3", "Life:2", "コシ:4" }, scene.hud.Select(t => t.text));
        (GameManager.negi, GameManager.life, GameManager.koshi) = (1, 0, 9);
        scene.Frame();
        Assert.Equal(new[] { "ネギ:1", "Life:0", "コシ:9" }, scene.hud.Select(t => t.text));
    }

    [Fact]
    public void EnemyAttacksOnlyWhenThePlayerLeaves()
    {
        scene.enemy.SendMessage("OnTriggerEnter2D", scene.body);
        scene.enemy.SendMessage("OnTriggerExit2D", scene.ground);
        Assert.False(scene.hand.GetBool("Attack"));
        scene.enemy.SendMessage("OnTriggerExit2D", scene.body);
        Assert.True(scene.hand.GetBool("Attack"));
    }

    [Fact]
    public void FootSensorTracksGroundOnly()
    {
        // Each message goes out with the ground and then with the body; only Stay with the ground
        // should leave isGround true.
        foreach (var m in new[] { "OnTriggerEnter2D", "OnTriggerStay2D", "OnTriggerStay2D", "OnTriggerExit2D", "OnTriggerStay2D" })
        {
            scene.foot.SendMessage(m, scene.ground);
            scene.foot.SendMessage(m, scene.body);
            Assert.Equal(m == "OnTriggerStay2D", scene.player.isGround);
        }
        scene.foot.SendMessage("OnTriggerExit2D", scene.body);
        Assert.True(scene.player.isGround);
        // Three Stay contacts with the ground leave three splashes but only one recorded sound.
        Assert.Single(scene.audio.played);
        Assert.Equal(new Vector3(0, -1, 0), GameObject.Find("Splash(Clone)").transform.position);
        Assert.Equal(3, Count("Splash(Clone)"));
    }

    [Fact]
    public void ResultScoresByObjectName()
    {
        Assert.Equal(new[] { "3つぶ", "400ぐらむ", "4コシ", "450点" }, PlayScene.Result().Select(t => t.text));
        GameManager.isGoaled = true;
        Assert.Equal("900点", PlayScene.Result()[3].text);
        Assert.Null(PlayScene.Show<GetScore>("Other").text);
    }
}
