/*
 * Main-character counterpart of the BFF item grid: a click on button i sends id i + 1 to SelectI,
 * which toggles that item on PersonajInit.MainCharacter for the category in
 * MenuSelectItems.SelectedItem and records it in ItemsFromMenus. SelectItemList reloads the 12
 * button icons from Resources when the category changes, and RefreshHighlight marks the button of
 * the worn item. There are no particle effects, no rule between a dress and a blouse or skirt, and
 * only one character, so the record is one slot per category.
 */
using UnityEngine;
using UnityEngine.UI;

public class SelectMenuItems : MonoBehaviour
{
    /// <summary>
    /// Category of the icons last loaded; SelectItemList replaces the 0 assigned in Start.
    /// </summary>
    public static int SelectedMenu = 1;
    /// <summary>
    /// Resource sub-paths for categories 0 to 10 under Sprites/butoane elemente/Pers/; menu 9 uses
    /// entries 9 and 10 together.
    /// </summary>
    private static string[] ItemNames = { "Coafura/B-pers1-coafura", "Rochie/B-pers1-rochie", "Bluza/B-pers1-bluza", "Fusta/B-pers1-fusta", "Pantofi/B-pers1-pantofi", "Poseta/B-pers1-poseta", "Coronita/B-pers1-coronita", "Colanti/B-pers1-colanti", "Manusi/B-pers1-manusi",  "Colier/B-pers1-colier", "Cercei/B-pers1-cercei" };
    /// <summary>
    /// Last chosen id per category, 0 for none, read by RefreshHighlight.
    /// </summary>
    public static int[] ItemsFromMenus = new int[11];
    public static float CoolDownItem = 0.5f;
    private void Start()
    {
        SelectedMenu = 0;
        SelectItemList();
        RefreshHighlight();
    }

    /// <summary>
    /// The id is recorded first, then the switch compares it with the character's current value:
    /// equal means the item is taken off, and both the character field and the slot go to 0.
    /// Example: hair 3 worn and id 3 clicked gives IDCoafura 0 and no hair button highlighted.
    /// </summary>
    public void SelectI(int id)
    {
        // In menu 9 both necklaces and earrings write slot 9, so only the one picked last is
        // highlighted.
        ItemsFromMenus[MenuSelectItems.SelectedItem] = id;
        switch (MenuSelectItems.SelectedItem)
        {
            case 0: //Items for hair
            
                if (id == PersonajInit.MainCharacter.IDCoafura)
                {
                    PersonajInit.MainCharacter.IDCoafura = 0;
                    ItemsFromMenus[MenuSelectItems.SelectedItem] = 0;
                }
                else
                {
                    PersonajInit.MainCharacter.IDCoafura = id;
                }
                
                break;
            case 1: //Items for dress
                if (id == PersonajInit.MainCharacter.IDRochie)
                {
                    PersonajInit.MainCharacter.IDRochie = 0;
                    ItemsFromMenus[MenuSelectItems.SelectedItem] = 0;
                }
                else
                {
                    PersonajInit.MainCharacter.IDRochie = id;
                }
                break;
            case 2: //Items for Shirt
                if (id == PersonajInit.MainCharacter.IDBluza)
                {
                    PersonajInit.MainCharacter.IDBluza = 0;
                    ItemsFromMenus[MenuSelectItems.SelectedItem] = 0;
                }
                else
                {
                    PersonajInit.MainCharacter.IDBluza = id;
                }
                break;
            case 3: //Items for Skirt
                if (id == PersonajInit.MainCharacter.IDFusta)
                {
                    PersonajInit.MainCharacter.IDFusta = 0;
                    ItemsFromMenus[MenuSelectItems.SelectedItem] = 0;
                }
                else
                {
                    PersonajInit.MainCharacter.IDFusta = id;
                }
                break;
            case 4: //Items for Shoes
                if (id == PersonajInit.MainCharacter.IDPantofi)
                {
                    PersonajInit.MainCharacter.IDPantofi = 0;
                    ItemsFromMenus[MenuSelectItems.SelectedItem] = 0;
                }
                else
                {
                    PersonajInit.MainCharacter.IDPantofi = id;
                }
                break;
            case 5: //Items for Purse
                if (id == PersonajInit.MainCharacter.IDPoseta)
                {
                    PersonajInit.MainCharacter.IDPoseta = 0;
                    ItemsFromMenus[MenuSelectItems.SelectedItem] = 0;
                }
                else
                {
                    PersonajInit.MainCharacter.IDPoseta = id;
                }
                break;

            case 6: //Items for Tiara
                if (id == PersonajInit.MainCharacter.IDCoronita)
                {
                    PersonajInit.MainCharacter.IDCoronita = 0;
                    ItemsFromMenus[MenuSelectItems.SelectedItem] = 0;
                }
                else
                {
                    PersonajInit.MainCharacter.IDCoronita = id;
                }
                break;
            case 7: //Items for leggins
                if (id == PersonajInit.MainCharacter.IDColanti)
                {
                    PersonajInit.MainCharacter.IDColanti = 0;
                    ItemsFromMenus[MenuSelectItems.SelectedItem] = 0;
                }
                else
                {
                    PersonajInit.MainCharacter.IDColanti = id;
                }
                break;

            case 8:  //Items for hand items
                if (id == PersonajInit.MainCharacter.IDManusi)
                {
                    PersonajInit.MainCharacter.IDManusi = 0;
                    ItemsFromMenus[MenuSelectItems.SelectedItem] = 0;
                }
                else
                {
                    PersonajInit.MainCharacter.IDManusi = id;
                }
                break;
            case 9:  //Items for Necklace/earings
                if (id <7) //Colier
                {
                    if (id == PersonajInit.MainCharacter.IDColier)
                    {
                        PersonajInit.MainCharacter.IDColier = 0;
                        ItemsFromMenus[MenuSelectItems.SelectedItem] = 0;
                    }
                    else
                    {
                        PersonajInit.MainCharacter.IDColier = id;
                    }
                }
                else
                {
                    if (id-6 == PersonajInit.MainCharacter.IDCercei) //Cercei
                    {
                        PersonajInit.MainCharacter.IDCercei = 0;
                        ItemsFromMenus[MenuSelectItems.SelectedItem] = 0;
                    }
                    else
                    {
                        // Earring buttons send 7 to 12 and the character keeps 1 to 6, so button
                        // index 10 (id 11) sets IDCercei to 5.
                        PersonajInit.MainCharacter.IDCercei = id-6;
                    }
                }
                break;
        }
        // Refreshing after the switch lets a removal clear the mark.
        RefreshHighlight();
        // Reset to 0.5 after every pick.
        CoolDownItem = 0.5f;
    }
    
