using UnityEngine;

public class tuto_b : MonoBehaviour {

	public GameObject room_b;

	// Use this for initialization
	void Start () {
		room_b.SetActive(true);
	}//void Start () {
	
	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// Hides room_b when this object is clicked; Start shows it again only if this component starts
	/// again.
	/// </summary>
	void OnClick () {
		room_b.SetActive(false);
	}
}
