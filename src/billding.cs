//ビル生成スクリプト

using UnityEngine;

/// <summary>
/// On Start, adds a clone of a prefab at each marker child. The child's name prefix picks the
/// prefab, and the clone copies the child's world position and local angles. The prefab fields are
/// read only during Start.
/// </summary>
public class billding : MonoBehaviour
{
    //ビル本体

    public GameObject a_model;
    /// <summary>
    /// Each prefab field is used for children whose names start with the same text as the field
    /// name.
    /// </summary>
    public GameObject b_model;
    public GameObject c_model;
    public GameObject d_model;
    public GameObject e_model;
    public GameObject f_model;
    public GameObject g_model;
    public GameObject h_model;
    public GameObject i_model;
    public GameObject j_model;
    public GameObject k_model;
    public GameObject l_model;
    public GameObject m_model;
    public GameObject n_model;
    public GameObject o_model;
    public GameObject p_model;
    public GameObject s_model;
    public GameObject t_model;

    /// <summary>
    /// Holds only the clone made for the current child. Each iteration overwrites it, so no list of
    /// clones is kept.
    /// </summary>
    GameObject bill_m;
    /// <summary>
    /// Prefab cloned for children whose names start with reflec, placed the same way as the
    /// buildings.
    /// </summary>
    public GameObject reflec;

