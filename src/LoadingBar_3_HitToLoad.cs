using UnityEngine;

public class LoadingBar_3_HitToLoad : MonoBehaviour
{
    public void OnCompleted()
    {
        GameManager.Instances.levelManager.UpdateBarValue(0, 1);
        Transform content = transform.Find("Content");
        content.localScale = new Vector3(1, content.localScale.y, content.localScale.z);
    }
}
