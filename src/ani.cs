/// <summary>
/// Plays the attached Animation's default clip whenever the left mouse button is pressed.
/// </summary>
public class ani : UnityEngine.MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (UnityEngine.Input.GetMouseButtonDown(0))
		{
			this.GetComponent<UnityEngine.Animation>().Play();
		}
	}
}
