using UnityEngine;

/// <summary>
/// 레벨메니저 레벨5에서 사용
/// </summary>
public class LevelManager_5 : LevelManager
{
    GameObject holdingObject;

    /// <summary>
    /// 이 함수는 Start()처럼 게임초기를 할 때 사용
    /// </summary>
    public override void StartLevel()
    {
        // This level uses a single bar, at index 0.
        barValues = new float[1];
    }

    /// <summary>
    /// 이 함수는 Update()처럼 매 프레임 마다 업데이트 할 떄 사용
    /// </summary>
    public override void OnUpdate()
    {
        // The level completes once bar 0 reaches 1.
        if (GetBarValue(0) >= 1)
        {
            CompleteLevel();
        }
    }


    /// <summary>
    /// 누른 위치.
    /// </summary>
    /// <param name="screenPosition"> 스크린 좌표계</param>
    /// <param name="worldPosition"> 월드 좌표계 </param>
    public override void OnMouseDownPosition(Vector3 screenPosition, Vector3 worldPosition)
    {
        
    }

    /// <summary>
    /// 최근 마우스 포지션.
    /// </summary>
    /// <param name="screenPosition"> 스크린 좌표계</param>
    /// <param name="worldPosition"> 월드 좌표계 </param>
    public override void OnMousePosition(Vector3 screenPosition, Vector3 worldPosition)
    {
        // Dragging only moves objects that have a Rigidbody, so a grabbed object without one stays
        // put.
        if(holdingObject != null && holdingObject.GetComponent<Rigidbody>() != null)
        {
            // Velocity grows with the distance to the pointer. For example, 2 units away gives 6
            // units/s, so the object slows as it closes in and still collides on the way.
            holdingObject.GetComponent<Rigidbody>().velocity = (worldPosition-holdingObject.transform.position)*3;
        }
    }

    /// <summary>
    /// 마우스에서 손을 땐 위치.
    /// </summary>
    /// <param name="screenPosition"> 스크린 좌표계</param>
    /// <param name="worldPosition"> 월드 좌표계 </param>
    public override void OnMouseUpPosition(Vector3 screenPosition, Vector3 worldPosition)
    {
        
    }

    /// <summary>
    /// 오브젝트를 눌렀을때 실행되는 함수
    /// </summary>
    /// <param name="gameObject"> 눌린 게임 오브젝트</param>
    /// <param name="worldPosition"> 월드 좌표계 </param>
    public override void ClickedObjectDown(GameObject gameObject, Vector3 worldPosition)
    {
        // Only an object named exactly "Loading" can be grabbed.
        if(gameObject.name == "Loading")
        {
            holdingObject = gameObject;
            UIManager.Instances.SetDragging();
        }

        // A clicked splash is cleared away.
        if (gameObject.GetComponent<WaterSplash>() != null)
        {
            gameObject.GetComponent<WaterSplash>().OnClicked();
        }
    }

    /// <summary>
    /// 오브젝트에서 손을 뗐을때 실행되는 함수
    /// </summary>
    /// <param name="gameObject"> 눌린 게임 오브젝트</param>
    /// <param name="worldPosition"> 월드 좌표계 </param>
    public override void ClickedObjectUp(GameObject gameObject, Vector3 worldPosition)
    {
        // Any release drops the held object, whichever object it was over.
        holdingObject = null;
    }
}
