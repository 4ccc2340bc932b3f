/*
 * Runs the same two-page category menu as MenuSelectItems, with its own category names and its own
 * static SelectedItem, and logs the selection after each UpdateMenu.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems; 
using UnityEngine.SceneManagement;
using UnityEngine.Events;

public class MenuSelectItemsBff : MonoBehaviour
{
    /// <summary>
    /// Indexes 0 to 4 are first-page categories and 5 to 9 second-page ones; each name builds
    /// btn_&lt;name&gt;On or btn_&lt;name&gt;Off under Sprites/butoane/ButoaneDressup.
    /// </summary>
    private string[] numeButoane = { "Coafuri", "Rochite", "Bluze", "Fuste", "Pantofi", "Posete", "Coronite", "Colanti", "Manusi", "Cercei" };
    public Button ChangeMenu;
    public Button[] MenuButtons;
    public static int SelectedItem;
	public static bool Menu2 = false;

    void Start()
    {
       
        SelectedItem = 0;
    }


    /// <summary>
    /// Awake and Start both reset SelectedItem to 0; because the field is static, the reset also
    /// applies to every other reader of MenuSelectItemsBff.SelectedItem when a new instance loads.
    /// </summary>
    void Awake()
    {
        SelectedItem = 0;
    }

    void Update()
    {

	}

    public void SwitchMenus()
    {
		// On the first page, switching selects index 5 (Posete) in slot 0 and sets slots 1 to 4 to
		// Off; on the second page it goes back to index 0 (Coafuri).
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

		// On the second page the slot number is shifted by five, so SelectedItem 5 and ID 3 turn
		// slot 0 (Posete) Off and light slot 3 with Manusi, index 8.
		if (SelectedItem >= 5)
		{
			ID = ID + 5;
			MenuButtons[SelectedItem - 5].gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/butoane/ButoaneDressup/btn_" + numeButoane[SelectedItem] + "Off");
			SelectedItem = ID;
			MenuButtons[ID - 5].gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/butoane/ButoaneDressup/btn_" + numeButoane[ID] + "On");
		}

        Debug.Log(SelectedItem);
    }
}
