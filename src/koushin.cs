using UnityEngine;

public class koushin : MonoBehaviour
{
    //PlacementExampleのコンポーネント（スクリプト）を参照したいから、書かれている。
    private PlacementExample PlacementExample;
    // Use this for initialization
    void Start()
    {

        //gameobject.findで、PlacementExampleを見つける。これをPlacementExampleスクリプトとして使用する。
        PlacementExample = GameObject.Find("PlacementExample").GetComponent<PlacementExample>();
        // Needs an object named PlacementExample carrying that component in the scene, and calls
        // yamabuskoushin once when this starts.
        PlacementExample.yamabuskoushin();
    }

    // Update is called once per frame
    void Update()
    {

    }
}
