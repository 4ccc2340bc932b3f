/*
 * Draws one friend character from the shared PersonajInit.BFF array, with the static SelectedBFF
 * choosing which entry, body sprite and background are shown. UpdateAll first lets a dress
 * override skirt and blouse, then runs one update per layer that hides the layer on a zero ID or
 * loads a numbered sprite. The garment updates zero conflicting IDs and clear entries in
 * SelectMenuItemBff.ItemsFromMenus. ChangeCharacter and changeSecChar both change SelectedBFF and
 * redraw through UpdateAll, so every layer is refreshed for the new friend.
 */
using UnityEngine;
using UnityEngine.UI;

public class PersonajDressupBFF : MonoBehaviour
{

    // Bff1
    public static int SelectedBFF = 1;

	public GameObject Coafura;

	public GameObject Character;

	/// <summary>
	/// These layers are used without null checks, so each must reference an object that has an
	/// Image component.
	/// </summary>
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

	public Image Background;
    // Start is called before the first frame update
    void Start()
    {
        UpdateAll();

		// Backgrounds are numbered one above the index, so SelectedBFF 1 loads fundal_pers2.
		if (Background != null) {
			Background.sprite = Resources.Load<Sprite>("Sprites/fundaluri jpeg/fundal_pers" + (SelectedBFF + 1));
		}
    }

	/// <summary>
	/// i is used unchecked as the BFF index, so it must be between 0 and 3. The background is
	/// loaded from i before SelectedBFF changes, and UpdateAll then redraws the rest.
	/// </summary>
	public void ChangeCharacter(int i) {
		if (Background != null) {
			Background.sprite = Resources.Load<Sprite>("Sprites/fundaluri jpeg/fundal_pers" + (i + 1));
		}
		SelectedBFF = i;
		UpdateAll();
	}
	
    public void UpdateAll()
    {
		// The body sprite follows the same offset, friend 2 showing "pers3".
		GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/dressup/pers" + (SelectedBFF + 1));

        // For the main character the open menu decides, but a friend's dress always wins: IDRochie
        // 2 with IDFusta 1 zeroes the skirt and shows the dress.
        if(PersonajInit.BFF[SelectedBFF].IDRochie != 0){
            PersonajInit.BFF[SelectedBFF].IDFusta=0;
            PersonajInit.BFF[SelectedBFF].IDBluza =0;
        }

        if(PersonajInit.BFF[SelectedBFF].IDFusta != 0 || PersonajInit.BFF[SelectedBFF].IDBluza !=0){
            PersonajInit.BFF[SelectedBFF].IDRochie=0;
        }
	
        UpdateColanti();
        UpdatePantofi();
        UpdateFusta();
        UpdateBluza();
        UpdateRochie();
        UpdateColier();
        UpdateManusi();
        UpdatePoseta();
        UpdateCercei();
        UpdateCoronita();
		UpdateCoafura();
    }

    public void UpdateColanti() {
        if(PersonajInit.BFF[SelectedBFF].IDColanti != 0) {
            Colanti.GetComponent<Image>().enabled = true;
            Colanti.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/dressup/Bff/Colanti/E-bff-colanti" + PersonajInit.BFF[SelectedBFF].IDColanti);
        }
        else Colanti.GetComponent<Image>().enabled = false;
    }

    public void UpdatePantofi() {
        if(PersonajInit.BFF[SelectedBFF].IDPantofi != 0) {
            Pantofi.GetComponent<Image>().enabled = true;
            Pantofi.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/dressup/Bff/Pantofi/E-bff-pantofi" + PersonajInit.BFF[SelectedBFF].IDPantofi);
        }
        else Pantofi.GetComponent<Image>().enabled = false;
    }

    public void UpdateFusta() {
        if(PersonajInit.BFF[SelectedBFF].IDFusta != 0) {
            Fusta.GetComponent<Image>().enabled = true;
            Fusta.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/dressup/Bff/Fusta/E-bff-fusta" + PersonajInit.BFF[SelectedBFF].IDFusta);
            Rochie.GetComponent<Image>().enabled = false;
            PersonajInit.BFF[SelectedBFF].IDRochie = 0;
            // The friend's dress menu selection is cleared with the dress.
            SelectMenuItemBff.ItemsFromMenus[SelectedBFF, 1] = 0;
        }
        else Fusta.GetComponent<Image>().enabled = false;
    }

