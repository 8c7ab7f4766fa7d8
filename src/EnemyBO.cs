/*
 * Describes an enemy's type and spawn pose; new instances start at the origin, unrotated.
 */
using UnityEngine;

public class EnemyBO
{
	public enum Enemies {SHARK};

	/// <summary>
	/// Defaults to SHARK, the enum's only member.
	/// </summary>
	public EnemyBO.Enemies enemyName;

	public Vector3 enemyPosition;
	public Quaternion enemyRotation;

	public EnemyBO ()
	{
		this.enemyPosition = Vector3.zero;
		this.enemyRotation = Quaternion.identity;
	}
}
