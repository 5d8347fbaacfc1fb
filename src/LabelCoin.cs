using UnityEngine;

/// <summary>
/// Each frame writes DataManager.coins into the attached UILabel, and does nothing if no label was
/// found at Start.
/// </summary>
public class LabelCoin : MonoBehaviour {
    private UILabel myLabel;
	void Start () {
        myLabel = GetComponent<UILabel>();
	}
	
	void Update () {
        if (myLabel)
        {
            myLabel.text = DataManager.coins + "";
        }
	}
}
