// Stand-in for the HOTween waypoint mover (not served by any registry): walks its object along the
// children of Path, round and round, at speed units per second of scaled time, sending each point's
// path event message to its receiver when the point is reached.
using System.Collections.Generic;
using UnityEngine;

public class hoMove : MonoBehaviour
{
	public float speed;
	/// <summary>Index of the last point reached.</summary>
	public int currentPoint;
	public Transform Path;
	/// <summary>Path events: the point index, the object that receives the message, and the message.</summary>
	public List<(int Point, GameObject Receiver, string Message)> Events = new List<(int Point, GameObject Receiver, string Message)>();

	void Update()
	{
		float step = speed * Time.deltaTime;
		for (int n = 0; n < Path.childCount && step > 0; n++)
		{
			int next = (currentPoint + 1) % Path.childCount;
			var way = Path.GetChild(next).position - transform.position;
			float distance = way.magnitude;
			if (distance > step)
			{
				transform.position = transform.position + way * (step / distance);
				return;
			}
			transform.position = Path.GetChild(next).position;
			currentPoint = next;
			step -= distance;
			foreach (var pathEvent in Events) if (pathEvent.Point == next) pathEvent.Receiver.SendMessage(pathEvent.Message);
		}
	}
}
