/*
 * Each frame shows BGSprite whenever the game state is anything other than NotStart and hides it
 * in NotStart, calling SetActive only when the visibility has to change.
 */
using UnityEngine;

public class BGControl : MonoBehaviour {
    public GameObject BGSprite;

    void Update()
    {
        if(GameManager.currentState == GameState.NotStart)
        {
            if(BGSprite.activeSelf)
            {
                BGSprite.SetActive(false);
            }
        }
        if(GameManager.currentState != GameState.NotStart)
        {
            if(!BGSprite.activeSelf)
            {
                BGSprite.SetActive(true);
            }
        }
    }

}
