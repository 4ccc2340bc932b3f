/*
 * Handles clicks on a 12-button clothing grid for whichever BFF character is selected. It writes
 * the chosen item id into that character's PersonajInit.BFF entry and into ItemsFromMenus, so the
 * grid can mark what is worn. SelectI toggles an item on or off for the category in
 * MenuSelectItemsBff.SelectedItem, clears clashing garments, restarts a particle effect, then
 * calls RefreshHighlight. SelectItemList swaps the button icons when the category changes and also
 * refreshes the highlight. Button i sends id i + 1, and category 9 splits the grid into six
 * necklaces and six earrings kept in separate columns.
 */
using UnityEngine;
using UnityEngine.UI;

public class SelectMenuItemBff : MonoBehaviour {

    /// <summary>
    /// Particle effects played when an item is put on; several categories reuse another category's
    /// effect, as chosen in SelectI.
    /// </summary>
    public ParticleSystem partPoseta;
    public ParticleSystem partCoafura;
    public ParticleSystem PartBluza;
    public ParticleSystem partFusta;
    public ParticleSystem partPantofi;
    public ParticleSystem partManusi1;
    public ParticleSystem partManusi2;
    public ParticleSystem partRochie;

    /// <summary>
    /// Category whose icons were last loaded; SelectItemList overwrites it from
    /// MenuSelectItemsBff.SelectedItem, so the 0 assigned in Start and Awake does not last.
    /// </summary>
    public static int SelectedMenu = 1;
    /// <summary>
    /// Resource sub-paths per category index 0 to 10; entries 9 (necklaces) and 10 (earrings) are
    /// both loaded for menu 9, and a button number is appended to each.
    /// </summary>
    private static string[] ItemNames = { "Coafura/B-BFF-coafura", "Rochie/B-BFF-rochie", "Bluza/B-BFF-bluza", "Fusta/B-bff-fusta", "Pantofi/B-BFF-pantofi", "Poseta/B-BFF-poseta", "Coronita/B-BFF-coronita", "Colanti/B-BFF-colanti", "Manusi/B-BFF-manusi", "Colier/B-BFF-colier", "Cercei/B-BFF-cercei" };
    /// <summary>
    /// Worn item id per character row and category column, 0 meaning nothing chosen; rows are
    /// PersonajDressupBFF.SelectedBFF, so that value must stay 0 to 3. Column 10 holds earrings
    /// with the raw button id 7 to 12.
    /// </summary>
    public static int[,] ItemsFromMenus = new int[4,11];
    /// <summary>
    /// Reset to 0.5 after every pick in SelectI.
    /// </summary>
    public static float CoolDownItem = 0.5f;
    /// <summary>
    /// Runs after Awake, repeating the icon load and highlight with the category current by then.
    /// </summary>
    private void Start()
    {
        SelectedMenu = 0;
        SelectItemList();
        RefreshHighlight();
    }
    /// <summary>
    /// Loads icons before the first frame; SelectItemList already calls RefreshHighlight itself.
    /// </summary>
    private void Awake()
    {
        SelectedMenu = 0;
        SelectItemList();
    }


