public partial class BulletForward
{
	/// <summary>
	/// Caches the shared pool and player once, from the GameManager instance.
	/// </summary>
	private void Awake()
	{
		this.GM = GameManager.instance;
		this.pool = this.GM.pool;
		this.player = this.GM.player;
	}

	private ObjectPooler pool;

	private Player player;
}
