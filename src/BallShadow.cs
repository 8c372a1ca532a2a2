/*
 * Each frame, places this object at the target's x and z while keeping its height fixed at
 * atHeight.
 */
using UnityEngine;


public class BallShadow : MonoBehaviour
{
	Transform myTransform;
	public Transform target;
	Vector3 temp;
	public float atHeight;

	void Start()
	{
		myTransform = transform;
	}

	// Update is called once per frame
	void Update()
	{
		// target must be assigned before play starts, or this line fails every frame.
		temp = target.position;
		temp.y = atHeight;
		myTransform.position = temp;
	}
}
