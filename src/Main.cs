using UnityEngine;

public class Main : MonoBehaviour
{
	public void Start()
	{
	}

	public void Update()
	{
	}

	public void OnGUI()
	{
	}
}
