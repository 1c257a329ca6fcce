/*
 * Makes this object trail the model held in chara_hyouji.chara_m, keeping the gap measured on the
 * first Update. FixedUpdate moves the object only after that Update has set chara_f2.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour
{

    public float smoothing = 5f;        // カメラの追跡速度

    private Vector3 offset;             // プレイヤーとカメラの初期オフセット
    chara_hyouji chara_hyouji;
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
            chara_hyouji = GetComponent<chara_hyouji>();
            offset = transform.position - chara_hyouji.chara_m.transform.position;
            chara_f2 = true;
        }
    }
    void FixedUpdate()
    {
        // Lerp covers a fraction smoothing × deltaTime of the remaining gap on each call. Inside
        // FixedUpdate deltaTime is the physics step, so with a 0.02 s step this is 5 × 0.02 = 0.1,
        // a tenth of the gap.
        if (chara_f2)
        {
            // 自身の位置を現在座標 + オフセットへ
            Vector3 targetCamPos = chara_hyouji.chara_m.transform.position + offset;

            // 線形補間し、市組もスムーズな追跡へ
            transform.position = Vector3.Lerp(transform.position, targetCamPos, smoothing * Time.deltaTime);
        }

    }
}
