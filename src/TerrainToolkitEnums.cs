/*
 * Empty component whose constructor and Main do nothing.
 */
using UnityEngine;

[System.Serializable]
public class TerrainToolkitEnums: MonoBehaviour
{
	
	public TerrainToolkitEnums ()
	{
	}

	public virtual void Main ()
	{
	}

}