    public void UpdateBluza() {
        if(PersonajInit.BFF[SelectedBFF].IDBluza != 0) {
            Bluza.GetComponent<Image>().enabled = true;
            Bluza.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/dressup/Bff/Bluza/E-bff-bluza" + PersonajInit.BFF[SelectedBFF].IDBluza);
            Rochie.GetComponent<Image>().enabled = false;
            PersonajInit.BFF[SelectedBFF].IDRochie = 0;
            SelectMenuItemBff.ItemsFromMenus[SelectedBFF, 1] = 0;
        }
        else Bluza.GetComponent<Image>().enabled = false;
    }

    public void UpdateRochie() {
        if(PersonajInit.BFF[SelectedBFF].IDRochie != 0) {
            Rochie.GetComponent<Image>().enabled = true;
            Rochie.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/dressup/Bff/Rochie/E-bff-rochie" + PersonajInit.BFF[SelectedBFF].IDRochie);
            // A dress clears skirt and blouse along with this friend's stored selections in
            // columns 2 and 3. Here the friend is the row and the menu is the column, the reverse
            // of SelectMenuItem.ItemsFromMenus.
            Bluza.GetComponent<Image>().enabled = false;
            PersonajInit.BFF[SelectedBFF].IDBluza = 0;
            Fusta.GetComponent<Image>().enabled = false;
            PersonajInit.BFF[SelectedBFF].IDFusta = 0;
            SelectMenuItemBff.ItemsFromMenus[SelectedBFF, 2] = 0;
            SelectMenuItemBff.ItemsFromMenus[SelectedBFF, 3] = 0;
        }
        else Rochie.GetComponent<Image>().enabled = false;
    }

    public void UpdateColier() {
        if(PersonajInit.BFF[SelectedBFF].IDColier != 0) {
            Colier.GetComponent<Image>().enabled = true;
            Colier.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/dressup/Bff/Colier/E-bff-colier" + PersonajInit.BFF[SelectedBFF].IDColier);
        }
        else Colier.GetComponent<Image>().enabled = false;
    }

    public void UpdateManusi() {
        if(PersonajInit.BFF[SelectedBFF].IDManusi != 0) {
            Manusi.GetComponent<Image>().enabled = true;
            Manusi.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/dressup/Bff/Manusi/E-bff-manusi" + PersonajInit.BFF[SelectedBFF].IDManusi);
        }
        else Manusi.GetComponent<Image>().enabled = false;
    }

    public void UpdatePoseta() {
        if(PersonajInit.BFF[SelectedBFF].IDPoseta != 0) {
            Poseta.GetComponent<Image>().enabled = true;
            Poseta.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/dressup/Bff/Poseta/E-bff-poseta" + PersonajInit.BFF[SelectedBFF].IDPoseta);
        }
        else Poseta.GetComponent<Image>().enabled = false;
    }

    public void UpdateCercei() {
        if(PersonajInit.BFF[SelectedBFF].IDCercei != 0) {
            Cercei.GetComponent<Image>().enabled = true;
            Cercei.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/dressup/Bff/Cercei/E-bff-cercei" + PersonajInit.BFF[SelectedBFF].IDCercei);
        }
        else Cercei.GetComponent<Image>().enabled = false;
    }

   public void UpdateCoronita() {
        if(PersonajInit.BFF[SelectedBFF].IDCoronita != 0)
        {
            Coronita.GetComponent<Image>().enabled = true;
            Coronita.GetComponent<Image>().sprite = Resources.Load<Sprite>
            ("Sprites/dressup/Bff/Coronita/E-bff-coronita" + PersonajInit.BFF[SelectedBFF].IDCoronita);
        }
        else Coronita.GetComponent<Image>().enabled = false;
   }

   public void UpdateCoafura() {
		// Zero loads each friend's own base hair, so SelectedBFF 1 gives dressup/pers2-coafura0,
		// and the Image is never disabled. A negative ID keeps the previous sprite, which after a
		// friend switch can be the last friend's hair.
		if (PersonajInit.BFF[SelectedBFF].IDCoafura > 0)
			Coafura.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/dressup/Bff/Coafura/E-bff-coafura" + PersonajInit.BFF[SelectedBFF].IDCoafura);
		else if (PersonajInit.BFF[SelectedBFF].IDCoafura == 0)
			Coafura.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/dressup/pers" + (SelectedBFF + 1) + "-coafura0");
   }

	public void changeSecChar()
	{
		// Steps through friends 1, 2, 3 and back to 1, skipping slot 0: from 3, 4 % 4 gives 0,
		// which is then bumped to 1. Unlike ChangeCharacter, this does not reload the background.
		SelectedBFF += 1;
		SelectedBFF %= 4;
		if (SelectedBFF == 0)
			SelectedBFF = 1;
		UpdateAll();
	}
}
