using UnityEngine;

public class LoadingBar_5 : MonoBehaviour
{
    public bool sucking;
    public float speed = 0.2f;
    public float length = 4;
    public GameObject waterSplashPrefab;

    float splashTimer;

    void Update()
    {
        if (sucking && GameManager.startedLevel)
        {
            // Bar 0 rises by speed a second, shown by scaling "Content" along x.
            LevelManager levelManager = GameManager.Instances.levelManager;
            float value = Mathf.Min(levelManager.GetBarValue(0) + speed * Time.deltaTime, 1);
            levelManager.UpdateBarValue(0, value);
            Transform content = transform.Find("Content");
            content.localScale = new Vector3(value, content.localScale.y, content.localScale.z);

            // Each second of sucking springs a splash at the fill front.
            splashTimer += Time.deltaTime;
            if (splashTimer >= 1)
            {
                splashTimer -= 1;
                Vector3 front = transform.position + new Vector3((value - 0.5f) * length, 0, 0);
                GameObject splash = Instantiate(waterSplashPrefab, front, Quaternion.identity);
                splash.GetComponent<WaterSplash>().Initialize(this, value);
            }
        }
    }
}
