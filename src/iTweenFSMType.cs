/*
 * Numbers tween kinds from 0 to 7, with all as 0.
 */
using HutongGames.PlayMaker;
using HutongGames.PlayMaker.Actions;
using UnityEngine;

public enum iTweenFSMType
{
	all = 0,
	move = 1,
	rotate = 2,
	scale = 3,
	shake = 4,
	position = 5,
	value = 6,
	look = 7,
}
