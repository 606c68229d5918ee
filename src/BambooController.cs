/*
 * Each frame sets a child surface's height and a splash particle emission rate from the static
 * waterRate, which all instances share. Pressing P calls Break, which spawns breakEffect and
 * destroys this object only when isBreakable is set.
 */
using UnityEngine;

public class BambooController : MonoBehaviour
{

    static public float waterRate = 0.5f;

    Transform water;
    ParticleSystem splash;

    [SerializeField]
    bool isBreakable;
    [SerializeField]
    GameObject breakEffect;

    // Start is called before the first frame update
    void Start()
    {
        water = this.transform.Find("水面");
        splash = this.transform.Find("飛沫").GetComponent<ParticleSystem>();
    }

    // Update is called once per frame
    void Update()
    {
        // Lerp clamps waterRate to 0..1, so the surface moves from y -0.66 to 9.67; the default
        // 0.5 gives about 4.5.
        water.localPosition = new Vector2(water.localPosition.x, Mathf.Lerp(-0.66f, 9.67f, waterRate));
        ParticleSystem.EmissionModule em = splash.emission;
        // With 0.5 this is 25 particles per second.
        em.rateOverTime = 50 * waterRate;
        if(Input.GetKeyDown(KeyCode.P))
        {
            Break();
        }
    }

    public void Break()
    {
        if (isBreakable)
        {
            Instantiate(breakEffect, this.transform.position, Quaternion.identity);
            Destroy(this.gameObject);
        }
    }
}
