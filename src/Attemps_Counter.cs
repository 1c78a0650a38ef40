/*
 * Keeps a public attempt count, reset to zero on start.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Attemps_Counter : MonoBehaviour
{
	public int count;

	private void Start()
	{
        count = 0;
    }



	private void Update()
	{
	}
}