    /// <summary>
    /// Loads the 12 icons for the current menu. For menu 4, button 0 gets "Sprites/butoane
    /// elemente/Pers/Pantofi/B-pers1-pantofi1".
    /// </summary>
    public void SelectItemList()
    {
        // Menus 0 to 8 map straight to ItemNames; menu 9 fills six necklace icons, then six
        // earring icons.
        SelectedMenu = MenuSelectItems.SelectedItem;
        if (SelectedMenu != 9)
        {
            for (int i = 0; i < 12; i++)
            {
                // Button child 1 is the icon image; child 0 is the highlight toggled by
                // RefreshHighlight.
                gameObject.transform.GetChild(i).transform.GetChild(1).gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/butoane elemente/Pers/"+ ItemNames[SelectedMenu] + (i + 1)); 
            }
            
        }
        else
        {

            for(int i = 0; i < 6; i++)
            {
                gameObject.transform.GetChild(i).transform.GetChild(1).gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/butoane elemente/Pers/"+ ItemNames[9] + (i + 1)); 
            }
            for (int i = 6; i < 12; i++)
            {
                // i - 5 restarts the numbering at 1 for the earring half, buttons 6 to 11.
                gameObject.transform.GetChild(i).transform.GetChild(1).gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/butoane elemente/Pers/"+ ItemNames[10]+ (i-5)); 
            }
        }
        RefreshHighlight();
    }

    /// <summary>
    /// Enables child 0 only on the button whose index + 1 equals the stored id; a stored 0 leaves
    /// every highlight off.
    /// </summary>
    public void RefreshHighlight()
    {
        for(int i=0;i<12; i++)
        {
            if(i+1==ItemsFromMenus[MenuSelectItems.SelectedItem])
            {
                gameObject.transform.GetChild(i).transform.GetChild(0).gameObject.GetComponent<Image>().enabled = true;
            }
            else
            {
                gameObject.transform.GetChild(i).transform.GetChild(0).gameObject.GetComponent<Image>().enabled = false;
            }
        }
    }
}
