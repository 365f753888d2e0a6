using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 레벨메니저 엔딩 레벨에서 사용
/// </summary>
public class LevelManager_End : LevelManager
{
    /// <summary>
    /// OnUpdate runs every frame, and this flag makes sure the ending sequence starts only once.
    /// </summary>
    bool startedCoroutine = false;
    GameObject holdingObject;

    public TextMesh tobeContinued;
    public TextMesh title;

    /// <summary>
    /// 이 함수는 Start()처럼 게임초기를 할 때 사용
    /// </summary>
    public override void StartLevel()
    {

    }

    /// <summary>
    /// 이 함수는 Update()처럼 매 프레임 마다 업데이트 할 떄 사용
    /// </summary>
    public override void OnUpdate()
    {
        if(startedCoroutine == false)
        {
            startedCoroutine = true;
            // The coroutine is started by its name string, so renaming the method stops the ending
            // without any compile error.
            StartCoroutine("EndGameCoroutine");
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
        if (holdingObject != null)
        {
            // The pressed object must have a Rigidbody, because GetComponent's result is used
            // directly.
            holdingObject.GetComponent<Rigidbody>().velocity = (worldPosition - holdingObject.transform.position) * 3;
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
        // Unlike level 5, any clicked object can be grabbed here.
        holdingObject = gameObject;
        UIManager.Instances.SetDragging();
    }

    /// <summary>
    /// 오브젝트에서 손을 뗐을때 실행되는 함수
    /// </summary>
    /// <param name="gameObject"> 눌린 게임 오브젝트</param>
    /// <param name="worldPosition"> 월드 좌표계 </param>
    public override void ClickedObjectUp(GameObject gameObject, Vector3 worldPosition)
    {
        holdingObject = null;
    }


    IEnumerator EndGameCoroutine()
    {
        print("ok");
        // The title is hidden first so that it can fade in after "to be continued" fades out.
        title.gameObject.SetActive(false);
        yield return new WaitForSeconds(1);

        float timeInterval = 1;
        // timer holds the end time of a one-second fade.
        float timer = Time.time + timeInterval;
        while(Time.time < timer)
        {
            // The progress goes from 0 at the start to 1 at the end, so the alpha eases from 1 to
            // 0. Halfway through it is 0.5.
            tobeContinued.color = new Color(1, 1, 1, Mathf.SmoothStep(1, 0, 1 - ((timer - Time.time) / timeInterval)));
            // Yielding 0 waits a single frame.
            yield return 0;
        }

        yield return new WaitForSeconds(1);

        title.gameObject.SetActive(true);


        timer = Time.time + timeInterval;
        while (Time.time < timer)
        {
            // This is the same timing as above, but the alpha goes from 0 to 1.
            title.color = new Color(1, 1, 1, Mathf.SmoothStep(0, 1, 1-((timer - Time.time) / timeInterval)));
            yield return 0;
        }
    }
}
