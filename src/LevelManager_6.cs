/*
 * Level manager for a puzzle where dragging the pointer rotates an object. The level completes
 * once the object's forward axis lines up with world forward. Only the drag hook that gets both
 * current and previous positions does anything; the other input hooks are left empty.
 */
using UnityEngine;

public class LevelManager_6 : LevelManager
{
    public GameObject rotateObject;

    public override void StartLevel()
    {
        barValues = new float[1];
    }

    /// <summary>
    /// 이 함수는 Update()처럼 매 프레임 마다 업데이트 할 떄 사용
    /// </summary>
    public override void OnUpdate()
    {
        // Both vectors have unit length, so 0.9999 means the axes must lie within about 0.8
        // degrees of each other.
        if (Vector3.Dot(rotateObject.transform.forward, Vector3.forward) >= 0.9999)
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
        
    }

    public override void ClickedObjectUp(GameObject gameObject, Vector3 worldPosition)
    {
        
    }

    public override void OnMouseUpPositionLast(Vector3 mpos, Vector3 lmpos)
    {
        
    }

    public override void OnMousePositionLast(Vector3 mpos, Vector3 lmpos)
    {
        // A vertical drag pitches the object about x, and a horizontal drag yaws it about y.
        rotateObject.transform.localEulerAngles += new Vector3(mpos.y - lmpos.y, mpos.x - lmpos.x, 0);
    }

    public override void OnMouseDownPositionLast(Vector3 mpos, Vector3 lmpos)
    {
        
    }
}
