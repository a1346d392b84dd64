/// <summary>
/// A plain enemy that takes all of its behaviour unchanged from EnemyBase.
/// </summary>
public class Enemy_1 : EnemyBase
{
}
