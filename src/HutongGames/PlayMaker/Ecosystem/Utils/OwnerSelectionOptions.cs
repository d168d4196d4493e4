/*
 * Enumerates two ways to pick a target: the owner or a specified GameObject.
 */
using System.Runtime.CompilerServices;
using HutongGames.PlayMaker;
using HutongGames.PlayMaker.Actions;
using UnityEngine;

namespace HutongGames.PlayMaker.Ecosystem.Utils
{
	public enum OwnerSelectionOptions
	{
		Owner,
		SpecifyGameObject
	}
}
