/*
 * Reacts to 2D trigger overlaps on a face-zone object, whose GameObject name ("ZonaGura",
 * "ZonaOchi" or "ZonaObraji") decides which overlays it accepts. A collider name's first letter
 * picks the overlay and its second character picks the sprite number. Entering shows the overlay
 * transparent, and while the overlap lasts and DragAndDrop.Moving is true, Update raises its alpha
 * each frame. A collider named "QRemover1" sets the static Remover flag, which makes Update fade
 * out and clear this zone's overlays instead. Every change is mirrored into
 * PersonajInit.MainCharacter, which Start reads back, and releasing the mouse button ends the
 * current stroke through DropMakeup.
 */
using UnityEngine;
using UnityEngine.UI;

public class ApplyMakeup : MonoBehaviour
{
    /// <summary>
    /// Set on any trigger enter and cleared on any exit; Update only applies or removes anything
    /// while it is true.
    /// </summary>
    bool Colizion;
    /// <summary>
    /// One flag per fading overlay. Each is set when a matching collider enters and cleared by
    /// DropMakeup, so it both stops a second enter from restarting the overlay mid-stroke and lets
    /// Update fade it in.
    /// </summary>
    private bool BoolRuj, BoolFard, BoolBlush, BoolTus, BoolGloss;
    public GameObject Ruj, Fard, Blush, Tus, Gloss, Ochi, Sprancene, Gene, Coafura;
    /// <summary>
    /// Fill bar object; FillAlphavalue drives the Image on its first child.
    /// </summary>
    public GameObject AlphaValue;


    /// <summary>
    /// Static, so one remover enter switches every instance into removal mode until any instance's
    /// DropMakeup clears it.
    /// </summary>
    public static bool Remover = false;
    /// <summary>
    /// A holds the latest computed alpha. MakeupSpeed is added or subtracted once per frame, not
    /// scaled by time, so going from 0 to 1 takes about 100 frames.
    /// </summary>
    private float A, MakeupSpeed =0.01f;