    /// <summary>
    /// Applies a button id to the current category of the current BFF: picking the id already worn
    /// takes it off (field and column set to 0), any other id puts it on. The column is written
    /// first and the switch may then zero it for a removal.
    /// </summary>
    public void SelectI(int id)
    {
        // Category 9 shares one grid: ids 1 to 6 are necklaces kept in column 9, ids 7 to 12 are
        // earrings kept in column 10.
        if(MenuSelectItemsBff.SelectedItem==9)
        {
            if (id < 7)
            {
                ItemsFromMenus[PersonajDressupBFF.SelectedBFF, MenuSelectItemsBff.SelectedItem] = id;
            }
            else
            {
                ItemsFromMenus[PersonajDressupBFF.SelectedBFF, MenuSelectItemsBff.SelectedItem + 1] = id;
            }
        }
        else
        {
            ItemsFromMenus[PersonajDressupBFF.SelectedBFF, MenuSelectItemsBff.SelectedItem] = id;
        }
        switch (MenuSelectItemsBff.SelectedItem)
        {
            case 0:

                // Equal id means the same hairstyle was clicked again, so it is removed instead of
                // re-applied.
                if( id == PersonajInit.BFF[PersonajDressupBFF.SelectedBFF].IDCoafura)
                {
                    PersonajInit.BFF[PersonajDressupBFF.SelectedBFF].IDCoafura = 0;
                    ItemsFromMenus[PersonajDressupBFF.SelectedBFF, MenuSelectItemsBff.SelectedItem] = 0;
                }
                else
                {
                    PersonajInit.BFF[PersonajDressupBFF.SelectedBFF].IDCoafura = id;
                    partCoafura.gameObject.SetActive(true);
                    // The object is activated before playing, and Stop then Play restarts emission
                    // even if the effect was still running.
                    partCoafura.Stop();
                    partCoafura.Play();
                }
                
                break;
            case 1:
                if (id == PersonajInit.BFF[PersonajDressupBFF.SelectedBFF].IDRochie)
                {
                    PersonajInit.BFF[PersonajDressupBFF.SelectedBFF].IDRochie = 0;
                    ItemsFromMenus[PersonajDressupBFF.SelectedBFF, MenuSelectItemsBff.SelectedItem] = 0;
                }
                else
                {
                    PersonajInit.BFF[PersonajDressupBFF.SelectedBFF].IDRochie = id;
                    partRochie.gameObject.SetActive(true);
                    partRochie.Stop();
                    partRochie.Play();
                    //Daca pun rochie scot bluza si fusta
                    if(PersonajInit.BFF[PersonajDressupBFF.SelectedBFF].IDBluza != 0 ||PersonajInit.BFF[PersonajDressupBFF.SelectedBFF].IDFusta!=0)
                    {
                        PersonajInit.BFF[PersonajDressupBFF.SelectedBFF].IDBluza = 0;
                        PersonajInit.BFF[PersonajDressupBFF.SelectedBFF].IDFusta = 0;
                        // Columns 2 and 3 are the blouse and skirt categories; zeroing them
                        // removes their highlight when those menus are shown again.
                        ItemsFromMenus[PersonajDressupBFF.SelectedBFF, 2] = 0;
                        ItemsFromMenus[PersonajDressupBFF.SelectedBFF, 3] = 0;
                    }
                }
                break;
            case 2:
                if (id == PersonajInit.BFF[PersonajDressupBFF.SelectedBFF].IDBluza)
                {
                    PersonajInit.BFF[PersonajDressupBFF.SelectedBFF].IDBluza = 0;
                    ItemsFromMenus[PersonajDressupBFF.SelectedBFF, MenuSelectItemsBff.SelectedItem] = 0;
                }
                else
                {
                    PersonajInit.BFF[PersonajDressupBFF.SelectedBFF].IDBluza = id;
                    PartBluza.gameObject.SetActive(true);
                    PartBluza.Stop();
                    PartBluza.Play();
                    //Daca pun bluza scot rochie
                    if (PersonajInit.BFF[PersonajDressupBFF.SelectedBFF].IDRochie != 0)
                    {
                        PersonajInit.BFF[PersonajDressupBFF.SelectedBFF].IDRochie = 0;
                        // Column 1 is the dress category.
                        ItemsFromMenus[PersonajDressupBFF.SelectedBFF, 1] = 0;
                    }
                }
                break;
            case 3:
                if (id == PersonajInit.BFF[PersonajDressupBFF.SelectedBFF].IDFusta)
                {
                    PersonajInit.BFF[PersonajDressupBFF.SelectedBFF].IDFusta = 0;
                    ItemsFromMenus[PersonajDressupBFF.SelectedBFF, MenuSelectItemsBff.SelectedItem] = 0;
                }
                else
                {
                    PersonajInit.BFF[PersonajDressupBFF.SelectedBFF].IDFusta = id;
                    partFusta.gameObject.SetActive(true);
                    partFusta.Stop();
                    partFusta.Play();
                    //Daca pun fusta scot rochie
                    if (PersonajInit.BFF[PersonajDressupBFF.SelectedBFF].IDRochie != 0)
                    {
                        PersonajInit.BFF[PersonajDressupBFF.SelectedBFF].IDRochie = 0;
                        ItemsFromMenus[PersonajDressupBFF.SelectedBFF, 1] = 0;
                    }
                }
                break;
            case 4:
                if (id == PersonajInit.BFF[PersonajDressupBFF.SelectedBFF].IDPantofi)
                {
                    PersonajInit.BFF[PersonajDressupBFF.SelectedBFF].IDPantofi = 0;
                    ItemsFromMenus[PersonajDressupBFF.SelectedBFF, MenuSelectItemsBff.SelectedItem] = 0;
                }
                else
                {
                    PersonajInit.BFF[PersonajDressupBFF.SelectedBFF].IDPantofi = id;
                    partPantofi.gameObject.SetActive(true);
                    partPantofi.Stop();
                    partPantofi.Play();
                }
                
                break;
            case 5:
                if (id == PersonajInit.BFF[PersonajDressupBFF.SelectedBFF].IDPoseta)
                {
                    PersonajInit.BFF[PersonajDressupBFF.SelectedBFF].IDPoseta = 0;
                    ItemsFromMenus[PersonajDressupBFF.SelectedBFF, MenuSelectItemsBff.SelectedItem] = 0;
                }
                else
                {
                    PersonajInit.BFF[PersonajDressupBFF.SelectedBFF].IDPoseta = id;
                    partPoseta.gameObject.SetActive(true);
                    partPoseta.Stop();
                    partPoseta.Play();
                }
                break;

            case 6:
                if (id == PersonajInit.BFF[PersonajDressupBFF.SelectedBFF].IDCoronita)
                {
                    PersonajInit.BFF[PersonajDressupBFF.SelectedBFF].IDCoronita = 0;
                    ItemsFromMenus[PersonajDressupBFF.SelectedBFF, MenuSelectItemsBff.SelectedItem] = 0;
                }
                else
                {
                    PersonajInit.BFF[PersonajDressupBFF.SelectedBFF].IDCoronita = id;
                    // The tiara reuses the hairstyle effect.
                    partCoafura.gameObject.SetActive(true);
                    partCoafura.Stop();
                    partCoafura.Play();
                }
                break;
            case 7:
                if (id == PersonajInit.BFF[PersonajDressupBFF.SelectedBFF].IDColanti)
                {
                    PersonajInit.BFF[PersonajDressupBFF.SelectedBFF].IDColanti = 0;
                    ItemsFromMenus[PersonajDressupBFF.SelectedBFF, MenuSelectItemsBff.SelectedItem] = 0;
                }
                else
                {
                    PersonajInit.BFF[PersonajDressupBFF.SelectedBFF].IDColanti = id;
                    // Leggings reuse the shoe effect.
                    partPantofi.gameObject.SetActive(true);
                    partPantofi.Stop();
                    partPantofi.Play();
                }
                break;

            case 8:
                if (id == PersonajInit.BFF[PersonajDressupBFF.SelectedBFF].IDManusi)
                {
                    PersonajInit.BFF[PersonajDressupBFF.SelectedBFF].IDManusi = 0;
                    ItemsFromMenus[PersonajDressupBFF.SelectedBFF, MenuSelectItemsBff.SelectedItem] = 0;
                }
                else
                {
                    PersonajInit.BFF[PersonajDressupBFF.SelectedBFF].IDManusi = id;
                    // Gloves start both glove effects.
                    partManusi1.gameObject.SetActive(true);
                    partManusi2.gameObject.SetActive(true);
                    partManusi1.Stop();
                    partManusi1.Play();
                    partManusi2.Stop();
                    partManusi2.Play();
                }
                
                break;
            case 9:
                if(id<7)
                {
                    if (id == PersonajInit.BFF[PersonajDressupBFF.SelectedBFF].IDColier)
                    {
                        PersonajInit.BFF[PersonajDressupBFF.SelectedBFF].IDColier = 0;
                        ItemsFromMenus[PersonajDressupBFF.SelectedBFF, MenuSelectItemsBff.SelectedItem] = 0;
                    }
                    else
                    {
                        PersonajInit.BFF[PersonajDressupBFF.SelectedBFF].IDColier = id;
                        // Necklaces reuse the blouse effect.
                        PartBluza.gameObject.SetActive(true);
                        PartBluza.Stop();
                        PartBluza.Play();
                    }
                }
                else
                {
                    // Earring ids arrive as 7 to 12 and are kept on the character as 1 to 6:
                    // button index 8 sends id 9, giving IDCercei 3 while column 10 keeps 9.
                    if (id-6 == PersonajInit.BFF[PersonajDressupBFF.SelectedBFF].IDCercei)
                    {
                        PersonajInit.BFF[PersonajDressupBFF.SelectedBFF].IDCercei = 0;
                        ItemsFromMenus[PersonajDressupBFF.SelectedBFF, MenuSelectItemsBff.SelectedItem+1] = 0;
                    }
                    else
                    {
                        PersonajInit.BFF[PersonajDressupBFF.SelectedBFF].IDCercei = id-6;
                        // Earrings reuse the hairstyle effect.
                        partCoafura.gameObject.SetActive(true);
                        partCoafura.Stop();
                        partCoafura.Play();
                    }
                }
                break;
        }
        // The highlight then reflects the updated columns, including any cleared by a removal or
        // by the dress rule.
        RefreshHighlight();
        CoolDownItem = 0.5f;
    }

