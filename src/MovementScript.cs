/// <summary>
/// Moves the object toward negative z each frame and, past z -50, teleports it to a fixed start and
/// stops its physics motion.
/// </summary>
public class MovementScript : UnityEngine.MonoBehaviour
{
	public int speed = 5;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		this.transform.position = new UnityEngine.Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z - this.speed * UnityEngine.Time.deltaTime);
		if (this.transform.position.z < -50)
		{
			this.ResetPosition();
		}
	}

	public virtual void ResetPosition()
	{
        this.transform.position = new UnityEngine.Vector3(30.0f, 1.75f, 100.0f);
		// Clearing velocity keeps momentum from carrying over after the jump; without a Rigidbody
		// on the object this throws.
		this.GetComponent<UnityEngine.Rigidbody>().velocity = UnityEngine.Vector3.zero;
	}
}
