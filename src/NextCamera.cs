/*
 * Waits for this object's animation to stop, then switches once from this camera to nextCamera.
 */
using UnityEngine;

public class NextCamera : MonoBehaviour
{
	public GameObject nextCamera;

	private bool isEnd;

	void Start ()
	{
		isEnd = false;
	}

	void Update ()
	{
	// 終了判定
	if (!isEnd && !animation.isPlaying) {
		isEnd = true;
		// 次のカメラを有効化
		nextCamera.SetActive(true);
		// このカメラを無効化
		this.gameObject.SetActive(false);
		}
	}
}