    /// <summary>
    /// Loads the 12 icons for the current menu. For menu 0, the first button gets "Sprites/butoane
    /// elemente/BFF/Coafura/B-BFF-coafura1".
    /// </summary>
    public void SelectItemList()
    {
        // Menus 0 to 8 index ItemNames directly; menu 9 loads two name groups.
        SelectedMenu = MenuSelectItemsBff.SelectedItem;
        if (SelectedMenu != 9)
        {
            // Child i is button i: its child 1 holds the icon image, its child 0 the highlight
            // image toggled by RefreshHighlight.
            for (int i = 0; i < 12; i++)
            {
                gameObject.transform.GetChild(i).transform.GetChild(1).gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/butoane elemente/BFF/" + ItemNames[SelectedMenu] + (i + 1));
            }

        }
        else
        {

            for (int i = 0; i < 6; i++)
            {
                gameObject.transform.GetChild(i).transform.GetChild(1).gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/butoane elemente/BFF/" + ItemNames[9] + (i + 1));
            }
            for (int i = 6; i < 12; i++)
            {
                // i - 5 numbers the earring icons 1 to 6 for buttons 6 to 11, so button 6 loads
                // ItemNames[10] followed by 1.
                gameObject.transform.GetChild(i).transform.GetChild(1).gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/butoane elemente/BFF/" + ItemNames[10] + (i-5));
            }
        }
        RefreshHighlight();
    }

    /// <summary>
    /// Shows child 0 of each button only when its id (index + 1) matches the stored id, so a stored
    /// 0 matches no button. In menu 9 both columns 9 and 10 count, so a necklace and an earring can
    /// be marked together: column 9 = 2 and column 10 = 9 mark buttons 1 and 8.
    /// </summary>
    public void RefreshHighlight()
    {
        for (int i = 0; i < 12; i++)
        {
            if (MenuSelectItemsBff.SelectedItem == 9)
            {
                if (i + 1 == ItemsFromMenus[PersonajDressupBFF.SelectedBFF, MenuSelectItemsBff.SelectedItem]
                     || i + 1 == ItemsFromMenus[PersonajDressupBFF.SelectedBFF, MenuSelectItemsBff.SelectedItem+1])
                {
                    gameObject.transform.GetChild(i).transform.GetChild(0).gameObject.GetComponent<Image>().enabled = true;
                }
                else
                {
                    gameObject.transform.GetChild(i).transform.GetChild(0).gameObject.GetComponent<Image>().enabled = false;
                }
            }
            else
            {
                if (i + 1 == ItemsFromMenus[PersonajDressupBFF.SelectedBFF, MenuSelectItemsBff.SelectedItem])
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
}
