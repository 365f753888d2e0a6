using UnityEngine;

public class LoadingBar_1_HitToLoad : MonoBehaviour
{
    public float hitValue = 0.1f;
    public float damageValue = 0.05f;

    public void OnHit()
    {
        SetValue(GameManager.Instances.levelManager.GetBarValue(0) + hitValue);
    }

    public void OnDamaged()
    {
        SetValue(GameManager.Instances.levelManager.GetBarValue(0) - damageValue);
    }

    /// <summary>
    /// Keeps bar 0 within 0..1 and shows it by scaling "Content" along x.
    /// </summary>
    void SetValue(float value)
    {
        value = Mathf.Clamp01(value);
        GameManager.Instances.levelManager.UpdateBarValue(0, value);
        Transform content = transform.Find("Content");
        content.localScale = new Vector3(value, content.localScale.y, content.localScale.z);
    }
}
