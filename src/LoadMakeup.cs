/*
 * Restores and edits the character's makeup and hairstyle images from the values stored on
 * PersonajInit.MainCharacter. Start stops the particle effect, applies every saved layer through
 * LoadMakeups, hides the highlight of the saved hairstyle button, and only then sets init, so
 * hairstyle changes made afterwards restart the particles while the initial load stays silent.
 * SelectHair and SelectHair2 write the chosen hairstyle to both MainCharacter.IDCoafura and
 * SelectMenuItem.ItemsFromMenus[0, 0], keeping the two in step. A hairstyle's highlight is the
 * Image on child 0 of its button's parent, found at index IDCoafura - 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoadMakeup : MonoBehaviour {

    public GameObject Ruj;
    public GameObject Fard;
    public GameObject Blush;
    public GameObject Tus;
    public GameObject Gloss;
    public GameObject Ochi;
    public GameObject Sprancene;
    public GameObject Gene;
    public GameObject Coafura;
    public GameObject ChenarHairstails;
    /// <summary>
    /// Hairstyle buttons in ID order: hairstyle ID n maps to Butons[n - 1], so ID 3 uses Butons[2].
    /// ShowHairstails reads the first 12 entries.
    /// </summary>
    public GameObject[] Butons;
    public ParticleSystem Particles;
    /// <summary>
    /// False until Start finishes; SelectHair and SelectHair2 only play particles once it is true.
    /// </summary>
    bool init;

    void Start()
    {
        Particles.Stop();
        LoadMakeups();

        // Only positive IDs have a button; zero means no hairstyle, and negative IDs are skipped
        // here.
        if (PersonajInit.MainCharacter.IDCoafura > 0)
            Butons[PersonajInit.MainCharacter.IDCoafura - 1].transform.parent.transform.GetChild(0).gameObject.GetComponent<Image>().enabled = false;

        init = true;
    }

    /// <summary>
    /// Turns the saved hairstyle's highlight back on, undoing what Start hid.
    /// </summary>
    public void ResetHeiglight()
    {
        if (PersonajInit.MainCharacter.IDCoafura > 0 && Butons != null)
            Butons[PersonajInit.MainCharacter.IDCoafura - 1].transform.parent.transform.GetChild(0).gameObject.GetComponent<Image>().enabled = true;
    }

    void LoadMakeups()
    {
        // Each tinted layer is shown only when its stored proc value is nonzero; that value
        // becomes the Image alpha and the ID is appended to the sprite path, so IDMRuj 4 with
        // procRuj 0.5 loads E-ruj4 at half opacity.
        if (Ruj != null && PersonajInit.MainCharacter.procRuj != 0)
        {
            Debug.Log(PersonajInit.MainCharacter.IDMRuj);
            Ruj.SetActive(true);
            Ruj.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/makeup+hair/E-ruj" + PersonajInit.MainCharacter.IDMRuj);
            Ruj.GetComponent<Image>().color = new Color(1f, 1f, 1f, PersonajInit.MainCharacter.procRuj);
        }
        if (Blush != null && PersonajInit.MainCharacter.procBlush != 0)
        {
            Blush.SetActive(true);
            Blush.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/makeup+hair/E-blush" + PersonajInit.MainCharacter.IDMBlush);
            Blush.GetComponent<Image>().color = new Color(1f, 1f, 1f, PersonajInit.MainCharacter.procBlush);
        }
        if (Tus != null && PersonajInit.MainCharacter.procTus != 0)
        {
            Tus.SetActive(true);
            Tus.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/makeup+hair/E-tus" + PersonajInit.MainCharacter.IDMTus);
            Tus.GetComponent<Image>().color = new Color(1f, 1f, 1f, PersonajInit.MainCharacter.procTus);
        }
        if (Gloss != null && PersonajInit.MainCharacter.procGloss != 0)
        {
            Gloss.SetActive(true);
            Gloss.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/makeup+hair/E-gloss" + PersonajInit.MainCharacter.IDMGloss);
            Gloss.GetComponent<Image>().color = new Color(1f, 1f, 1f, PersonajInit.MainCharacter.procGloss);
        }
        if (Fard != null && PersonajInit.MainCharacter.procFard != 0)
        {
            Fard.SetActive(true);
            Fard.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/makeup+hair/E-fard" + PersonajInit.MainCharacter.IDMFard);
            Fard.GetComponent<Image>().color = new Color(1f, 1f, 1f, PersonajInit.MainCharacter.procFard);
        }
        // Eyes, lashes and brows only swap the sprite when their ID is nonzero; they are not
        // activated and keep their current color.
        if (Ochi != null && PersonajInit.MainCharacter.IDMOchi != 0)
            Ochi.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/makeup+hair/E-ochi" + PersonajInit.MainCharacter.IDMOchi);

        if (Gene != null && PersonajInit.MainCharacter.IDMGene != 0)
            Gene.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/makeup+hair/E-gene" + PersonajInit.MainCharacter.IDMGene);

        if (Sprancene != null && PersonajInit.MainCharacter.IDMSprancene != 0)
            Sprancene.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/makeup+hair/E-sprancene" + PersonajInit.MainCharacter.IDMSprancene);

        if (Coafura != null && PersonajInit.MainCharacter.IDCoafura != 0)
        {
            // Negative hairstyle IDs use the coafura0 prefix plus the signed number, so ID -2
            // builds E-pers1-coafura0-2.
            if (PersonajInit.MainCharacter.IDCoafura < 0)
                Coafura.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/makeup+hair/E-pers1-coafura0" + PersonajInit.MainCharacter.IDCoafura);
            else
                Coafura.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/makeup+hair/E-pers1-coafura" + PersonajInit.MainCharacter.IDCoafura);
        }
    }

    public void SelectHair(int ID)
    {
        // Picking the current hairstyle again clears it: the sprite returns to the bare
        // pers1-coafura0 image and both stored IDs go to 0.
        if (PersonajInit.MainCharacter.IDCoafura == ID)
        {
            Coafura.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/makeup+hair/pers1-coafura0");
            SelectMenuItem.ItemsFromMenus[0, 0] = 0;
            PersonajInit.MainCharacter.IDCoafura = 0;
        }
        else
        {
            PersonajInit.MainCharacter.IDCoafura = ID;

            if (ID < 0)
                Coafura.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/makeup+hair/E-pers1-coafura0" + PersonajInit.MainCharacter.IDCoafura);
            else
                Coafura.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/makeup+hair/E-pers1-coafura" + PersonajInit.MainCharacter.IDCoafura);

            SelectMenuItem.ItemsFromMenus[0, 0] = ID;
            // Stop before Play restarts the effect from the beginning even if it is still running.
            if (init)
            {
                Particles.Stop();
                Particles.Play();
            }
        }
    }

    /// <summary>
    /// Same toggle as SelectHair but it also moves the button highlight; it expects a positive ID,
    /// since it indexes Butons[ID - 1] and always uses the E-pers1-coafura path.
    /// </summary>
    public void SelectHair2(int ID)
    {
        if (PersonajInit.MainCharacter.IDCoafura == ID)
        {
            Coafura.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/makeup+hair/pers1-coafura0");
            SelectMenuItem.ItemsFromMenus[0, 0] = 0;
            Butons[ID - 1].transform.parent.transform.GetChild(0).gameObject.GetComponent<Image>().enabled = false;
            PersonajInit.MainCharacter.IDCoafura = 0;
        }
        else
        {
            // Turns off the previously selected button's highlight before lighting the new one, so
            // only one is lit.
            if (PersonajInit.MainCharacter.IDCoafura > 0)
                Butons[PersonajInit.MainCharacter.IDCoafura - 1].transform.parent.transform.GetChild(0).gameObject.GetComponent<Image>().enabled = false;

            Butons[ID - 1].transform.parent.transform.GetChild(0).gameObject.GetComponent<Image>().enabled = true;
            PersonajInit.MainCharacter.IDCoafura = ID;

            SelectMenuItem.ItemsFromMenus[0, 0] = ID;
            Coafura.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/makeup+hair/E-pers1-coafura" + PersonajInit.MainCharacter.IDCoafura);
            if (init)
            {
                Particles.Stop();
                Particles.Play();
            }
        }

    }

    public void ShowHairstails()
    {
        if (PersonajInit.MainCharacter.IDCoafura > 0)
        {
            // Hides the child 0 Image under each of the first 12 buttons' parents, then flips the
            // ChenarHairstails panel between shown and hidden.
            for (int i = 0; i < 12; i++)
            {
                if (PersonajInit.MainCharacter.IDCoafura - 1 == i)
                    Butons[i].transform.parent.transform.GetChild(0).gameObject.GetComponent<Image>().enabled = false;
                else
                    Butons[i].transform.parent.transform.GetChild(0).gameObject.GetComponent<Image>().enabled = false;
            }
        }
        else
        {
            for (int i = 0; i < 12; i++)
            {
                Butons[i].transform.parent.transform.GetChild(0).gameObject.GetComponent<Image>().enabled = false;
            }
        }
        if (ChenarHairstails.activeInHierarchy)
            ChenarHairstails.SetActive(false);
        else
            ChenarHairstails.SetActive(true);
    }
}