    // Use this for initialization
    void Start()
    {
        // Enumerating a Transform visits only its direct children, so deeper descendants are never
        // checked. The marker children are left in place beside their clones.
        foreach (Transform a in transform)
        {
            float b_x, b_y, b_z;
            float ang_x, ang_y, ang_z;
            // Uses the world position, so the clone lands where the child sits in the scene,
            // however this object is moved.
            b_x = a.transform.position.x;
            b_y = a.transform.position.y;
            b_z = a.transform.position.z;

            // These angles are relative to this parent, but they are written to a clone that
            // Instantiate creates with no parent, where local and world angles agree. For example,
            // with this object turned 90 degrees about y and a child at local y 0, the clone faces
            // 0, not 90.
            ang_x = a.transform.localEulerAngles.x;
            ang_y = a.transform.localEulerAngles.y;
            ang_z = a.transform.localEulerAngles.z;

            // IndexOf returning 0 means the name starts with the text: a_model (2) matches, while
            // house_a_model returns 6 and falls through. The first matching branch wins, and a
            // child that matches none gets no clone.
            if (a.name.IndexOf("a_model") == 0)
            {
                // Instantiate returns Object, so the cast is needed before the transform can be
                // set. The clone is a root object, not a child of this one.
                bill_m = (GameObject)Instantiate(this.a_model);
                bill_m.transform.position = new Vector3(b_x, b_y, b_z);
                bill_m.transform.localEulerAngles = new Vector3(ang_x, ang_y, ang_z);
            }
            else if (a.name.IndexOf("b_model") == 0)
            {
                // Each branch from here repeats the same three steps with its own prefab field.
                bill_m = (GameObject)Instantiate(this.b_model);
                bill_m.transform.position = new Vector3(b_x, b_y, b_z);
                bill_m.transform.localEulerAngles = new Vector3(ang_x, ang_y, ang_z);
            }
            else if (a.name.IndexOf("c_model") == 0)
            {
                bill_m = (GameObject)Instantiate(this.c_model);
                bill_m.transform.position = new Vector3(b_x, b_y, b_z);
                bill_m.transform.localEulerAngles = new Vector3(ang_x, ang_y, ang_z);
            }
            else if (a.name.IndexOf("d_model") == 0)
            {
                bill_m = (GameObject)Instantiate(this.d_model);
                bill_m.transform.position = new Vector3(b_x, b_y, b_z);
                bill_m.transform.localEulerAngles = new Vector3(ang_x, ang_y, ang_z);
            }
            else if (a.name.IndexOf("e_model") == 0)
            {
                bill_m = (GameObject)Instantiate(this.e_model);
                bill_m.transform.position = new Vector3(b_x, b_y, b_z);
                bill_m.transform.localEulerAngles = new Vector3(ang_x, ang_y, ang_z);
            }
            else if (a.name.IndexOf("f_model") == 0)
            {
                bill_m = (GameObject)Instantiate(this.f_model);
                bill_m.transform.position = new Vector3(b_x, b_y, b_z);
                bill_m.transform.localEulerAngles = new Vector3(ang_x, ang_y, ang_z);
            }
            else if (a.name.IndexOf("g_model") == 0)
            {
                bill_m = (GameObject)Instantiate(this.g_model);
                bill_m.transform.position = new Vector3(b_x, b_y, b_z);
                bill_m.transform.localEulerAngles = new Vector3(ang_x, ang_y, ang_z);
            }
            else if (a.name.IndexOf("h_model") == 0)
            {
                bill_m = (GameObject)Instantiate(this.h_model);
                bill_m.transform.position = new Vector3(b_x, b_y, b_z);
                bill_m.transform.localEulerAngles = new Vector3(ang_x, ang_y, ang_z);
            }
            else if (a.name.IndexOf("i_model") == 0)
            {
                bill_m = (GameObject)Instantiate(this.i_model);
                bill_m.transform.position = new Vector3(b_x, b_y, b_z);
                bill_m.transform.localEulerAngles = new Vector3(ang_x, ang_y, ang_z);
            }
            else if (a.name.IndexOf("j_model") == 0)
            {
                bill_m = (GameObject)Instantiate(this.j_model);
                bill_m.transform.position = new Vector3(b_x, b_y, b_z);
                bill_m.transform.localEulerAngles = new Vector3(ang_x, ang_y, ang_z);
            }
            else if (a.name.IndexOf("k_model") == 0)
            {
                bill_m = (GameObject)Instantiate(this.k_model);
                bill_m.transform.position = new Vector3(b_x, b_y, b_z);
                bill_m.transform.localEulerAngles = new Vector3(ang_x, ang_y, ang_z);
            }
            else if (a.name.IndexOf("l_model") == 0)
            {
                bill_m = (GameObject)Instantiate(this.l_model);
                bill_m.transform.position = new Vector3(b_x, b_y, b_z);
                bill_m.transform.localEulerAngles = new Vector3(ang_x, ang_y, ang_z);
            }
            else if (a.name.IndexOf("m_model") == 0)
            {
                bill_m = (GameObject)Instantiate(this.m_model);
                bill_m.transform.position = new Vector3(b_x, b_y, b_z);
                bill_m.transform.localEulerAngles = new Vector3(ang_x, ang_y, ang_z);
            }
            else if (a.name.IndexOf("n_model") == 0)
            {
                bill_m = (GameObject)Instantiate(this.n_model);
                bill_m.transform.position = new Vector3(b_x, b_y, b_z);
                bill_m.transform.localEulerAngles = new Vector3(ang_x, ang_y, ang_z);
            }
            else if (a.name.IndexOf("o_model") == 0)
            {
                bill_m = (GameObject)Instantiate(this.o_model);
                bill_m.transform.position = new Vector3(b_x, b_y, b_z);
                bill_m.transform.localEulerAngles = new Vector3(ang_x, ang_y, ang_z);
            }
            else if (a.name.IndexOf("p_model") == 0)
            {
                bill_m = (GameObject)Instantiate(this.p_model);
                bill_m.transform.position = new Vector3(b_x, b_y, b_z);
                bill_m.transform.localEulerAngles = new Vector3(ang_x, ang_y, ang_z);
            }
            else if (a.name.IndexOf("s_model") == 0)
            {
                bill_m = (GameObject)Instantiate(this.s_model);
                bill_m.transform.position = new Vector3(b_x, b_y, b_z);
                bill_m.transform.localEulerAngles = new Vector3(ang_x, ang_y, ang_z);
            }
            else if (a.name.IndexOf("t_model") == 0)
            {
                bill_m = (GameObject)Instantiate(this.t_model);
                bill_m.transform.position = new Vector3(b_x, b_y, b_z);
                bill_m.transform.localEulerAngles = new Vector3(ang_x, ang_y, ang_z);
            }
            else if (a.name.IndexOf("reflec") == 0)
            {
                // A name such as reflec_a_model does not start with any building prefix, so it
                // reaches this branch.
                bill_m = (GameObject)Instantiate(this.reflec);
                bill_m.transform.position = new Vector3(b_x, b_y, b_z);
                bill_m.transform.localEulerAngles = new Vector3(ang_x, ang_y, ang_z);
            }

        }

    }

    // Update is called once per frame
    void Update()
    {

    }
}
