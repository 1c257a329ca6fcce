using UnityEngine;

/// <summary>
/// Removes its object as soon as the ParticleSystem stops, so a system not playing at start is
/// removed on the first frame.
/// </summary>
public class Particle_destroy : MonoBehaviour
{
    ParticleSystem ParticleSystem;

    // Use this for initialization
    void Start()
    {
        ParticleSystem = gameObject.GetComponent<ParticleSystem>();
    }

    // Update is called once per frame
    void LateUpdate()
    {
        //particleが停止しているかチェック
        if (!ParticleSystem.isPlaying)
        {
            //停止していたらゲームオブジェクトを抹消
            Object.Destroy(gameObject);
        }
    }
}
