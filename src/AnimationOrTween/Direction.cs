using UnityEngine;

namespace AnimationOrTween
{
	/// <summary>
	/// Where the Tween will animate the object to or from.
	/// </summary>

	public enum Direction
	{
		Reverse  = -1,
		Toggle	 = 0,
		Forward	 = 1
	}
}
