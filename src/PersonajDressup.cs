/*
 * Draws the main character's outfit and makeup as UI Image layers from the shared
 * PersonajInit.MainCharacter IDs. Each Update method reads one ID, hides its layer on zero or
 * loads a numbered sprite from Resources. UpdateAll settles the dress versus skirt-and-blouse
 * conflict from SelectMenuItem.SelectedMenu and then runs every layer update. The garment updates
 * also write back, zeroing conflicting IDs and menu selections so the shared state matches what is
 * shown. Start draws clothing first and makeup second, so LoadMakeups has the last word on the
 * hair sprite.
 */
using UnityEngine;
using UnityEngine.UI;
public class PersonajDressup : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Order matters: UpdateCoafura leaves the sprite untouched for a negative IDCoafura, so
        // running LoadMakeups afterwards is what sets the hair in that case.
        UpdateAll();
        LoadMakeups();

    }

    // Personajul principal
    public GameObject Ruj;
    /// <summary>
    /// The makeup layers from Ruj to Gene may be null, because LoadMakeups checks each one; it
    /// switches layers on but never switches them off.
    /// </summary>
    public GameObject Fard;
    public GameObject Blush;
    public GameObject Tus;
    public GameObject Gloss;
    public GameObject Ochi;
    public GameObject Sprancene;
    public GameObject Gene;
    /// <summary>
    /// Coafura and the garment layers below are used without null checks, so each must reference an
    /// object that has an Image component.
    /// </summary>
    public GameObject Coafura;
    public GameObject Colanti;
    public GameObject Pantofi;
    public GameObject Fusta;
    public GameObject Bluza;
    public GameObject Rochie;
    public GameObject Colier;
    public GameObject Manusi;
    public GameObject Poseta;
    public GameObject Cercei;
    public GameObject Coronita;
    public GameObject Voal;

    public void ResetAll()
    {
        // This only clears the shared PersonajInit data; the layers keep showing the old outfit
        // until UpdateAll runs again.
        PersonajInit.ResetAll();
    }

    public void UpdateAll()
    {
        // The open menu decides which side of the conflict survives: menu 1 drops skirt and
        // blouse, while menus 2 and 3 drop the dress.
        if(SelectMenuItem.SelectedMenu == 1){
            PersonajInit.MainCharacter.IDFusta=0;
            PersonajInit.MainCharacter.IDBluza =0;
        }

        if(SelectMenuItem.SelectedMenu == 2 || SelectMenuItem.SelectedMenu == 3){
            PersonajInit.MainCharacter.IDRochie = 0; 
        }

        // With any other menu open, both sides can still be set, and the call order settles it.
        // UpdateFusta and UpdateBluza run before UpdateRochie and zero IDRochie, so IDFusta 2 with
        // IDRochie 4 shows the skirt and hides the dress.
        UpdateColanti();
        UpdatePantofi();
        UpdateFusta();
        UpdateBluza();
        UpdateRochie();
        UpdateColier();
        UpdateManusi();
        UpdatePoseta();
        UpdateBuchet();
        UpdateCoronita();
        UpdateCoafura();
        UpdateVoal();
    }

    public void UpdateColanti() {
        if(PersonajInit.MainCharacter.IDColanti != 0) {
            Colanti.GetComponent<Image>().enabled = true;
            // A zero ID hides the layer instead of loading; any other value is appended to the
            // file name, e.g. ID 3 gives "...E-pers1-colanti3".
            Colanti.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/dressup/PersonajPrincipal/Colanti/E-pers1-colanti" + PersonajInit.MainCharacter.IDColanti);
        }
        else Colanti.GetComponent<Image>().enabled = false;
    }

    public void UpdatePantofi() {
        if(PersonajInit.MainCharacter.IDPantofi != 0) {
            Pantofi.GetComponent<Image>().enabled = true;
            Pantofi.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/dressup/PersonajPrincipal/Pantofi/E-pers1-pantofi" + PersonajInit.MainCharacter.IDPantofi);
        }
        else Pantofi.GetComponent<Image>().enabled = false;
    }

    public void UpdateFusta() {
        if(PersonajInit.MainCharacter.IDFusta != 0) {
            Fusta.GetComponent<Image>().enabled = true;
            Fusta.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/dressup/PersonajPrincipal/Fusta/E-pers1-fusta" + PersonajInit.MainCharacter.IDFusta);
            // A skirt rules out a dress: the dress layer is hidden, its ID is zeroed, and the
            // stored selection in row 1 is cleared, the same menu number that makes UpdateAll drop
            // skirt and blouse.
            Rochie.GetComponent<Image>().enabled = false;
            PersonajInit.MainCharacter.IDRochie = 0;
            SelectMenuItem.ItemsFromMenus[1,0] = 0;
        }
        else Fusta.GetComponent<Image>().enabled = false;
    }

    public void UpdateBluza() {
        if(PersonajInit.MainCharacter.IDBluza != 0) {
            Bluza.GetComponent<Image>().enabled = true;
            Bluza.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/dressup/PersonajPrincipal/Bluza/E-pers1-bluza" + PersonajInit.MainCharacter.IDBluza);
            // This is the same exclusion as in UpdateFusta; a blouse and a skirt can be worn
            // together, and only the dress is cleared.
            Rochie.GetComponent<Image>().enabled = false;
            PersonajInit.MainCharacter.IDRochie = 0;
            SelectMenuItem.ItemsFromMenus[1,0] = 0;
        }
        else Bluza.GetComponent<Image>().enabled = false;
    }

    public void UpdateRochie() {
        if(PersonajInit.MainCharacter.IDRochie != 0) {
            Rochie.GetComponent<Image>().enabled = true;
            Rochie.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/dressup/PersonajPrincipal/Rochita/E-pers1-rochita" + PersonajInit.MainCharacter.IDRochie);
            // A dress clears both skirt and blouse, including their IDs and the stored selections
            // in rows 2 and 3, the menus that make UpdateAll drop the dress.
            Bluza.GetComponent<Image>().enabled = false;
            PersonajInit.MainCharacter.IDBluza = 0;
            Fusta.GetComponent<Image>().enabled = false;
            PersonajInit.MainCharacter.IDFusta = 0;
            SelectMenuItem.ItemsFromMenus[2,0] = 0;
            SelectMenuItem.ItemsFromMenus[3,0] = 0;
        }
        else Rochie.GetComponent<Image>().enabled = false;
    }

    public void UpdateColier() {
        if(PersonajInit.MainCharacter.IDColier != 0) {
            Colier.GetComponent<Image>().enabled = true;
            Colier.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/dressup/PersonajPrincipal/Colier/E-pers1-colier" + PersonajInit.MainCharacter.IDColier);
        }
        else Colier.GetComponent<Image>().enabled = false;
    }

    public void UpdateManusi() {
        if(PersonajInit.MainCharacter.IDManusi != 0) {
            Manusi.GetComponent<Image>().enabled = true;
            Manusi.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/dressup/PersonajPrincipal/Manusi/E-pers1-manusi" + PersonajInit.MainCharacter.IDManusi);
        }
        else Manusi.GetComponent<Image>().enabled = false;
    }

    public void UpdatePoseta() {
        if(PersonajInit.MainCharacter.IDPoseta != 0) {
            Poseta.GetComponent<Image>().enabled = true;
            Poseta.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/dressup/PersonajPrincipal/Poseta/E-pers1-poseta" + PersonajInit.MainCharacter.IDPoseta);
        }
        else Poseta.GetComponent<Image>().enabled = false;
    }

    public void UpdateBuchet() {
        if(PersonajInit.MainCharacter.IDbuchet != 0) {
            // The bouquet sprite, chosen by IDbuchet, is drawn on the Image of the Cercei object.
            Cercei.GetComponent<Image>().enabled = true;
            Cercei.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/dressup/PersonajPrincipal/Buchete/E-buchet" + PersonajInit.MainCharacter.IDbuchet);
        }
        else Cercei.GetComponent<Image>().enabled = false;
    }

    public void UpdateVoal() {
        if(PersonajInit.MainCharacter.IDVoal != 0)
        {
            Voal.GetComponent<Image>().enabled = true;
            Voal.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/dressup/PersonajPrincipal/Voal/E-voal" + PersonajInit.MainCharacter.IDVoal);
        }
        else Voal.GetComponent<Image>().enabled = false;

    }

   public void UpdateCoronita() {
        if(PersonajInit.MainCharacter.IDCoronita != 0)
        {
            Coronita.GetComponent<Image>().enabled = true;
            Coronita.GetComponent<Image>().sprite = Resources.Load<Sprite>
            ("Sprites/dressup/PersonajPrincipal/Coronita/E-pers1-coronita" + PersonajInit.MainCharacter.IDCoronita);
        }
        else Coronita.GetComponent<Image>().enabled = false;
   }

   public void UpdateCoafura() {
		// Unlike the garment layers, the hair Image is never disabled. Zero loads the base
		// mic-pers1-coafura0 sprite, and a negative ID keeps the current sprite in place.
		if (PersonajInit.MainCharacter.IDCoafura > 0)
			Coafura.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/dressup/Makeup/mic-pers1-coafura" + PersonajInit.MainCharacter.IDCoafura);
		else if (PersonajInit.MainCharacter.IDCoafura == 0)
			Coafura.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/dressup/Makeup/mic-pers1-coafura0");
   }



   // Functions for makeup
   void LoadMakeups()
	{
		// Ruj, Blush, Gloss and Fard are each gated by their proc value, which also becomes the
		// Image alpha on Unity's 0 to 1 scale, so 1 is fully opaque and smaller values fade the
		// layer. The sprite number comes from the separate IDM field, so IDMRuj 0 with a nonzero
		// procRuj loads Emic-ruj0.
		if (Ruj != null && PersonajInit.MainCharacter.procRuj != 0)
		{
			Ruj.SetActive(true);
			Ruj.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/dressup/Makeup/Emic-ruj" + PersonajInit.MainCharacter.IDMRuj);
			Ruj.GetComponent<Image>().color = new Color(1f, 1f, 1f, PersonajInit.MainCharacter.procRuj);
			
		}		

		if (Blush != null && PersonajInit.MainCharacter.procBlush != 0)
		{
			Blush.SetActive(true);
			Blush.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/dressup/Makeup/Emic-blush" + PersonajInit.MainCharacter.IDMBlush);
			Blush.GetComponent<Image>().color = new Color(1f, 1f, 1f, PersonajInit.MainCharacter.procBlush);
			
		}		

		if (Gloss != null && PersonajInit.MainCharacter.procGloss != 0)
		{
			Gloss.SetActive(true);
			Gloss.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/dressup/Makeup/Emic-gloss" + PersonajInit.MainCharacter.IDMGloss);
			Gloss.GetComponent<Image>().color = new Color(1f, 1f, 1f, PersonajInit.MainCharacter.procGloss);
			
		}		

		if (Fard != null && PersonajInit.MainCharacter.procFard != 0)
		{
			Fard.SetActive(true);
			Fard.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/dressup/Makeup/Emic-fard" + PersonajInit.MainCharacter.IDMFard);
			Fard.GetComponent<Image>().color = new Color(1f, 1f, 1f, PersonajInit.MainCharacter.procFard);
			
		}
		
		// Ochi, Sprancene and Gene only swap the sprite, with no SetActive and no alpha. These
		// layers therefore show only if they are already active, and a zero ID keeps whatever
		// sprite the scene had.
		if (Ochi != null && PersonajInit.MainCharacter.IDMOchi != 0)
		{
			Ochi.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/dressup/Makeup/Emic-ochi" + PersonajInit.MainCharacter.IDMOchi);
		}	

		// Tus is gated by its ID rather than by procTus, yet it still takes procTus as its alpha;
		// a nonzero IDMTus with procTus 0 activates a fully transparent layer.
		if (Tus != null && PersonajInit.MainCharacter.IDMTus != 0)
		{
			Tus.SetActive(true);
			Tus.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/dressup/Makeup/Emic-tus" + PersonajInit.MainCharacter.IDMTus);
			Tus.GetComponent<Image>().color = new Color(1f, 1f, 1f, PersonajInit.MainCharacter.procTus);
			
		}		

		if (Sprancene != null && PersonajInit.MainCharacter.IDMSprancene != 0)
		{
			Sprancene.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/dressup/Makeup/Emic-sprancene" + PersonajInit.MainCharacter.IDMSprancene);
		}	

		if (Gene != null && PersonajInit.MainCharacter.IDMGene != 0)
		{
			Gene.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/dressup/Makeup/Emic-gene" + PersonajInit.MainCharacter.IDMGene);
		}	

		// Unlike UpdateCoafura, this branch also loads a sprite for negative IDs, e.g. -2 builds
		// "mic-pers1-coafura0-2".
		if (Coafura != null && PersonajInit.MainCharacter.IDCoafura != 0) {
			if (PersonajInit.MainCharacter.IDCoafura < 0)
				Coafura.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/dressup/Makeup/mic-pers1-coafura0" + PersonajInit.MainCharacter.IDCoafura);
			else
				Coafura.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/dressup/Makeup/mic-pers1-coafura" + PersonajInit.MainCharacter.IDCoafura);
		}
	}
}
