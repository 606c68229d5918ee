using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Static fields survive scene loads, so the result scene reads values set during play.
/// </summary>
public class GameManager : SingletonMonoBehaviour<GameManager>
{
    // ネギの残数
    static public int negi = 0;
    // ライフの残量
    static public int life = 0;
    // コシの量
    static public int koshi = 0;
    // ゴールできたか
    static public bool isGoaled = false;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
