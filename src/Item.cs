/*
 * A value pair of an integer id and a sprite name.
 */
using UnityEngine;

public struct Item
{
	public int id;

	public string sprite;
}
