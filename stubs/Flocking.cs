// Stand-in for the flocking asset (bird flocks): the controller keeps its roaming birds in a list and
// numbers them by their place in it; the birds' flight is not modelled.
using System.Collections;
using UnityEngine;

public class FlockChild : MonoBehaviour
{
	public int bird_ID;
}

public class FlockController : MonoBehaviour
{
	public class Roamers : CollectionBase
	{
		public void Add(FlockChild bird) { List.Add(bird); }
		public FlockChild this[int index] { get { return (FlockChild)List[index]; } }
	}

	public Roamers _roamers = new Roamers();

	public void RenumberBirds()
	{
		for (int i = 0; i < _roamers.Count; i++) _roamers[i].bird_ID = i;
	}
}
