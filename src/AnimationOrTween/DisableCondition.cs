using UnityEngine;

namespace AnimationOrTween
{
	/// <summary>
	/// Determines what should happen when a tween finishes.
	/// </summary>

	public enum DisableCondition
	{
		DisableAfterReverse  = -1,
		DoNotDisable		 = 0,
		DisableAfterForward	 = 1
	}
}
