/*
 * Sets the sprites of a character picture built from UI Image layers under this object, using each
 * chosen item number read from PersonajInit.MainCharacter. LoadMakeup handles the makeup layers
 * held under child 1, and each Select method handles one clothing or accessory layer found by a
 * fixed child index. The methods only read the character's ids and keep no state of their own, so
 * the picture changes only when one of them is called after an id changes. Sprites are fetched
 * with Resources.Load by folder and file name, with the item number appended as text.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The child indexes used below fix the layout: 1 makeup group, 2 colanti, 3 pantofi, 4 fusta, 5
/// bluza, 6 rochie, 7 colier, 8 coafura, 10 manusi, 11 poseta, 12 cercei, 13 coronita. Under a UI
/// canvas later siblings draw over earlier ones, so reordering the children changes both which
/// layer a method edits and how the outfit stacks.
/// </summary>
public class PersonajPrincipal: MonoBehaviour
{
    /// <summary>
    /// Start does nothing, so until a method runs the layers keep the sprites and active states set
    /// in the scene.
    /// </summary>
    void Start()
    {
    }

    /// <summary>
    /// Child 1's children 0 to 7 are, in order, ruj, blush, fard, gene, gloss, ochi, sprancene and
    /// tus, and GetChild throws if child 1 has fewer than eight children. Chosen sprites use the
    /// "Emic-" prefix and fallbacks the "mic-" prefix, so IDMRuj 2 loads "Emic-ruj2" and IDMRuj 0
    /// loads "mic-ruj0".
    /// </summary>
    public void LoadMakeup()
    {
        // Lipstick, lashes, eyes and brows fall back to a "0" sprite when unset, while blush,
        // fard, gloss and tus are hidden instead, and shown again once chosen.
        if (PersonajInit.MainCharacter.IDMRuj != 0)
            gameObject.transform.GetChild(1).gameObject.transform.GetChild(0).gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/dressup/Makeup/Emic-ruj" + PersonajInit.MainCharacter.IDMRuj);
        else
            gameObject.transform.GetChild(1).gameObject.transform.GetChild(0).gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/dressup/Makeup/mic-ruj0");


        if (PersonajInit.MainCharacter.IDMBlush != 0)
        {
            gameObject.transform.GetChild(1).gameObject.transform.GetChild(1).gameObject.SetActive(true);
            // Example: IDMBlush 3 activates child 1/1 and loads
            // "Sprites/dressup/Makeup/Emic-blush3"; if no sprite has that name, Resources.Load
            // returns null and the active layer is left with no sprite.
            gameObject.transform.GetChild(1).gameObject.transform.GetChild(1).gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/dressup/Makeup/Emic-blush" + PersonajInit.MainCharacter.IDMBlush);
        }
        else
            gameObject.transform.GetChild(1).gameObject.transform.GetChild(1).gameObject.SetActive(false);



        if (PersonajInit.MainCharacter.IDMFard != 0)
        {
            gameObject.transform.GetChild(1).gameObject.transform.GetChild(2).gameObject.SetActive(true);
            gameObject.transform.GetChild(1).gameObject.transform.GetChild(2).gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/dressup/Makeup/Emic-fard" + PersonajInit.MainCharacter.IDMFard);
        }
        else
            gameObject.transform.GetChild(1).gameObject.transform.GetChild(2).gameObject.SetActive(false);


        // Layers that fall back to a "0" sprite are never deactivated here, so they keep whatever
        // active state the scene gave them.
        if (PersonajInit.MainCharacter.IDMGene != 0)
            gameObject.transform.GetChild(1).gameObject.transform.GetChild(3).gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/dressup/Makeup/Emic-gene" + PersonajInit.MainCharacter.IDMGene);
        else
            gameObject.transform.GetChild(1).gameObject.transform.GetChild(3).gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/dressup/Makeup/mic-gene0");


        if (PersonajInit.MainCharacter.IDMGloss != 0)
        {
            gameObject.transform.GetChild(1).gameObject.transform.GetChild(4).gameObject.SetActive(true);
            gameObject.transform.GetChild(1).gameObject.transform.GetChild(4).gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/dressup/Makeup/Emic-gloss" + PersonajInit.MainCharacter.IDMGloss);
        }
        else
            gameObject.transform.GetChild(1).gameObject.transform.GetChild(4).gameObject.SetActive(false);


        if (PersonajInit.MainCharacter.IDMOchi != 0)
            gameObject.transform.GetChild(1).gameObject.transform.GetChild(5).gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/dressup/Makeup/Emic-ochi" + PersonajInit.MainCharacter.IDMOchi);
        else
            gameObject.transform.GetChild(1).gameObject.transform.GetChild(5).gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/dressup/Makeup/mic-ochi0");


        if (PersonajInit.MainCharacter.IDMSprancene != 0)
            gameObject.transform.GetChild(1).gameObject.transform.GetChild(6).gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/dressup/Makeup/Emic-sprancene" + PersonajInit.MainCharacter.IDMSprancene);
        else
            gameObject.transform.GetChild(1).gameObject.transform.GetChild(6).gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/dressup/Makeup/mic-sprancene0");

        if (PersonajInit.MainCharacter.IDMTus != 0)
        {
            gameObject.transform.GetChild(1).gameObject.transform.GetChild(7).gameObject.SetActive(true);
            gameObject.transform.GetChild(1).gameObject.transform.GetChild(7).gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/dressup/Makeup/Emic-tus" + PersonajInit.MainCharacter.IDMTus);
        }
        else
            gameObject.transform.GetChild(1).gameObject.transform.GetChild(7).gameObject.SetActive(false);


    }

    /// <summary>
    /// The Select methods share one pattern: id 0 hides the layer, any other id shows it and loads
    /// the sprite whose name ends in that id. For example, IDColanti 3 loads
    /// "E-pers1-colanti3".
    /// </summary>
    public void SelectColanti()
    {
        // The id is read fresh on each call, so calling again after the id is set back to 0 hides
        // a layer that an earlier call showed.
        if (PersonajInit.MainCharacter.IDColanti != 0)
        {
            gameObject.transform.GetChild(2).gameObject.SetActive(true);
            // The id is appended in decimal with no padding, so 12 gives "E-pers1-colanti12".
            gameObject.transform.GetChild(2).gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/dressup/PersonajPrincipal/Colanti/E-pers1-colanti" + PersonajInit.MainCharacter.IDColanti);
        }
        else
            gameObject.transform.GetChild(2).gameObject.SetActive(false);
    }


    public void SelectPantofi()
    {
        if (PersonajInit.MainCharacter.IDPantofi != 0)
        {
            gameObject.transform.GetChild(3).gameObject.SetActive(true);
            // The shoes on child 3 come before the skirt, blouse and dress layers in sibling
            // order, so those draw over them.
            gameObject.transform.GetChild(3).gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/dressup/PersonajPrincipal/Pantofi/E-pers1-pantofi" + PersonajInit.MainCharacter.IDPantofi);
        }
        else
            gameObject.transform.GetChild(3).gameObject.SetActive(false);
    }


    public void SelectFusta()
    {
        if (PersonajInit.MainCharacter.IDFusta != 0)
        {
            gameObject.transform.GetChild(4).gameObject.SetActive(true);
            gameObject.transform.GetChild(4).gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/dressup/PersonajPrincipal/Fusta/E-pers1-fusta" + PersonajInit.MainCharacter.IDFusta);
        }
        else
            gameObject.transform.GetChild(4).gameObject.SetActive(false);

    }

    public void SelectBluza()
    {
        if (PersonajInit.MainCharacter.IDBluza != 0)
        {
            gameObject.transform.GetChild(5).gameObject.SetActive(true);
            gameObject.transform.GetChild(5).gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/dressup/PersonajPrincipal/Bluza/E-pers1-bluza" + PersonajInit.MainCharacter.IDBluza);
        }
        else
            gameObject.transform.GetChild(5).gameObject.SetActive(false);
    }

    public void SelectRochie()
    {
        if (PersonajInit.MainCharacter.IDRochie != 0)
        {
            gameObject.transform.GetChild(6).gameObject.SetActive(true);
            // The folder and file use "Rochita" while the field is IDRochie; IDRochie 4 loads
            // "Rochita/E-pers1-rochita4".
            gameObject.transform.GetChild(6).gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/dressup/PersonajPrincipal/Rochita/E-pers1-rochita" + PersonajInit.MainCharacter.IDRochie);
        }
        else
            gameObject.transform.GetChild(6).gameObject.SetActive(false);
    }


    public void SelectColier()
    {
        if (PersonajInit.MainCharacter.IDColier != 0)
        {
            gameObject.transform.GetChild(7).gameObject.SetActive(true);
            gameObject.transform.GetChild(7).gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/dressup/PersonajPrincipal/Colier/E-pers1-colier" + PersonajInit.MainCharacter.IDColier);
        }
        else
            gameObject.transform.GetChild(7).gameObject.SetActive(false);
    }

    /// <summary>
    /// Unlike the other Select methods, this one never deactivates child 8: id 0 loads the coafura0
    /// sprite, so a hair layer always stays in place.
    /// </summary>
    public void SelectCoafura()
    {
        if (PersonajInit.MainCharacter.IDCoafura != 0)
        {
            gameObject.transform.GetChild(8).gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/dressup/PersonajPrincipal//Makeup/Emic-pers1-coafura" + PersonajInit.MainCharacter.IDCoafura);
        }
        else
            gameObject.transform.GetChild(8).gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/dressup/PersonajPrincipal//Makeup/Emic-pers1-coafura0");
    }

    public void SelectManusi()
    {
        if (PersonajInit.MainCharacter.IDManusi != 0)
        {
            // When set by SelectMenuItem.SelectI, IDManusi is the button number minus 6, so grid
            // button 9 leads here to "E-pers1-manusi3".
            gameObject.transform.GetChild(10).gameObject.SetActive(true);
            gameObject.transform.GetChild(10).gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/dressup/PersonajPrincipal/Manusi/E-pers1-manusi" + PersonajInit.MainCharacter.IDManusi);
        }
        else
            gameObject.transform.GetChild(10).gameObject.SetActive(false);
    }

    public void SelectPoseta()
    {
        if (PersonajInit.MainCharacter.IDPoseta != 0)
        {
            gameObject.transform.GetChild(11).gameObject.SetActive(true);
            gameObject.transform.GetChild(11).gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/dressup/PersonajPrincipal/Poseta/E-pers1-poseta" + PersonajInit.MainCharacter.IDPoseta);
        }
        else
            gameObject.transform.GetChild(11).gameObject.SetActive(false);
    }

    public void SelectCercei()
    {
        if (PersonajInit.MainCharacter.IDCercei != 0)
        {
            gameObject.transform.GetChild(12).gameObject.SetActive(true);
            gameObject.transform.GetChild(12).gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/dressup/PersonajPrincipal/Cercei/E-pers1-cercei" + PersonajInit.MainCharacter.IDCercei);
        }
        else
            gameObject.transform.GetChild(12).gameObject.SetActive(false);

    }

    /// <summary>
    /// The crown uses the tiara folder and file name, with the crown id as the suffix.
    /// </summary>
    public void SelectCoronita()
    {
        if (PersonajInit.MainCharacter.IDCoronita != 0)
        {
            gameObject.transform.GetChild(13).gameObject.SetActive(true);
            // IDCoronita likewise comes from SelectI as the button number minus 6, so grid button
            // 7 loads "E-pers1-coronita1".
            gameObject.transform.GetChild(13).gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/dressup/PersonajPrincipal/Coronita/E-pers1-coronita" + PersonajInit.MainCharacter.IDCoronita);
        }
        else
            gameObject.transform.GetChild(13).gameObject.SetActive(false);
    }
}
