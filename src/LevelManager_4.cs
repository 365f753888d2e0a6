/*
 * Sets up nine bar values and completes the level when their sum is exactly 9, first setting every
 * assigned text mesh to "Complete". Clicks are only logged unless the object has the "Loading" or
 * "Content" tag, in which case they are forwarded to that object's LoadingBar_4 or Content4
 * component.
 */
using UnityEngine;
          

public class LevelManager_4 : LevelManager
{
	GameObject holdingObject;
	Vector3 holdingPosition;

	public TextMesh[] loadingBars;


	public override void StartLevel()
	{
		barValues = new float[9];
		for (int i = 0; i < barValues.Length; i++)
		{
			// Only indices 1, 2, 3, 6 and 8 get UpdateBarValue(i, 1); indices 0, 4, 5 and 7 are
			// left as created.
			if(i == 1 || i == 2 || i==3 || i==6 || i==8)
			{
				UpdateBarValue(i, 1);
			}
		}
	}

	public override void OnUpdate()
	{
		float sum = 0;
		for (int i = 0; i < barValues.Length; i++)
		{
			sum += GetBarValue(i);
		}
		print(sum);
		if (sum == 9)
		{
			for (int i=0; i<loadingBars.Length; i++)
			{
				loadingBars[i].text = "Complete";
			}
			CompleteLevel();
		}
	}

	public override void OnMouseDownPosition(Vector3 screenPosition, Vector3 worldPosition)
    {
		print("MouseDown position " + worldPosition);
	}

	public override void OnMousePosition(Vector3 screenPosition, Vector3 worldPosition)
	{
		if (holdingObject != null)
		{
			holdingObject.GetComponent<Rigidbody>().velocity = (worldPosition - holdingObject.transform.position) * 3;
		}
	}
	public override void OnMouseUpPosition(Vector3 screenPosition, Vector3 worldPosition)
	{
		print("Mosue Up Position " + worldPosition);
	}

	public override void ClickedObjectDown(GameObject gameObject, Vector3 worldPosition)
	{
		print("Clicked " + gameObject.name);
		// The two tag checks are independent, so an object with neither tag does nothing beyond
		// the log line.
		if (gameObject.CompareTag("Loading"))
		{
			gameObject.GetComponent<LoadingBar_4>().OnClick();
		}
		if (gameObject.CompareTag("Content"))
		{
			gameObject.GetComponent<Content4>().OnClick();
		}
	}

	public override void ClickedObjectUp(GameObject gameObject, Vector3 worldPosition)
	{
		holdingObject = null;
	}
}
