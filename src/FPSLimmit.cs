/*
 * Applies the frame-rate cap from FPS each frame and shows it; a slider sets FPS through
 * GetSlider. The int cast truncates, so 59.9 caps at 59.
 */
using UnityEngine;
using TMPro;

public class FPSLimmit : MonoBehaviour
{
    public float FPS = 60;
    public TextMeshProUGUI FPSText;

    private void Start()
    {
        Application.targetFrameRate = (int)FPS;
        FPSText.text = "FPS: " + FPS.ToString();
    }

    private void Update()
    {
        Application.targetFrameRate = (int)FPS;
        FPSText.text = "FPS: " + FPS.ToString();
    }
    public void GetSlider(float newFPS)
    {
        FPS = newFPS;
    }
}
