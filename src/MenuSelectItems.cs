/*
 * Drives a two-page category menu whose five buttons reuse MenuButtons slots 0 to 4 on both pages.
 * The static SelectedItem indexes numeButoane, with 0 to 4 for the first page and 5 to 9 for the
 * second. SwitchMenus flips pages and UpdateMenu moves the On sprite within the current page.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems; 
using UnityEngine.SceneManagement;

public class MenuSelectItems : MonoBehaviour
{
    /// <summary>
    /// Category names used to build sprite paths as btn_&lt;name&gt;On or btn_&lt;name&gt;Off; each
    /// second-page name sits five places after the first-page name in the same slot.
    /// </summary>
    private string[] numeButoane = { "Coafuri", "Rochite", "Bluze", "Fuste", "Pantofi", "Posete","Voaluri", "Colanti+Manusi", "Buchete", "Coliere"};
    public Button ChangeMenu;    
    public Button[] MenuButtons;
    public static int SelectedItem;
	public static bool Menu2 = false;

    void Start()
    {
        SelectedItem = 0;
    }

    void Update()
    {
        
    }

    public void SwitchMenus()
    {
        // From the first page, shows the second page with its first category (index 5) selected;
        // otherwise returns to the first page with index 0 selected.
        if (SelectedItem < 5)
        {
            ChangeMenu.gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/butoane/ButoaneDressup/btnCategorii1");

            MenuButtons[0].gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/butoane/ButoaneDressup/btn_" + numeButoane[5] + "On");
            SelectedItem = 5;

            for (int i = 1; i < 5; i++)
            {
                MenuButtons[i].gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/butoane/ButoaneDressup/btn_" + numeButoane[i + 5] + "Off");
            }             
        }
        else
        {
            ChangeMenu.gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/butoane/ButoaneDressup/btnCategorii2");
            MenuButtons[0].gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/butoane/ButoaneDressup/btn_" + numeButoane[0] + "On");
            SelectedItem = 0;

            for (int i = 1; i < 5; i++)
            {
                MenuButtons[i].gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/butoane/ButoaneDressup/btn_" + numeButoane[i] + "Off");
            }
        }
    }

    public void UpdateMenu(int ID)
    {
        if (SelectedItem < 5)
        {
            MenuButtons[SelectedItem].gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/butoane/ButoaneDressup/btn_" + numeButoane[SelectedItem] + "Off");
            SelectedItem = ID;
            MenuButtons[ID].gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/butoane/ButoaneDressup/btn_" + numeButoane[ID] + "On");
        }

        // ID is a slot from 0 to 4; on the second page it is shifted by five, so with SelectedItem
        // 6 and ID 2, slot 1 gets Voaluri Off, SelectedItem becomes 7 and slot 2 shows
        // Colanti+Manusi On.
        if (SelectedItem >= 5)
        {
            ID = ID + 5;
            MenuButtons[SelectedItem - 5].gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/butoane/ButoaneDressup/btn_" + numeButoane[SelectedItem] + "Off");
            SelectedItem = ID;
            MenuButtons[ID - 5].gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/butoane/ButoaneDressup/btn_" + numeButoane[ID] + "On");
        }      
    }
}
