/*
 * Handles a click on the object named cap_b by saving a screenshot to pocha.png and, 0.1 s later,
 * activating the share object. Clicks on objects with other names do nothing.
 */
using System.Collections.Generic;

using UnityEngine;

public class cap : MonoBehaviour
{
    public GameObject share;
    static Dictionary<string, int> bv;

    // Use this for initialization
    void Start()
    {

    }

    void OnClick()
    {
        switch (transform.name)
        {
            case "cap_b":
            Application.CaptureScreenshot("pocha.png");
            // CaptureScreenshot takes the image at the end of the current frame, so share is
            // activated only after that frame has passed.
            Invoke("capcha",0.1f);
            break;
       }
    }
    public void capcha()
    {
        share.SetActive(true);
    }
}
