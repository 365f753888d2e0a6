/*
 * A bar segment that breaks when an object tagged Destroyer hits it and comes back when OnRepaired
 * is called. Breaking spawns a new smallBarPrefab, reports 0 for slot id, hides Content and moves
 * to layer 8. Repairing reports 1, shows Content and returns to layer 0.
 */
using UnityEngine;

public class SmallBar : MonoBehaviour
{
    public int id;
    public GameObject smallBarPrefab;

    float hp;

    public AudioSource repairSound;
    public AudioSource onBrokenSound;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void OnRepaired()
    {
        transform.Find("Content").gameObject.SetActive(true);
        GameManager.Instances.levelManager.UpdateBarValue(id, 1);
        gameObject.layer = 0;
        repairSound.Play();
    }

    private void OnCollisionEnter(Collision other)
    {
        if(other.gameObject.CompareTag(TAG.Destroyer))
        {
            GameObject addedSmallBar = Instantiate(smallBarPrefab, transform.position, Quaternion.identity);
            // Ignoring collisions with both the spawned copy and the destroyer stops them from
            // hitting this segment again.
            Physics.IgnoreCollision(addedSmallBar.GetComponent<Collider>(), transform.GetComponent<Collider>(), true);
            Physics.IgnoreCollision(other.gameObject.GetComponent<Collider>(), transform.GetComponent<Collider>(), true);
            GameManager.Instances.levelManager.UpdateBarValue(id, 0);
            transform.Find("Content").gameObject.SetActive(false);
            gameObject.layer = 8;
            onBrokenSound.Play();
        }
    }
}
