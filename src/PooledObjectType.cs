/// <summary>
/// Pool keys; ObjectPooler also indexes its prefabs array by these values.
/// </summary>
public enum PooledObjectType
{
    None,
    Bullet,
    Laser,
    BigMissle1,
    SpikeFX,
    DestroyEnemy,
    BonusPanel_BonusItem,
    Boss3Explosion,
    ExplosionBossDead,
    Scrap
}
