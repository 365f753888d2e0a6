using UnityEngine;

public class LevelManager_1 : LevelManager
{
    public GameObject bar;
    public GameObject monsterPrefab;
    public float spawnInterval = 3;

    float spawnTimer;

    public override void StartLevel()
    {
        barValues = new float[1];
        spawnTimer = Time.time + spawnInterval;
    }

    public override void OnUpdate()
    {
        if (Time.time > spawnTimer)
        {
            // A monster comes from a random point 4 units around the bar.
            spawnTimer = Time.time + spawnInterval;
            Instantiate(monsterPrefab, bar.transform.position + (Vector3)(Random.insideUnitCircle.normalized * 4), Quaternion.identity);
        }

        if (GetBarValue(0) >= 1)
        {
            CompleteLevel();
        }
    }

    public override void OnMouseDownPosition(Vector3 screenPosition, Vector3 worldPosition)
    {

    }

    public override void OnMousePosition(Vector3 screenPosition, Vector3 worldPosition)
    {

    }

    public override void OnMouseUpPosition(Vector3 screenPosition, Vector3 worldPosition)
    {

    }

    public override void ClickedObjectDown(GameObject gameObject, Vector3 worldPosition)
    {
        if (gameObject.GetComponent<EatingMonster>() != null)
        {
            gameObject.GetComponent<EatingMonster>().KillMonster();
        }
        else if (gameObject == bar)
        {
            bar.GetComponent<LoadingBar_1_HitToLoad>().OnHit();
        }
    }

    public override void ClickedObjectUp(GameObject gameObject, Vector3 worldPosition)
    {

    }
}
