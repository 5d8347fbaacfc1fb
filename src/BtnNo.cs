using UnityEngine;

/// <summary>
/// On click, destroys the panel object assigned to this button.
/// </summary>
public class BtnNo : MonoBehaviour {
    public GameObject panel;

    void OnClick()
    {
        Destroy(panel);
    }
}
