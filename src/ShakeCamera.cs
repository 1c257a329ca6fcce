using UnityEngine;

/// <summary>
/// Shakes the camera it sits on. CatchShake(value) moves it by up to value around its rest
/// position, the shake dying away over shake_time seconds, then puts it back at rest.
/// </summary>
public class ShakeCamera : MonoBehaviour
{
	public float shake_time = 0.5f;

	private Vector3 rest_pos;
	private float shake_value;
	private float shake_timer;

	public void CatchShake (float value)
	{
		// The rest position is taken when no shake is running, so a second landing during a
		// shake does not move the rest position.
		if (shake_timer <= 0) {
			rest_pos = transform.position;
		}
		shake_value = value;
		shake_timer = shake_time;
	}

	void Update ()
	{
		if (shake_timer > 0) {
			shake_timer = shake_timer - Time.deltaTime;

			if (shake_timer <= 0) {
				transform.position = rest_pos;
			} else {
				// The offset shrinks with the time left, so the shake dies away.
				float s = shake_value * shake_timer / shake_time;
				float x = Random.Range (-100, 101) * 0.01f * s;
				float y = Random.Range (-100, 101) * 0.01f * s;
				transform.position = rest_pos + new Vector3 (x, y, 0f);
			}
		}
	}
}
