using UnityEngine;

public class Utility
{
    /// <summary>
    /// 화면 위치에 있는 오브젝트, 없으면 null
    /// </summary>
    public static GameObject GetObjectByMousePosition(Vector2 screenPosition)
    {
        RaycastHit hit;
        if (Physics.Raycast(GameManager.currentCamera.ScreenPointToRay(screenPosition), out hit))
            return hit.collider.gameObject;
        return null;
    }
}
