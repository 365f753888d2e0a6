/*
 * A clock hand that moves under physics until it collides with the Clock object within one unit of
 * its centre. It then snaps onto the clock, becomes its child, drops its Rigidbody and reports to
 * the level-3 manager. Once three hands are connected, each attached hand ticks 10 degrees
 * clockwise every speed seconds.
 */
using UnityEngine;

public class Pointer : MonoBehaviour
{
    bool hasOwner = false;
    public float speed = 1;
    float timer;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // 이미 연결된 포인터면 시계처럼 돈다
        if(hasOwner)
        {
            if(((LevelManager_3)GameManager.Instances.levelManager).connectedPointer >= 3)
            {
                if (Time.time > timer)
                {
                    // speed is the number of seconds per tick, so larger values turn the hand more
                    // slowly.
                    timer = Time.time + speed;
                    transform.localEulerAngles += new Vector3(0, 0, -10);
                }
            }
        }
    }

    private void OnCollisionEnter(Collision other)
    {
        if(other.gameObject.name == "Clock")
        {
            if(Vector3.Distance(other.transform.position, transform.position)<1)
            {
                GetComponent<Collider>().enabled = false;
                transform.position = other.transform.position;
                transform.parent = other.transform;
                Destroy(GetComponent<Rigidbody>());
                ((LevelManager_3)GameManager.Instances.levelManager).OnConnected();
                hasOwner = true;
            }
        }
    }
}
