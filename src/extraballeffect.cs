/*
 * Does nothing when attached, since both of its callbacks are empty.
 */
using UnityEngine;

[System.Serializable]
public class extraballeffect : MonoBehaviour
{
	
	public virtual void Start ()
	{
	}

	public virtual void Update ()
	{
	
	}

}
