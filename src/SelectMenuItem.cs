/*
 * Drives a 12-button item grid for the dress-up menu. SelectItemList loads the button icons for
 * the category held in MenuSelectItems.SelectedItem, SelectI toggles the clicked item into
 * PersonajInit.MainCharacter and replays a particle effect, and RefreshHighlight lights the marker
 * of the button matching the stored choice. The static ItemsFromMenus keeps the chosen button per
 * category, so highlights return when a menu is shown again. Categories 6 and 7 split the grid
 * into two halves of six, each for a different item type.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms;

/// <summary>
/// Expects this object's first 12 children to be grid buttons, each with a highlight Image at child
/// 0 and an icon Image at child 1; fewer children make GetChild throw.
/// </summary>
public class SelectMenuItem : MonoBehaviour
{
    /// <summary>
    /// Copied from MenuSelectItems.SelectedItem by SelectItemList, where it chooses the ItemNames
    /// row.
    /// </summary>
    public static int SelectedMenu = 1;

    /// <summary>
    /// One row per category, in the order of SelectI's cases. Column 0 is the icon path prefix
    /// under "Sprites/butoane elemente/Pers/" for all 12 buttons, or for buttons 1 to 6 in
    /// categories 6 and 7, where column 1 names the type shown on buttons 7 to 12. Column 1 is read
    /// only for those two rows.
    /// </summary>
    private static string[,] ItemNames = new string [,]{
        { "Coafura/B-pers1-coafura", "" },       //0
        { "Rochita/B-pers1-rochita" , ""},       //1
        { "Bluza/B-pers1_bluza" , ""},           //2
        { "Fusta/B-pers1-fusta" , ""},           //3
        { "Pantofi/B-pers1-pantofi" , ""},       //4
        { "Poseta/B-pers1-poseta" , ""},         //5
        { "Voal/B-voal", "Coronita/B-pers1-coronita" },  //6
        { "Colanti/B-pers1-colanti", "Manusi/B-pers1-manusi" } , //7
        { "Buchet/B-buchet", "" },               //8
        { "Colier/B-pers1-colier", "" }          //9
    };
    
    //0- elem selectat  1- coronita / manusi
    public static int [ , ] ItemsFromMenus = new int[,]{
        { 0, 0},       //0
        { 0, 0},       //1
        { 0, 0},       //2
        { 0, 0},       //3
        { 0, 0},       //4
        { 0, 0},         //5
        { 0, 0},  //6
        { 0, 0} , //7
        { 0, 0},               //8
        { 0, 0}          //9
    };


    /// <summary>
    /// Each start resets the category to 0, the coafura row, then fills and highlights the grid for
    /// it; SelectItemList at once replaces SelectedMenu with that 0.
    /// </summary>
    void Start()
    {
       
        MenuSelectItems.SelectedItem = 0;
        SelectedMenu = 1;
        SelectItemList();
        RefreshHighlight();
    }

    public ParticleSystem partPoseta;
    public ParticleSystem partCoafura;
    public ParticleSystem PartBluza;
    public ParticleSystem partFusta;
    public ParticleSystem partPantofi;
    public ParticleSystem partManusi1;
    public ParticleSystem partManusi2;
    public ParticleSystem partRochie;
    /// <summary>
    /// Static, so one value is shared by all instances; SelectI sets it back to 0.5 after every
    /// selection.
    /// </summary>
    public static float CoolDownItem = 0.5f;
    /// <summary>
    /// The id is the 1-based button number. Clicking the item already worn clears it to 0 in both
    /// the character and ItemsFromMenus; any other click stores it and replays that category's
    /// effect. Example: in category 4, button 3 sets IDPantofi and ItemsFromMenus[4,0] to 3 and
    /// replays partPantofi, and button 3 again sets both to 0 with no effect.
    /// </summary>
    public void SelectI(int id)
    {
        // A SelectedItem outside 0 to 9 matches no case, and RefreshHighlight then indexes past
        // the 10 rows of ItemsFromMenus and throws.
        switch (MenuSelectItems.SelectedItem)
        {
            case 0: //coafura
                if (id == PersonajInit.MainCharacter.IDCoafura)
                {
                    PersonajInit.MainCharacter.IDCoafura = 0;
                    ItemsFromMenus[MenuSelectItems.SelectedItem,0] = 0;
                }
                else
                {
                    PersonajInit.MainCharacter.IDCoafura = id;
                    ItemsFromMenus[MenuSelectItems.SelectedItem, 0] = id;
                    // The GameObject is activated first because a particle system on an inactive
                    // object does not play; Stop then Play restarts the burst from the beginning
                    // even if the last one is still running.
                    partCoafura.gameObject.SetActive(true);
                    partCoafura.Stop();
                    partCoafura.Play();
                }
                break;

            case 1: //rochie
                if (id == PersonajInit.MainCharacter.IDRochie)
                {
                    PersonajInit.MainCharacter.IDRochie = 0;
                    ItemsFromMenus[MenuSelectItems.SelectedItem, 0] = 0;
                }
                else
                {
                    PersonajInit.MainCharacter.IDRochie = id;
                    ItemsFromMenus[MenuSelectItems.SelectedItem, 0] = id;
                    partRochie.gameObject.SetActive(true);
                    partRochie.Stop();
                    partRochie.Play();
                }
                break;

            case 2: //bluza
                if (id == PersonajInit.MainCharacter.IDBluza)
                {
                    PersonajInit.MainCharacter.IDBluza = 0;
                    ItemsFromMenus[MenuSelectItems.SelectedItem, 0] = 0;
                }
                else
                {
                    PersonajInit.MainCharacter.IDBluza = id;
                    ItemsFromMenus[MenuSelectItems.SelectedItem, 0] = id;
                    PartBluza.gameObject.SetActive(true);
                    PartBluza.Stop();
                    PartBluza.Play();
                }
                break;

            case 3: //fusta
                if (id == PersonajInit.MainCharacter.IDFusta)
                {
                    PersonajInit.MainCharacter.IDFusta = 0;
                    ItemsFromMenus[MenuSelectItems.SelectedItem, 0] = 0;
                }
                else
                {
                    PersonajInit.MainCharacter.IDFusta = id;
                    ItemsFromMenus[MenuSelectItems.SelectedItem, 0] = id;
                    partFusta.gameObject.SetActive(true);
                    partFusta.Stop();
                    partFusta.Play();
                }
                break;

            case 4: //pantofi
                if (id == PersonajInit.MainCharacter.IDPantofi)
                {
                    PersonajInit.MainCharacter.IDPantofi = 0;
                    ItemsFromMenus[MenuSelectItems.SelectedItem, 0] = 0;
                }
                else
                {
                    PersonajInit.MainCharacter.IDPantofi = id;
                    ItemsFromMenus[MenuSelectItems.SelectedItem, 0] = id;
                    partPantofi.gameObject.SetActive(true);
                    partPantofi.Stop();
                    partPantofi.Play();
                }
                break;

            case 5: //poseta
                if (id == PersonajInit.MainCharacter.IDPoseta)
                {
                    PersonajInit.MainCharacter.IDPoseta = 0;
                    ItemsFromMenus[MenuSelectItems.SelectedItem, 0] = 0;
                }
                else
                {
                    PersonajInit.MainCharacter.IDPoseta = id;
                    ItemsFromMenus[MenuSelectItems.SelectedItem, 0] = id;
                    partPoseta.gameObject.SetActive(true);
                    partPoseta.Stop();
                    partPoseta.Play();
                }
                break;
            case 6: //voal si coronita
                // Buttons 1 to 6 are veils and buttons 7 to 12 crowns, matching the two halves
                // SelectItemList fills for this category.
                if (id <= 6) //voal
                {
                    if (id == PersonajInit.MainCharacter.IDVoal)
                    {
                        PersonajInit.MainCharacter.IDVoal = 0;
                        ItemsFromMenus[MenuSelectItems.SelectedItem, 0] = 0;
                    }
                    else
                    {
                        PersonajInit.MainCharacter.IDVoal = id;
                        ItemsFromMenus[MenuSelectItems.SelectedItem, 0] = id;
                        partCoafura.gameObject.SetActive(true);
                        partCoafura.Stop();
                        partCoafura.Play();
                    }
                }
                else //coronita
                {
                    // IDCoronita holds the crown number 1 to 6, so the button number is shifted
                    // down by 6 before comparing.
                    if (id - 6 == PersonajInit.MainCharacter.IDCoronita)
                    {
                        PersonajInit.MainCharacter.IDCoronita = 0;
                        ItemsFromMenus[MenuSelectItems.SelectedItem, 1] = 0;
                    }
                    else
                    {
                        PersonajInit.MainCharacter.IDCoronita = id-6;
                        // The raw button number, not id-6, is stored so RefreshHighlight can
                        // compare it with i+1 directly: button 9 gives IDCoronita 3 and
                        // ItemsFromMenus[6,1] 9, lighting grid child 8, whose icon SelectItemList
                        // loaded as crown 3.
                        ItemsFromMenus[MenuSelectItems.SelectedItem, 1] = id;
                        partCoafura.gameObject.SetActive(true);
                        partCoafura.Stop();
                        partCoafura.Play();
                    }
                }
                break;

            case 7: //colanti
                // Same split as category 6, with colanti on buttons 1 to 6 and manusi on 7 to 12.
                if (id <= 6)
                {
                    if (id == PersonajInit.MainCharacter.IDColanti)
                    {
                        PersonajInit.MainCharacter.IDColanti = 0;
                        ItemsFromMenus[MenuSelectItems.SelectedItem, 0] = 0;
                    }
                    else
                    {
                        PersonajInit.MainCharacter.IDColanti = id;
                        ItemsFromMenus[MenuSelectItems.SelectedItem, 0] = id;
                        partPantofi.gameObject.SetActive(true);
                        partPantofi.Stop();
                        partPantofi.Play();
                    }
                }
                else //manusi
                {
                    if (id - 6 == PersonajInit.MainCharacter.IDManusi)
                    {
                        PersonajInit.MainCharacter.IDManusi = 0;
                        ItemsFromMenus[MenuSelectItems.SelectedItem, 1] = 0;
                    }
                    else
                    {
                        PersonajInit.MainCharacter.IDManusi = id-6;
                        ItemsFromMenus[MenuSelectItems.SelectedItem, 1] = id;
                        partManusi1.gameObject.SetActive(true);
                        partManusi2.gameObject.SetActive(true);
                        partManusi1.Stop();
                        partManusi1.Play();
                        partManusi2.Stop();
                        partManusi2.Play();
                    }
                }
                break;

            case 8: //buchet
                if (id == PersonajInit.MainCharacter.IDbuchet)
                {
                    PersonajInit.MainCharacter.IDbuchet = 0;
                    ItemsFromMenus[MenuSelectItems.SelectedItem, 0] = 0;
                }
                else
                {
                    PersonajInit.MainCharacter.IDbuchet = id;
                    ItemsFromMenus[MenuSelectItems.SelectedItem, 0] = id;
                    // The bouquet reuses partManusi1, and the necklace below reuses PartBluza.
                    partManusi1.gameObject.SetActive(true);
                    partManusi1.Stop();
                    partManusi1.Play();
                }
                break;

            case 9: //colier
                if (id == PersonajInit.MainCharacter.IDColier)
                {
                    PersonajInit.MainCharacter.IDColier = 0;
                    ItemsFromMenus[MenuSelectItems.SelectedItem, 0] = 0;
                }
                else
                {
                    PersonajInit.MainCharacter.IDColier = id;
                    ItemsFromMenus[MenuSelectItems.SelectedItem, 0] = id;
                    PartBluza.gameObject.SetActive(true);
                    PartBluza.Stop();
                    PartBluza.Play();
                }
                break;
        }
       
        // Runs after every branch so the marker moves to the new button, or goes off when a
        // repeated click cleared the choice.
        RefreshHighlight();
        CoolDownItem = 0.5f;
    }

    /// <summary>
    /// Highlights are not stored on the buttons, so RefreshHighlight runs at the end to match the
    /// markers to ItemsFromMenus for the new category.
    /// </summary>
    public void SelectItemList()
    {
        SelectedMenu = MenuSelectItems.SelectedItem;
        
        if (SelectedMenu != 6 && SelectedMenu != 7)
        {
            for (int i = 0; i < 12; i++)
            {
                // For category 1, child 0 gets "Sprites/butoane
                // elemente/Pers/Rochita/B-pers1-rochita1" and child 11 gets "rochita12"; when no
                // sprite has that name, Resources.Load returns null and the icon is blank.
                gameObject.transform.GetChild(i).transform.GetChild(1).gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/butoane elemente/Pers/" + ItemNames[SelectedMenu, 0] + (i + 1));
            }
        }
        else
        {
            for (int i = 0; i < 6; i++)
            {
                gameObject.transform.GetChild(i).transform.GetChild(1).gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/butoane elemente/Pers/" + ItemNames[SelectedMenu, 0] + (i + 1));
            }
            for (int i = 6; i < 12; i++)
            {
                // i-5 numbers the right half from 1 again: in category 6, child 6 gets
                // "Coronita/B-pers1-coronita1" and child 11 gets "coronita6".
                gameObject.transform.GetChild(i).transform.GetChild(1).gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/butoane elemente/Pers/" + ItemNames[SelectedMenu, 1] + (i - 5));
            }
        }
        RefreshHighlight();
    }

    /// <summary>
    /// Turns on the marker Image of each button whose number i+1 equals a stored choice for the
    /// current category, and turns every other marker off.
    /// </summary>
    public void RefreshHighlight()
    {
        for (int i = 0; i < 12; i++)
        {
            if(MenuSelectItems.SelectedItem == 6 || MenuSelectItems.SelectedItem == 7)
            {
                // Column 0 holds 1 to 6 and column 1 holds 7 to 12 here, so each half shows at
                // most one marker: [6,0] 2 and [6,1] 9 light children 1 and 8.
                if (i + 1 == ItemsFromMenus[MenuSelectItems.SelectedItem, 0] || i + 1 == ItemsFromMenus[MenuSelectItems.SelectedItem, 1])
                    gameObject.transform.GetChild(i).transform.GetChild(0).gameObject.GetComponent<Image>().enabled = true;
                else
                    gameObject.transform.GetChild(i).transform.GetChild(0).gameObject.GetComponent<Image>().enabled = false;

            }
            else
            {
                // A stored 0 never equals i+1, which starts at 1, so a cleared category shows no
                // marker.
                if (i + 1 == ItemsFromMenus[MenuSelectItems.SelectedItem, 0])
                    gameObject.transform.GetChild(i).transform.GetChild(0).gameObject.GetComponent<Image>().enabled = true;
                else
                    gameObject.transform.GetChild(i).transform.GetChild(0).gameObject.GetComponent<Image>().enabled = false;
            }
        }

    }
}
