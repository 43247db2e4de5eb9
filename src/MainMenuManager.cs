/*
 * Shows and hides the menu by toggling its own GameObject; going to the title closes the menu
 * before loading that scene.
 */
using UnityEngine;

public class MainMenuManager : MonoBehaviour
{
    public MainMenuManager()
    {

    }

    public void Open()
    {
        gameObject.SetActive(true);
    }

    public void CloseMenuDialog()
    {
        gameObject.SetActive(false);
    }

    public void MoveToTitle()
    {
        CloseMenuDialog();
 
        Application.LoadLevel("title");
    }

}