    /// <summary>
    /// Allows the effect and sound to fire; each firing sets it back to false, and Update sets it
    /// true again on a left mouse press.
    /// </summary>
    public bool Particles;
    public ParticleSystem vfx;
    private void Start()
    {
        // Restores saved overlays before the first frame so the face matches
        // PersonajInit.MainCharacter when the scene opens.
        LoadMakeup();
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        Colizion = true;

        // Remover is set before the overlay checks, so a remover whose name starts with 'Q' skips
        // the 'Q' branch below, which requires !Remover.
        if (collision.name == "QRemover1")
        {
            Remover = true;
         
        }
        // Each branch needs a collider name of at least two characters whose second one is a
        // digit, since only that single character is parsed. For example, "R3" stores IDMRuj 3 and
        // loads sprite "E-ruj3"; a name such as "R12" still yields 1.
        if (gameObject.name == "ZonaGura" && collision.name[0] == 'R'&& !BoolRuj && !Remover)
        {
            BoolRuj = true;
            Ruj.SetActive(true);
            PersonajInit.MainCharacter.IDMRuj = int.Parse(collision.name[1].ToString());
            Ruj.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/makeup+hair/E-ruj"+ collision.name[1]);
            // Alpha is reset to 0 so the overlay starts invisible and is built up by Update; after
            // a mouse release clears the flag, a new enter restarts it from transparent.
            Ruj.GetComponent<Image>().color = new Color(1, 1, 1, 0);
        }
        if (gameObject.name == "ZonaOchi" && collision.name[0] == 'F' && !BoolFard && !Remover)
        {
            BoolFard = true;
            Fard.SetActive(true);
            PersonajInit.MainCharacter.IDMFard = int.Parse(collision.name[1].ToString());
            Fard.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/makeup+hair/E-fard"+collision.name[1]);
            Fard.GetComponent<Image>().color = new Color(1, 1, 1, 0);
           
        }
        if (gameObject.name == "ZonaObraji" && collision.name[0] == 'B' && !BoolBlush && !Remover)
        {
            BoolBlush = true;
            Blush.SetActive(true);
            PersonajInit.MainCharacter.IDMBlush = int.Parse(collision.name[1].ToString());
            Blush.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/makeup+hair/E-blush"+collision.name[1]);
            Blush.GetComponent<Image>().color = new Color(1, 1, 1, 0);
          
        }
        // Unlike the fading overlays, this swaps the sprite at once without touching its color,
        // sets no flag of its own so each enter reloads it, and plays the effect immediately if
        // Particles allows.
        if (gameObject.name == "ZonaOchi" && collision.name[0] == 'Q' && !BoolBlush && !Remover)
        {
            Sprancene.SetActive(true);
        
            PersonajInit.MainCharacter.IDMSprancene = int.Parse(collision.name[1].ToString());
            Sprancene.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/makeup+hair/E-sprancene"+collision.name[1]);
            if (Particles)
            {
                vfx.gameObject.SetActive(true);
                // Stopping before Play restarts the effect from the beginning if it is still
                // running.
                vfx.Stop();
                vfx.Play();

                // The sound plays only when SoundManager.efxSoundOn is true and uses the
                // AudioSource on this same GameObject.
                if (SoundManager.efxSoundOn)
                {
                    gameObject.GetComponent<AudioSource>().Play();
                }

                Particles = !Particles;
            }
        }
        // Same immediate swap as the 'Q' branch, for the Gene overlay and IDMGene.
        if (gameObject.name == "ZonaOchi" && collision.name[0] == 'S' && !BoolBlush && !Remover)
        {
            Gene.SetActive(true);
          
            PersonajInit.MainCharacter.IDMGene = int.Parse(collision.name[1].ToString());
            Gene.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/makeup+hair/E-gene"+collision.name[1]);
            if (Particles)
            {
                vfx.gameObject.SetActive(true);
                vfx.Stop();
                vfx.Play();
                if (SoundManager.efxSoundOn)
                {
                    gameObject.GetComponent<AudioSource>().Play();
                }
                Particles = !Particles;
            }
        }
        if (gameObject.name == "ZonaOchi" && collision.name[0] == 'T' && !BoolTus && !Remover)
        {
            BoolTus = true;
            Tus.SetActive(true);
            PersonajInit.MainCharacter.IDMTus = int.Parse(collision.name[1].ToString());
            Tus.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/makeup+hair/E-tus"+ collision.name[1]);
            Tus.GetComponent<Image>().color = new Color(1, 1, 1, 0);
          
        }
        if (gameObject.name == "ZonaGura" && collision.name[0] == 'G' && !BoolGloss && !Remover)
        {
            BoolGloss = true;
            Gloss.SetActive(true);
            PersonajInit.MainCharacter.IDMGloss = int.Parse(collision.name[1].ToString());
            Gloss.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/makeup+hair/E-gloss"+collision.name[1]);

            Gloss.GetComponent<Image>().color = new Color(1, 1, 1, 0);
           
        }

    }
    /// <summary>
    /// Clears the overlap flag on any exit, which halts fading in and out in Update.
    /// </summary>
    private void OnTriggerExit2D(Collider2D collision)
    {
        Colizion = false;
    }
    /// <summary>
    /// The parameter A shadows the field A. Image.fillAmount uses 0 to 1, matching the alpha values
    /// passed in, so the bar shows how far the current overlay has faded in.
    /// </summary>
    public void FillAlphavalue(float A)
    {
        AlphaValue.SetActive(true);
        AlphaValue.transform.GetChild(0).gameObject.GetComponent<Image>().fillAmount = A;
    }
    // Update is called once per frame
    void Update()
    {
        // Release is checked first, so on the frame the button goes up the flags are cleared
        // before the fade code below runs and no further alpha is added.
        if (Input.GetMouseButtonUp(0))
        {
            DropMakeup();
        }
        if (Input.GetMouseButtonDown(0))
        {
            Particles = true;
        }
        // Fading needs an overlap, DragAndDrop.Moving true, and an overlay flag or Remover. When
        // several flags are set, each fades in the same frame and the fill bar shows the last one
        // updated.
        if (Colizion)
        {
            if (DragAndDrop.Moving)
            {
                if (BoolRuj)
                {
                  
                    if (Ruj.GetComponent<Image>().color.a < 1)
                    {
                        // Example: alpha 0.5 becomes 0.51 this frame, is stored as procRuj and
                        // shown on the fill bar; the check above stops further increments once
                        // alpha reaches 1.
                        A = Ruj.GetComponent<Image>().color.a + MakeupSpeed;

                        Ruj.GetComponent<Image>().color = new Color(1, 1, 1, A);
                        PersonajInit.MainCharacter.procRuj = A;
                        FillAlphavalue(A);
                        // Reaching full opacity plays the effect and sound once, and only if
                        // Particles is still set from the last mouse press.
                        if (A >= 1 )
                        {
                            if (Particles)
                            {
                                vfx.gameObject.SetActive(true);
                                vfx.Stop();
                                vfx.Play();
                                if (SoundManager.efxSoundOn)
                                {
                                    gameObject.GetComponent<AudioSource>().Play();
                                }
                                Particles = !Particles;
                            }
                        }
                    }

                }
                // Fard
                if (BoolFard)
                {
                    // Same fade-in as the Ruj block, stored in procFard; all five blocks share the
                    // field A and the one fill bar.
                    if (Fard.GetComponent<Image>().color.a < 1)
                    {
                        A = Fard.GetComponent<Image>().color.a + MakeupSpeed;

                        Fard.GetComponent<Image>().color = new Color(1, 1, 1, A);
                        PersonajInit.MainCharacter.procFard = A;
                        FillAlphavalue(A);
                        if (A >= 1)
                        {
                            if (Particles)
                            {
                                vfx.gameObject.SetActive(true);
                                vfx.Stop();
                                vfx.Play();
                                if (SoundManager.efxSoundOn)
                                {
                                    gameObject.GetComponent<AudioSource>().Play();
                                }
                                Particles = !Particles;
                            }
                        }
                    }

                }
                // Blush
                if (BoolBlush)
                {
                    // Blush fade-in, stored in procBlush.
                    if (Blush.GetComponent<Image>().color.a < 1)
                    {
                        A = Blush.GetComponent<Image>().color.a + MakeupSpeed;

                        Blush.GetComponent<Image>().color = new Color(1, 1, 1, A);
                        PersonajInit.MainCharacter.procBlush = A;
                        FillAlphavalue(A);
                        if (A >= 1)
                        {
                            if (Particles)
                            {
                                vfx.gameObject.SetActive(true);
                                vfx.Stop();
                                vfx.Play();
                                if (SoundManager.efxSoundOn)
                                {
                                    gameObject.GetComponent<AudioSource>().Play();
                                }
                                Particles = !Particles;
                            }
                        }
                    }

                }
                // Tus
                if (BoolTus)
                {
                    // Tus fade-in, stored in procTus.
                    if (Tus.GetComponent<Image>().color.a < 1)
                    {
                        A = Tus.GetComponent<Image>().color.a + MakeupSpeed;

                        Tus.GetComponent<Image>().color = new Color(1, 1, 1, A);
                        PersonajInit.MainCharacter.procTus = A;
                        FillAlphavalue(A);
                        if ( A >= 1)
                        {
                            if (Particles)
                            {
                                vfx.gameObject.SetActive(true);
                                vfx.Stop();
                                vfx.Play();
                                if (SoundManager.efxSoundOn)
                                {
                                    gameObject.GetComponent<AudioSource>().Play();
                                }
                                Particles = !Particles;
                            }
                        }
                    }

                }
                // Gloss
                if (BoolGloss)
                {
                    // Gloss fade-in, stored in procGloss.
                    if (Gloss.GetComponent<Image>().color.a < 1)
                    {
                        A = Gloss.GetComponent<Image>().color.a + MakeupSpeed;

                        Gloss.GetComponent<Image>().color = new Color(1, 1, 1, A);
                        PersonajInit.MainCharacter.procGloss = A;
                        FillAlphavalue(A);
                        if (A >= 1)
                        {
                            if (Particles)
                            {
                                vfx.gameObject.SetActive(true);
                                vfx.Stop();
                                vfx.Play();
                                if (SoundManager.efxSoundOn)
                                {
                                    gameObject.GetComponent<AudioSource>().Play();
                                }
                                Particles = !Particles;
                            }
                        }
                    }

                }

                // Removal depends only on Remover and this zone's name, not on the overlay flags.
                if (Remover)
                {

                    if (gameObject.name == "ZonaObraji")
                    {
                        A = Blush.GetComponent<Image>().color.a - MakeupSpeed;

                        // Alpha falls by 0.01 per frame while above 0.2; from 1.0 that takes about
                        // 80 frames. After that the overlay is hidden and its stored alpha and ID
                        // are reset to 0, so LoadMakeup will not restore it.
                        if (A > 0.2f)
                        {
                            Blush.GetComponent<Image>().color = new Color(1, 1, 1, A);
                            PersonajInit.MainCharacter.procBlush = A;
                        }
                        else
                        {
                            Blush.gameObject.SetActive(false);
                            PersonajInit.MainCharacter.procBlush = 0;
                            PersonajInit.MainCharacter.IDMBlush = 0;
                        }
                    }
                       
                    // The eye zone fades Fard and Tus together and, on every frame, resets
                    // Sprancene and Gene to their "0" sprites with IDs 0.
                    if (gameObject.name == "ZonaOchi")
                    {
                        A = Fard.GetComponent<Image>().color.a - MakeupSpeed;
                        if (A > 0.2f)
                        {
                            Fard.GetComponent<Image>().color = new Color(1, 1, 1, A);
                            PersonajInit.MainCharacter.procFard = A;
                        }
                        else
                        {
                            Fard.gameObject.SetActive(false);
                            PersonajInit.MainCharacter.procFard = 0;
                            PersonajInit.MainCharacter.IDMFard = 0;

                        }
                        A = Tus.GetComponent<Image>().color.a - MakeupSpeed;
                        if (A> 0.2f)
                        {
                            Tus.GetComponent<Image>().color = new Color(1, 1, 1, A);
                            PersonajInit.MainCharacter.procTus = A;
                        }
                        else
                        {
                            PersonajInit.MainCharacter.IDMTus = 0;
                            PersonajInit.MainCharacter.procTus = 0;
                            Tus.gameObject.SetActive(false);
                        }
                        PersonajInit.MainCharacter.IDMSprancene = 0;
                        Sprancene.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/makeup+hair/sprancene0");

                        PersonajInit.MainCharacter.IDMGene = 0;
                        Gene.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/makeup+hair/gene0");

                    }
                    // The mouth zone fades Ruj and Gloss together with the same 0.2 cutoff.
                    if (gameObject.name == "ZonaGura")
                    {
                        A = Ruj.GetComponent<Image>().color.a - MakeupSpeed;
                        if (A > 0.2f)
                        {
                            Ruj.GetComponent<Image>().color = new Color(1, 1, 1, A);
                            PersonajInit.MainCharacter.procRuj = A;
                        }
                        else
                        {
                            Ruj.gameObject.SetActive(false);
                            PersonajInit.MainCharacter.procRuj = 0;
                            PersonajInit.MainCharacter.IDMRuj = 0;
                        }
                        A = Gloss.GetComponent<Image>().color.a - MakeupSpeed;
                        if (A > 0.2f)
                        {
                            Gloss.GetComponent<Image>().color = new Color(1, 1, 1, A);
                            PersonajInit.MainCharacter.procGloss = A;
                        }
                        else
                        {
                            Gloss.gameObject.SetActive(false);
                            PersonajInit.MainCharacter.procGloss = 0;
                            PersonajInit.MainCharacter.IDMGloss = 0;
                        }
                    }

                }
            }
       
        }


    }
    /// <summary>
    /// Ends the current stroke: clears every overlay flag and the shared Remover flag, so nothing
    /// fades again until a new trigger enter sets a flag.
    /// </summary>
    public void DropMakeup()
    {
 
        if (BoolRuj)
        {
           BoolRuj = false;
        }
        if (BoolFard == true)
        {
            BoolFard = false;
        }
        if (BoolBlush == true)
        {
            BoolBlush = false;
        }
        if (BoolTus == true)
        {
            BoolTus = false;
        }
        if (BoolGloss == true)
        {
            BoolGloss = false;
        }
        if(Remover)
        {
           Remover = false;
        }   
 
        

    }

