/*
 * On click, switches the game language to Chinese through Settings.
 */
using UnityEngine;

public class BtnChinese : MonoBehaviour {

    void OnClick()
    {
        Settings.SetLanguage(Language.Chinese);
    }
}
