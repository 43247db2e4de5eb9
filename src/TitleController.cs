/*
 * Title screen buttons. Each plays the button sound; start and restart then wait one second and
 * load the game scene, and restart first erases all PlayerPrefs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TitleController : MonoBehaviour
{
    public AudioSource audioSE;
    public AudioClip btnSE;

    /// <summary>
    /// Awake runs before any Start, so the camera is adjusted first.
    /// </summary>
    private void Awake()
    {
        DisplayController.AdjustCamera();
    }

    public void startGame()
    {
        audioSE.clip = btnSE;
        audioSE.Play();

        StartCoroutine(StartDelay(1.0f));

    }

    public void restartGame()
    {
        audioSE.clip = btnSE;
        audioSE.Play();

        PlayerPrefs.DeleteAll();

        StartCoroutine(StartDelay(1.0f));

    }

    public void moreGames()
    {

        audioSE.clip = btnSE;
        audioSE.Play();

    }

    /// <summary>
    /// The wait gives the button sound time to play before the scene is replaced.
    /// </summary>
    private IEnumerator StartDelay(float _val)
    {
        yield return new WaitForSeconds(_val);
        Application.LoadLevel("gameScene");
        yield break;
    }

}