    /// <summary>
    /// Toggles the eye sprite. Passing the stored ID again resets IDMOchi to 0 and loads "ochi0";
    /// any other ID is stored and its "E-ochi" sprite loaded. For example, with IDMOchi 2,
    /// LoadOchi(2) clears it and LoadOchi(3) switches to "E-ochi3".
    /// </summary>
    public void LoadOchi(int ID)
    {
        if (Ochi != null)
        {
            if (PersonajInit.MainCharacter.IDMOchi == ID)
            {
                Ochi.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/makeup+hair/ochi0");
                PersonajInit.MainCharacter.IDMOchi = 0;
            }
            else
            {
                
                PersonajInit.MainCharacter.IDMOchi = ID;
                Ochi.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/makeup+hair/E-ochi" + PersonajInit.MainCharacter.IDMOchi);
                // Only selecting a new sprite plays the effect; clearing does not.
                if (Particles)
                {
                    vfx.gameObject.SetActive(true);
                    vfx.Stop();
                    vfx.Play();

                    if (SoundManager.efxSoundOn)
                    {
                        gameObject.GetComponent<AudioSource>().Play();
                    }

                    Particles = !Particles;
                }
            }
        }
    }
    /// <summary>
    /// Same toggle as LoadOchi for IDMSprancene and the "sprancene0" default, without the effect.
    /// </summary>
    public void LoadSprancene(int ID)
    {
        if (Sprancene != null)
        {
            if (PersonajInit.MainCharacter.IDMSprancene == ID)
            {
                Sprancene.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/makeup+hair/sprancene0");
                PersonajInit.MainCharacter.IDMSprancene = 0;
            }
            else
            {
              
                PersonajInit.MainCharacter.IDMSprancene = ID;
                Sprancene.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/makeup+hair/E-sprancene" + PersonajInit.MainCharacter.IDMSprancene);
            }
        }
    }
    /// <summary>
    /// Same toggle for IDMGene and the "gene0" default, also without the effect.
    /// </summary>
    public void LoadGene(int ID)
    {
        if (Gene != null)
        {
            if (PersonajInit.MainCharacter.IDMGene == ID)
            {
                Gene.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/makeup+hair/gene0");
                PersonajInit.MainCharacter.IDMGene = 0;
            }
            else
            {
               
                PersonajInit.MainCharacter.IDMGene = ID;
                Gene.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/makeup+hair/E-gene" + PersonajInit.MainCharacter.IDMGene);
            }
        }
    }
    /// <summary>
    /// Rebuilds the overlays from PersonajInit.MainCharacter. Each null check lets a zone instance
    /// lack the overlays it does not use.
    /// </summary>
    private void LoadMakeup()
    {
        if (Ruj != null)
        {
            // A nonzero stored alpha marks an applied overlay. It is restored at that alpha with
            // the sprite for its stored ID, while 0 leaves the overlay as set up in the scene.
            if (PersonajInit.MainCharacter.procRuj != 0)
            {
                Debug.Log(PersonajInit.MainCharacter.IDMRuj);
                Ruj.SetActive(true);
                Ruj.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/makeup+hair/E-ruj" + PersonajInit.MainCharacter.IDMRuj);
                Ruj.GetComponent<Image>().color = new Color(1, 1, 1, PersonajInit.MainCharacter.procRuj);
            }
        }
        if (Blush != null)
        {
            if (PersonajInit.MainCharacter.procBlush != 0)
            {
                Blush.SetActive(true);
                Blush.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/makeup+hair/E-blush" + PersonajInit.MainCharacter.IDMBlush);
                Blush.GetComponent<Image>().color = new Color(1, 1, 1, PersonajInit.MainCharacter.procBlush);
            }
        }
        if (Tus != null)
        {
            if (PersonajInit.MainCharacter.procTus != 0)
            {
                Tus.SetActive(true);
                Tus.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/makeup+hair/E-tus" + PersonajInit.MainCharacter.IDMTus);
                Tus.GetComponent<Image>().color = new Color(1, 1, 1, PersonajInit.MainCharacter.procTus);
            }
        }
        if (Gloss != null)
        {
            if (PersonajInit.MainCharacter.procGloss != 0)
            {
                Gloss.SetActive(true);
                Gloss.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/makeup+hair/E-gloss" + PersonajInit.MainCharacter.IDMGloss);
                Gloss.GetComponent<Image>().color = new Color(1, 1, 1, PersonajInit.MainCharacter.procGloss);
            }
        }
        if (Fard != null)
        {
            if (PersonajInit.MainCharacter.procFard != 0)
            {
                Fard.SetActive(true);
                Fard.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/makeup+hair/E-fard" + PersonajInit.MainCharacter.IDMFard);
                Fard.GetComponent<Image>().color = new Color(1, 1, 1, PersonajInit.MainCharacter.procFard);
            }
        }
        if (Ochi != null)
        {
            // For these sprite-only overlays a nonzero ID is the marker; with 0 the scene's own
            // sprite stays.
            if (PersonajInit.MainCharacter.IDMOchi != 0)
            {
    
                Ochi.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/makeup+hair/E-ochi" + PersonajInit.MainCharacter.IDMOchi);

            }
        }
        if (Gene != null)
        {
            if (PersonajInit.MainCharacter.IDMGene != 0)
            {
                Gene.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/makeup+hair/E-gene" + PersonajInit.MainCharacter.IDMGene);

            }
        }
        if (Sprancene != null)
        {
            if (PersonajInit.MainCharacter.IDMSprancene != 0)
            {
                Sprancene.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/makeup+hair/E-sprancene" + PersonajInit.MainCharacter.IDMSprancene);

            }
        }
        if (Coafura != null)
        {
            if (PersonajInit.MainCharacter.IDCoafura != 0 )
            {
                // Negative IDs load a name with an extra 0 before the signed number: -2 gives
                // "E-pers1-coafura0-2", while 3 gives "E-pers1-coafura3".
                if (PersonajInit.MainCharacter.IDCoafura < 0)
                {
                    Coafura.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/makeup+hair/E-pers1-coafura0" + PersonajInit.MainCharacter.IDCoafura);
                }
                else
                {
                    Coafura.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/makeup+hair/E-pers1-coafura" + PersonajInit.MainCharacter.IDCoafura);
                }
            }
        }

    }
}
