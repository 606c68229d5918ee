// The start: plays the engine's part, as Unity would with the play scene, then the result scene.
// Arguments: negi life koshi [goal], what play would have collected.
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using static System.Console;

// With fewer than three arguments the GameManager fields keep whatever values they already hold.
if (args.Length >= 3)
{
    (GameManager.negi, GameManager.life, GameManager.koshi) = (int.Parse(args[0]), int.Parse(args[1]), int.Parse(args[2]));
    // Only a fourth argument exactly "goal" sets isGoaled, as in "3 2 1 goal"; anything else
    // leaves it false.
    GameManager.isGoaled = args.Length > 3 && args[3] == "goal";
}

var scene = new PlayScene();
Frame("start");
scene.foot.SendMessage("OnTriggerEnter2D", scene.ground);
// Four stay messages in a row, each with its own frame, after the single enter message.
for (int i = 0; i < 4; i++)
{
    scene.foot.SendMessage("OnTriggerStay2D", scene.ground);
    Frame("foot on ground");
}
scene.enemy.SendMessage("OnTriggerExit2D", scene.body);
Frame("player leaves enemy");
// The key is held for one frame only and cleared afterwards, so later frames do not see P again.
Input.keyDown = KeyCode.P;
Frame("P");
Input.keyDown = KeyCode.None;
scene.foot.SendMessage("OnTriggerExit2D", scene.ground);
Frame("foot leaves ground");
scene.goal.SendMessage("OnTriggerEnter2D", scene.body);
Frame("body in goal");
scene.goal.SendMessage("OnTriggerEnter2D", scene.foot.GetComponent<Collider2D>());
Frame("foot in goal");

// Results print only if a frame above switched the active scene.
if (SceneManager.GetActiveScene().name == "ResultScene")
    foreach (var text in PlayScene.Result()) WriteLine($"{text.name}: {text.text}");

// One frame, then what the scripts did.
void Frame(string step)
{
    scene.Frame();
    // Logs the scripts' state after the frame has run.
    WriteLine($"{step}: {string.Join(" ", scene.hud.Select(t => t.text))}, arm {scene.arm.GetPosition(0)} {scene.arm.GetPosition(1)}, " +
        $"water {scene.water.localPosition.y:F2}, spray {scene.spray.emission.rateOverTime}, isGround {scene.player.isGround}, " +
        $"sounds {scene.audio.played.Count}, splashes {Object.FindObjectsOfType<GameObject>().Count(g => g.name == "Splash(Clone)")}, " +
        $"Attack {scene.hand.GetBool("Attack")}, bamboo {GameObject.Find("Bamboo") != null}, scene {SceneManager.GetActiveScene().name}");
}
