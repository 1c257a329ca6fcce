/*
 * Makes this object trail the model held in chara_hyouji_t.chara_m at the gap it had on the first
 * Update. FixedUpdate eases toward model position plus that gap.
 */
using UnityEngine;

public class CameraFollow_t : MonoBehaviour
{

    public float smoothing = 5f;        // カメラの追跡速度

    private Vector3 offset;             // プレイヤーとカメラの初期オフセット
    chara_hyouji_t chara_hyouji_t;
    bool chara_f;
    bool chara_f2;
    void Start()
    {
    }
    void Update()
    {

        if (!chara_f)
        {
            chara_f = true;
            chara_hyouji_t = GetComponent<chara_hyouji_t>();
            // The offset is taken only once, so the starting relative position holds for the rest
            // of the scene. A chara_hyouji_t with chara_m set must already be on this object at
            // that point.
            offset = transform.position - chara_hyouji_t.chara_m.transform.position;
            chara_f2 = true;
        }
    }
    void FixedUpdate()
    {
        if (chara_f2)
        {
            // 自身の位置を現在座標 + オフセットへ
            Vector3 targetCamPos = chara_hyouji_t.chara_m.transform.position + offset;

            // 線形補間し、市組もスムーズな追跡へ
            transform.position = Vector3.Lerp(transform.position, targetCamPos, smoothing * Time.deltaTime);
        }

    }
}
