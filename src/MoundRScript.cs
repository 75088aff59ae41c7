/// <summary>
/// Scrolls the object along negative z each frame and returns it to a fixed start point after z
/// passes -50.
/// </summary>
public class MoundRScript : UnityEngine.MonoBehaviour
{
	public int speed = 5;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
        // Scaling by deltaTime makes speed units per second.
        this.transform.position = new UnityEngine.Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z - this.speed * UnityEngine.Time.deltaTime);
		if (this.transform.position.z < -50)
		{
			this.ResetPosition();
		}
	}

	public virtual void ResetPosition()
	{
        this.transform.position = new UnityEngine.Vector3(15.0f, 2.25f, 100.0f);
	}
}
