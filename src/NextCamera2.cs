using UnityEngine;

public class NextCamera2 : MonoBehaviour
{
	public GameObject nextCamera;
	GameObject next;
	private bool isEnd;

	// Use this for initialization
	void Start ()
	{
		isEnd = false;
	}
	// Update is called once per frame
	void Update ()
	{
		// 終了判定
		if (!isEnd && !animation.isPlaying) {
			isEnd = true;
			// 次のカメラを生成
			next = (GameObject)Instantiate(nextCamera);

			// 自分のカメラ を削除
			Destroy(this.gameObject);
		}
	}
}
