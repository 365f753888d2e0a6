/*
 * A level that completes once bar 0 reaches 1, and lets the player drag a clicked object by
 * steering its rigidbody velocity toward the cursor each mouse update. Clicking stores the object
 * and disables its collider, and release re-enables it and clears the hold. OnConnected counts
 * calls and notifies the bar's loading component from the third on.
 */
using UnityEngine;

public class LevelManager_3 : LevelManager
{

    GameObject holdingObject;
    Vector3 holdingPosition;
    public int connectedPointer = 0;
    float spawnTimer;

    public GameObject bar;
    public override void StartLevel()
	{
		barValues = new float[1];
	}

	public override void OnUpdate()
	{
		if (GetBarValue(0) >= 1)
		{
			CompleteLevel();
		}
	}

	public void OnCombined()
	{

	}

    public override void OnMouseDownPosition(Vector3 screenPosition, Vector3 worldPosition)
    {

	}

	public override void OnMousePosition(Vector3 screenPosition, Vector3 worldPosition)
	{
		if (holdingObject != null && holdingObject.GetComponent<Rigidbody>() != null)
		{
			// Velocity is three times the offset to the cursor, so an offset of (1,0,0) gives
			// (3,0,0) and the object slows as it nears the cursor.
			holdingObject.GetComponent<Rigidbody>().velocity = (worldPosition - holdingObject.transform.position) * 3;
		}
	}
	public override void OnMouseUpPosition(Vector3 screenPosition, Vector3 worldPosition)
	{

	}

	public override void ClickedObjectDown(GameObject gameObject, Vector3 worldPosition)
	{
		holdingObject = gameObject;
		holdingObject.GetComponent<Collider>().enabled = false;
	}

	public override void ClickedObjectUp(GameObject hitgameObject, Vector3 worldPosition)
	{
		if(holdingObject != null)
		{
            holdingObject.GetComponent<Collider>().enabled = true;
			holdingObject = null;
		}
	}

    public void OnConnected()
	{
		connectedPointer++;
        // Because the check is >=, every call after the third notifies the bar again.
        if(connectedPointer >=3) 
		{
            bar.GetComponent<LoadingBar_3_HitToLoad>().OnCompleted();
		}
	}

}
