using UnityEngine;

/// <summary>
/// 모든 레벨메니저의 기반
/// </summary>
public abstract class LevelManager : MonoBehaviour
{
    public float[] barValues;

    void Start()
    {
        GameManager.Instances.levelManager = this;
        GameManager.currentCamera = Camera.main;
        StartLevel();
        GameManager.startedLevel = true;
    }

    void Update()
    {
        if (!GameManager.startedLevel)
            return;

        OnUpdate();

        PlayerManager.Eachmpos((mpos, lmpos, i) =>
        {
            Vector2 epos = PlayerManager.epos;

            // A release is reported where the pointer was let go.
            Vector2 position = mpos != epos ? mpos : lmpos;
            Vector3 screenPosition = new Vector3(position.x, position.y, 10);
            Vector3 worldPosition = GameManager.currentCamera.ScreenToWorldPoint(screenPosition);

            if (mpos != epos && lmpos == epos)
            {
                OnMouseDownPosition(screenPosition, worldPosition);
                OnMouseDownPositionLast(mpos, lmpos);
            }
            else if (mpos != epos)
            {
                OnMousePosition(screenPosition, worldPosition);
                OnMousePositionLast(mpos, lmpos);
            }
            else if (lmpos != epos)
            {
                OnMouseUpPosition(screenPosition, worldPosition);
                OnMouseUpPositionLast(mpos, lmpos);
            }
        });
    }

    public float GetBarValue(int index)
    {
        return barValues[index];
    }

    public void UpdateBarValue(int index, float value)
    {
        barValues[index] = value;
    }

    /// <summary>
    /// Hands the level over to GameManager, once.
    /// </summary>
    public void CompleteLevel()
    {
        if (GameManager.startedLevel)
            GameManager.Instances.OnLevelCompleted();
    }

    public abstract void StartLevel();
    public abstract void OnUpdate();
    public abstract void OnMouseDownPosition(Vector3 screenPosition, Vector3 worldPosition);
    public abstract void OnMousePosition(Vector3 screenPosition, Vector3 worldPosition);
    public abstract void OnMouseUpPosition(Vector3 screenPosition, Vector3 worldPosition);
    public abstract void ClickedObjectDown(GameObject gameObject, Vector3 worldPosition);
    public abstract void ClickedObjectUp(GameObject gameObject, Vector3 worldPosition);

    public virtual void OnMouseDownPositionLast(Vector3 mpos, Vector3 lmpos) { }
    public virtual void OnMousePositionLast(Vector3 mpos, Vector3 lmpos) { }
    public virtual void OnMouseUpPositionLast(Vector3 mpos, Vector3 lmpos) { }
}
