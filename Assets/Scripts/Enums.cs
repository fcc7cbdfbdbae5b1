/*
 * Shared enums naming the enemy kinds and the player's current action.
 */
using UnityEngine;

public enum EnemyType : int
{
	melee,
	range,
	sneak
}

public enum PlayerState : int
{
	standardMove,
	dashing,
	punching
}
