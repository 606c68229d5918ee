/*
 * Computes the result score once in Awake from GameManager's static totals. It then writes one
 * value into this object's Text, picked by the GameObject's name; objects with any other name only
 * fill the public fields.
 */
using UnityEngine;
using UnityEngine.UI;


public class GetScore : MonoBehaviour
{
    Text Target;
    SomenController somen;

    public int negi;
    public int life;
    public int koshi;
    public int weight;
    public int totalScore;

    void Awake()
    {
        negi = GameManager.negi;
        life = GameManager.life;
        koshi = GameManager.koshi;
        // Weight comes from life alone, 200 per point.
        weight = life * 200;
        // With negi 3, koshi 4 and life 2, weight is 400 and the total is 30 + 20 + 400 = 450,
        // doubled to 900 if isGoaled.
        totalScore = negi * 10 + koshi * 5 + weight;
        if (GameManager.isGoaled)
        {
            totalScore *= 2;
        }

        // ネギの表示
        if (gameObject.name == "Negi")
        {
            Target = GetComponent<Text>();
            Target.text = negi.ToString() + "つぶ";
        }
        // そうめんの重さの表示
        else if (gameObject.name == "Weight")
        {
            Target = GetComponent<Text>();
            Target.text = weight.ToString() + "ぐらむ";
        }
        // コシの表示
        else if (gameObject.name == "Koshi")
        {
            Target = GetComponent<Text>();
            Target.text = koshi.ToString() + "コシ";
        }
        // トータルスコアの表示
        else if (gameObject.name == "TotalScore")
        {
            Target = GetComponent<Text>();
            Target.text = totalScore.ToString() + "点";
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
