using UnityEngine;

/// <summary>
/// Receives input one item at a time from the active platform's input source.
/// </summary>
public interface IGestureDetector {
	// implement in each platform specific gesture detector
	void Enqueue(CustomInput currentInput);
}
