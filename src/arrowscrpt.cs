/*
 * Every second, starting one second in, moves the single active object along a, b, c and back to
 * a.
 */
using UnityEngine;

public class arrowscrpt : MonoBehaviour
{
	public GameObject a;

	public GameObject b;

	public GameObject c;

	private void Start()
	{
		InvokeRepeating("arrow", 1f, 1f);
	}

	private void arrow()
	{
		// If none of the three objects is active, the cycle stalls and nothing changes.
		if (a.activeInHierarchy)
		{
			a.SetActive(false);
			b.SetActive(true);
		}
		else if (b.activeInHierarchy)
		{
			b.SetActive(false);
			c.SetActive(true);
		}
		else if (c.activeInHierarchy)
		{
			c.SetActive(false);
			a.SetActive(true);
		}
	}

	private void Update()
	{
	}
}
