/*
 * A splash linked to a LoadingBar_5 with a float position; when clicked it stops its particles,
 * stops colliding and destroys itself three seconds later.
 */
using UnityEngine;

public class WaterSplash : MonoBehaviour
{
    public LoadingBar_5 owner;
    public float position;

    private void Start()
    {

    }
    public void Initialize(LoadingBar_5 owner,float position)
    {
        this.owner = owner;
        this.position = position;
    }

    public void OnClicked()
    {
        transform.Find("Particle System").GetComponent<ParticleSystem>().Stop();
        GetComponent<Collider>().enabled = false;
        Destroy(gameObject, 3);
    }

    void Update()
    {

    }
}
