#pragma warning disable 1591
#pragma warning disable 0164
#pragma warning disable 0219
#pragma warning disable 0108

using System;

[Serializable]
public class ani : UnityEngine.MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Button 0 is the left mouse button, true only on the press frame.
		if (UnityEngine.Input.GetMouseButtonDown(0))
		{
			this.GetComponent<UnityEngine.Animation>().Play();
		}
	}
	
	public virtual void Main()
	{
	}
}
