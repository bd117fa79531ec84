/*
 * Shows a smoothed frame time and frame rate in yazi's Text.
 */
using UnityEngine;
using UnityEngine.UI;



public class fpscounter : MonoBehaviour
{
    float deltaTime = 0;
    public GameObject yazi; 

    void Update()
    {

        // Moving average that shifts 10% toward each new frame time. For example, an average of
        // 0.020 and a frame of 0.030 give 0.021, or about 47.6 fps.
        deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
        float msec = deltaTime * 1000.0f;
        float fps = 1.0f / deltaTime;
        string text = string.Format("{0:0.0} ms ({1:0.} fps)", msec, fps);
       
		yazi.GetComponent<Text> ().text = text;
    }
}
