/*
 * Drives a monster that walks at constant speed toward a point set relative to the level's bar
 * once the level has started, and faces the way it moves. It damages the LoadingBar object
 * whenever its trigger touches it. Every half second its collider turns off for a tenth of a
 * second, so contact can register again, and KillMonster hands the body over to physics.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EatingMonster : MonoBehaviour
{
    public Vector3 targetPosition = new Vector3(0, 0, -30);
    public float walkingSpeed;

    public float attackTimer;

    public AudioSource dieSound;

    void Start()
    {
        // This replaces the field initializer, so the monster heads straight for the bar's own
        // position.
        targetPosition = new Vector3(0, 0, 0);
    }

    // Update is called once per frame
    void Update()
    {
        if(GameManager.startedLevel)
        {
            UpdateMovement();

            // ongoing attack
            if (Time.time > attackTimer)
            {
                attackTimer = Time.time + 0.5f;
                StartCoroutine("Attack");
            }
        }
    }

    /// <summary>
    /// 공격 코루틴
    /// </summary>
    /// <returns></returns>
    IEnumerator Attack()
    {
        GetComponent<Collider>().enabled = false;
        yield return new WaitForSeconds(0.1f);
        GetComponent<Collider>().enabled = true;
    }

    /// <summary>
    /// 몬스터를 죽였다
    /// </summary>
    public void KillMonster()
    {
        dieSound.Play();

        GetComponent<Rigidbody>().AddForce(Random.insideUnitCircle*20);
        GetComponent<Rigidbody>().drag = 0;
        GetComponent<Rigidbody>().useGravity = true;
        Destroy(gameObject, 3);
        // Removing the component at once stops Update from resetting the velocity while the body
        // falls during its last three seconds.
        Destroy(this);
    }

    /// <summary>
    /// 몬스터 이동
    /// </summary>
    void UpdateMovement()
    {
        Vector3 targetPositionWithBarPosition = targetPosition + ((LevelManager_1)GameManager.Instances.levelManager).bar.transform.position;

        GetComponent<Rigidbody>().velocity = (targetPositionWithBarPosition - transform.position).normalized * walkingSpeed;

        // if the monster is going to the right, it looks to the right
        if (Mathf.Sign(GetComponent<Rigidbody>().velocity.x) > 0)
        {
            // Mathf.Sign returns 1 for zero, so a monster standing still faces right.
            transform.localScale = new Vector3(10, transform.localScale.y, transform.localScale.z);
        }
        else
        {
            transform.localScale = new Vector3(-10, transform.localScale.y, transform.localScale.z);
        }

    }

    public void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.name == "LoadingBar")
        {
            other.gameObject.GetComponent<LoadingBar_1_HitToLoad>().OnDamaged();
        }
    }
}
